/*
 * Serializable, Lua-exposed capsule shape for a character: a type tag plus center, radius, height
 * and bounding-sphere radius with preset defaults.
 */
using System;
using SLua;
using UnityEngine;

[System.Serializable]
[CustomLuaClass]
public class AvatarCapsule
{
	public CapsuleType capsuleType;
    public Vector3 center = new Vector3(0f, 0.8f, 0f); // 中心
    public float radius = 0.5f;                        // 半径
    public float height = 1.8f;                        // 高度
    public float boundRadius = 0.5f;                   // 外接球半径

	public enum CapsuleType
	{
		ColliderCapsule,
		ControllerCapsule,
	}
}
