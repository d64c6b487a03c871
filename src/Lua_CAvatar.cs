/*
 * Exposes a CAvatar component to Lua scripts through SLua. Each static function here is a native
 * callback that Lua calls with the avatar in stack slot 1 and any arguments after it. A wrapper
 * gets the instance with checkSelf, reads typed arguments from slot 2 onward, and forwards them to
 * the matching CAvatar method or field. It then pushes true followed by any result and returns how
 * many values it pushed. Exceptions become Lua errors instead of crossing the native boundary, and
 * reg must run before Lua code can reach any of these functions by name.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

/// <summary>
/// Preserve on the class and on each method tells Unity's code stripping to keep them, so the
/// bindings survive builds that remove code nothing appears to reference.
/// </summary>
[Preserve]
public class Lua_CAvatar : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback with the LuaCSFunction delegate type lets this static method be handed
	/// to native Lua code as a function pointer under ahead-of-time compilation. Its signature, an
	/// IntPtr state in and an int result count out, must match that delegate exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int InitAnimationMotion(IntPtr l)
	{
		// Any exception is caught here so it never unwinds through native Lua frames: a wrong
		// self, an unreadable argument, or a throw inside CAvatar itself.
		try
		{
			// Slot 1 holds the object the call was made on, as in avatar:InitAnimationMotion(). If
			// it is not a CAvatar, the cast throws and the catch reports it.
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			cAvatar.InitAnimationMotion();
			// The leading true is the success flag every wrapper pushes before any result. A call
			// with no result therefore returns 1, and one that yields a value returns 2.
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			// Whatever count LuaObject.error returns is passed straight back, so the error path
			// decides its own stack layout rather than reusing the success counts.
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int InitElementUpdate(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			// Nothing in this wrapper checks whether the other Init calls have run. Any order
			// CAvatar needs between them is left to the Lua caller.
			cAvatar.InitElementUpdate();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int InitCapsuleController(IntPtr l)
	{
		try
		{
			// Like the other Init wrappers, this takes no arguments beyond self, so extra Lua
			// arguments are simply never read.
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			cAvatar.InitCapsuleController();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int SetCapsuleController(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			int capsuleType;
			// capsuleType comes from slot 2 as an int. If checkType cannot read it, the failure
			// happens before SetCapsuleController runs, so the avatar is left unchanged.
			LuaObject.checkType(l, 2, out capsuleType);
			cAvatar.SetCapsuleController(capsuleType);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int UpdataCapsuleController(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			// The method name is registered in Lua exactly as spelled here, so Lua scripts must
			// call UpdataCapsuleController with this spelling.
			cAvatar.UpdataCapsuleController();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int SetLayer(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			string layer;
			// Unlike set_mLayer further down, which only stores the string, this path goes through
			// CAvatar.SetLayer with the layer text from slot 2.
			LuaObject.checkType(l, 2, out layer);
			cAvatar.SetLayer(layer);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int initPoint(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			// The lower-case name is what Lua sees, because reg registers method wrappers under
			// their C# names.
			cAvatar.initPoint();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int ClearWeaponTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			cAvatar.ClearWeaponTransform();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int SetDie(IntPtr l)
	{
		try
		{
			// SetDie is the only wrapper here taking three arguments. They are read from slots 2,
			// 3 and 4 in the same order as the CAvatar parameters.
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			uint num;
			LuaObject.checkType(l, 3, out num);
			bool flag2;
			LuaObject.checkType(l, 4, out flag2);
			// Example: avatar:SetDie(true, 5, false) gives flag = true, num = 5 and flag2 = false,
			// all passed through without any change or range check in this wrapper.
			cAvatar.SetDie(flag, num, flag2);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int ChangeColor(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			Color color;
			// The Color is read from slot 2 and the part name from slot 3. Swapping them on the
			// Lua side makes the first checkType fail before ChangeColor is called.
			LuaObject.checkType(l, 2, out color);
			string part;
			LuaObject.checkType(l, 3, out part);
			cAvatar.ChangeColor(color, part);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int ChangeBrightness(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			float brightness;
			// Brightness is read as a float from slot 2, with the part string in slot 3, mirroring
			// ChangeColor's argument layout.
			LuaObject.checkType(l, 2, out brightness);
			string part;
			LuaObject.checkType(l, 3, out part);
			cAvatar.ChangeBrightness(brightness, part);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int GetBrightness(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			string part;
			LuaObject.checkType(l, 2, out part);
			// The part name is the only argument; slot 2 carries it. The float result is pushed
			// after the status flag, so the stack ends as true, brightness.
			float brightness = cAvatar.GetBrightness(part);
			LuaObject.pushValue(l, true);
			// Example: avatar:GetBrightness(part) yields two values, true then the float CAvatar
			// returned, matching the return count of 2 below.
			LuaObject.pushValue(l, brightness);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int GetBoundHeight(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			// Takes no arguments and returns the height CAvatar computes, pushed after the success
			// flag.
			float boundHeight = cAvatar.GetBoundHeight();
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, boundHeight);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_avatarElementUpdate(IntPtr l)
	{
		try
		{
			// The field getters all share this shape: self from slot 1, then true and the current
			// field value, returning 2.
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.avatarElementUpdate);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_avatarElementUpdate(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			CAvatarElementUpdate avatarElementUpdate;
			// The generic checkType reads an object of the given type from slot 2. The setter then
			// assigns the field directly and reports only the status flag.
			LuaObject.checkType<CAvatarElementUpdate>(l, 2, out avatarElementUpdate);
			cAvatar.avatarElementUpdate = avatarElementUpdate;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_avatarCapsule(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			// Pushes whatever avatarCapsule holds at the moment of the call; this wrapper does no
			// initialisation.
			LuaObject.pushValue(l, cAvatar.avatarCapsule);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_avatarCapsule(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			AvatarCapsule avatarCapsule;
			LuaObject.checkType<AvatarCapsule>(l, 2, out avatarCapsule);
			// Assigning here only replaces the field. It does not call InitCapsuleController or
			// SetCapsuleController, so any setup those do is not repeated.
			cAvatar.avatarCapsule = avatarCapsule;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_moveMotion(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.moveMotion);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_moveMotion(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			CMoveMotion moveMotion;
			LuaObject.checkType<CMoveMotion>(l, 2, out moveMotion);
			// Replaces the moveMotion field directly; nothing here rebinds it to the avatar beyond
			// the assignment.
			cAvatar.moveMotion = moveMotion;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_animationMotion(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.animationMotion);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_animationMotion(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			CAnimationMotion animationMotion;
			LuaObject.checkType<CAnimationMotion>(l, 2, out animationMotion);
			// Assigning animationMotion from Lua bypasses InitAnimationMotion, which is the
			// wrapper that asks CAvatar to set up this part itself.
			cAvatar.animationMotion = animationMotion;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_animation(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.animation);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_animation(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			Animation animation;
			LuaObject.checkType<Animation>(l, 2, out animation);
			// The value from slot 2 must be a Unity Animation component; it is stored in the field
			// as given.
			cAvatar.animation = animation;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mIsVisible(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.mIsVisible);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_mIsVisible(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			bool mIsVisible;
			LuaObject.checkType(l, 2, out mIsVisible);
			// Writes the visibility flag field directly, with no call into CAvatar methods, so
			// only code that reads mIsVisible later sees the change.
			cAvatar.mIsVisible = mIsVisible;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_avatar(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.avatar);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_avatar(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			GameObject avatar;
			LuaObject.checkType<GameObject>(l, 2, out avatar);
			// Only the field is replaced; no GameObject is created, parented or destroyed by this
			// wrapper.
			cAvatar.avatar = avatar;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_transform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.m_transform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_m_transform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			Transform transform;
			LuaObject.checkType<Transform>(l, 2, out transform);
			// Stores the Transform in the m_transform field; it is one of only two Transform
			// fields this binding lets Lua write.
			cAvatar.m_transform = transform;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_mLayer(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.mLayer);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_mLayer(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			string mLayer;
			LuaObject.checkType(l, 2, out mLayer);
			// This stores the string only and does not go through SetLayer. It also does not write
			// mLayerInt here, which is read-only from Lua anyway.
			cAvatar.mLayer = mLayer;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_uid(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.uid);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uid(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			uint uid;
			// uid is read as an unsigned 32-bit value from slot 2 and stored unchanged.
			LuaObject.checkType(l, 2, out uid);
			cAvatar.uid = uid;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mLayerInt(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			// mLayerInt has a getter but no setter in reg, so Lua can read it but never assign it.
			LuaObject.pushValue(l, cAvatar.mLayerInt);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_avatarUid(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.avatarUid);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_avatarUid(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			uint avatarUid;
			// avatarUid is handled as a field separate from uid; each has its own getter and
			// setter, and setting one does not touch the other here.
			LuaObject.checkType(l, 2, out avatarUid);
			cAvatar.avatarUid = avatarUid;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_avatarType(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.avatarType);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_avatarType(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			int avatarType;
			// avatarType is stored as a plain int with no range check in this wrapper.
			LuaObject.checkType(l, 2, out avatarType);
			cAvatar.avatarType = avatarType;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_headTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			// headTransform, hookTransform, leftTransform, rightTransform and leftWeaponTransform
			// are exposed read-only: reg passes null for their setters.
			LuaObject.pushValue(l, cAvatar.headTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_hookTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.hookTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_leftTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.leftTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rightTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.rightTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_leftWeaponTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			// Reading leftWeaponTransform is allowed, but unlike its right-hand counterpart it has
			// no setter wrapper.
			LuaObject.pushValue(l, cAvatar.leftWeaponTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rightWeaponTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, cAvatar.rightWeaponTransform);
			return 2;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	public static int set_rightWeaponTransform(IntPtr l)
	{
		try
		{
			CAvatar cAvatar = (CAvatar)LuaObject.checkSelf(l);
			Transform transform;
			LuaObject.checkType<Transform>(l, 2, out transform);
			// Lua can replace rightWeaponTransform but not leftWeaponTransform, so the two weapon
			// slots are asymmetric from the scripting side.
			cAvatar.rightWeaponTransform = transform;
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaObject.error(l, exception);
		}
	}

	[Preserve]
	public static void reg(IntPtr l)
	{
		// Opens the type table named "CAvatar" that every following addMember call fills. It must
		// come before them, and createTypeMetatable must close it afterwards.
		LuaObject.getTypeTable(l, "CAvatar");
		// The one-argument form registers a method under the delegate's own method name, so
		// renaming a wrapper in C# renames the function Lua scripts call.
		LuaObject.addMember(l, Lua_CAvatar.InitAnimationMotion);
		LuaObject.addMember(l, Lua_CAvatar.InitElementUpdate);
		LuaObject.addMember(l, Lua_CAvatar.InitCapsuleController);
		LuaObject.addMember(l, Lua_CAvatar.SetCapsuleController);
		LuaObject.addMember(l, Lua_CAvatar.UpdataCapsuleController);
		LuaObject.addMember(l, Lua_CAvatar.SetLayer);
		LuaObject.addMember(l, Lua_CAvatar.initPoint);
		LuaObject.addMember(l, Lua_CAvatar.ClearWeaponTransform);
		LuaObject.addMember(l, Lua_CAvatar.SetDie);
		LuaObject.addMember(l, Lua_CAvatar.ChangeColor);
		LuaObject.addMember(l, Lua_CAvatar.ChangeBrightness);
		LuaObject.addMember(l, Lua_CAvatar.GetBrightness);
		LuaObject.addMember(l, Lua_CAvatar.GetBoundHeight);
		// The property form takes the Lua field name, a getter and a setter, so
		// avatar.avatarElementUpdate reads and assignments to it go through those two wrappers.
		LuaObject.addMember(l, "avatarElementUpdate", Lua_CAvatar.get_avatarElementUpdate, Lua_CAvatar.set_avatarElementUpdate, true);
		LuaObject.addMember(l, "avatarCapsule", Lua_CAvatar.get_avatarCapsule, Lua_CAvatar.set_avatarCapsule, true);
		LuaObject.addMember(l, "moveMotion", Lua_CAvatar.get_moveMotion, Lua_CAvatar.set_moveMotion, true);
		LuaObject.addMember(l, "animationMotion", Lua_CAvatar.get_animationMotion, Lua_CAvatar.set_animationMotion, true);
		LuaObject.addMember(l, "animation", Lua_CAvatar.get_animation, Lua_CAvatar.set_animation, true);
		LuaObject.addMember(l, "mIsVisible", Lua_CAvatar.get_mIsVisible, Lua_CAvatar.set_mIsVisible, true);
		LuaObject.addMember(l, "avatar", Lua_CAvatar.get_avatar, Lua_CAvatar.set_avatar, true);
		LuaObject.addMember(l, "m_transform", Lua_CAvatar.get_m_transform, Lua_CAvatar.set_m_transform, true);
		LuaObject.addMember(l, "mLayer", Lua_CAvatar.get_mLayer, Lua_CAvatar.set_mLayer, true);
		LuaObject.addMember(l, "uid", Lua_CAvatar.get_uid, Lua_CAvatar.set_uid, true);
		// A null setter makes the field read-only from Lua; the same applies to the five Transform
		// fields registered below with null.
		LuaObject.addMember(l, "mLayerInt", Lua_CAvatar.get_mLayerInt, null, true);
		LuaObject.addMember(l, "avatarUid", Lua_CAvatar.get_avatarUid, Lua_CAvatar.set_avatarUid, true);
		LuaObject.addMember(l, "avatarType", Lua_CAvatar.get_avatarType, Lua_CAvatar.set_avatarType, true);
		LuaObject.addMember(l, "headTransform", Lua_CAvatar.get_headTransform, null, true);
		LuaObject.addMember(l, "hookTransform", Lua_CAvatar.get_hookTransform, null, true);
		LuaObject.addMember(l, "leftTransform", Lua_CAvatar.get_leftTransform, null, true);
		LuaObject.addMember(l, "rightTransform", Lua_CAvatar.get_rightTransform, null, true);
		LuaObject.addMember(l, "leftWeaponTransform", Lua_CAvatar.get_leftWeaponTransform, null, true);
		// This is the only weapon Transform given a setter, matching the set_rightWeaponTransform
		// wrapper above.
		LuaObject.addMember(l, "rightWeaponTransform", Lua_CAvatar.get_rightWeaponTransform, Lua_CAvatar.set_rightWeaponTransform, true);
		// Closes registration for CAvatar. null in the constructor slot means this binding offers
		// Lua no way to construct a CAvatar, and MonoBehaviour is named as the base type for this
		// binding.
		LuaObject.createTypeMetatable(l, null, typeof(CAvatar), typeof(MonoBehaviour));
	}
}
