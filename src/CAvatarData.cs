/*
 * Plain data describing an avatar to create: id, asset name and path, type, flags and starting X/Z
 * position.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class CAvatarData  {
	public uint uid = 0; // avatarid
	public bool isMyself = false;
	public string assetName;
	public string assetPath;
	public int avaType; // 1.主角2.其他角色
	public bool isUI = false;
	public float posX = 0;
	public float posZ = 0;
	public bool isInitCapsule =true;
}
