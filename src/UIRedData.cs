/*
 * Component holding only an integer id, exposed to Lua.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class UIRedData : MonoBehaviour {

    public int id;
}
