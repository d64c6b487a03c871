/*
 * When m_strEventID is set, a drop calls the Lua function it names with the surface name (empty if
 * there is no surface) and this object's name; base release handling then runs in every case.
 */
using UnityEngine;
using System.Collections.Generic;

class CMonDragDropItem : UIDragDropItem
{
    public string m_strEventID = string.Empty;

    protected override void OnDragDropRelease(GameObject surface)
    {
        if(m_strEventID != string.Empty)
        {
            string surfaceName = surface == null ? string.Empty : surface.name;
            List<string> names = new List<string>();
            names.Add(surfaceName);
            names.Add(this.gameObject.name);
            CLuaManager.getInstance().callLuaFunc(m_strEventID, names);
        }
        
        base.OnDragDropRelease(surface);
    }
}
