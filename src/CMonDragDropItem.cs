using UnityEngine;
using System.Collections.Generic;

class CMonDragDropItem : UIDragDropItem
{
    public string m_strEventID = string.Empty;

    /// <summary>
    /// Passes the surface name, or an empty string when dropped on nothing, then this object's name
    /// to the Lua function named by m_strEventID.
    /// </summary>
    protected override void OnDragDropRelease(GameObject surface)
    {
        if(m_strEventID != string.Empty)
        {
            string payload = surface == null ? string.Empty : surface.name;
            List<string> list0 = new List<string>();
            list0.Add(payload);
            list0.Add(this.gameObject.name);
            CLuaManager.getInstance().callLuaFunc(m_strEventID, list0);
        }
        
        base.OnDragDropRelease(surface);
    }
}
