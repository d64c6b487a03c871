/*
 * Exposes AvatarCapsule to Lua through SLua. reg fills the type table with a constructor and one
 * read-write property per field. Each property is backed by a static getter or setter that works
 * on the Lua stack. Every function pushes true as a success flag, then any result, and returns how
 * many values it pushed; an exception is handed to error(l,e) instead. So a getter returns 2 (flag
 * and field) and a setter returns 1 (flag only).
 */
using System;
using SLua;
using UnityEngine.Scripting;
/// <summary>
/// [Preserve] keeps Unity's managed code stripping from removing this class and its members, since
/// no C# code here calls them directly.
/// </summary>
[Preserve]
public class Lua_AvatarCapsule : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback, which AOT builds such as IL2CPP
	/// need to hand it to Lua. Each call to the type from Lua builds one new AvatarCapsule and
	/// pushes the flag plus the object, hence 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			AvatarCapsule o=new AvatarCapsule();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_capsuleType(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			pushValue(l,true);
			// The enum reaches Lua as its integer value, so Lua code compares capsuleType against
			// numbers.
			pushEnum(l,(int)self.capsuleType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_capsuleType(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			AvatarCapsule.CapsuleType v;
			// Slot 1 is self, so the new value is argument 2. checkEnum throws on a value it
			// cannot convert, and the catch turns that into a Lua error before capsuleType is
			// touched.
			checkEnum(l,2,out v);
			self.capsuleType=v;
			pushValue(l,true);
			// Setters return only the success flag, so Lua receives no value back.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_center(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.center);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_center(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			UnityEngine.Vector3 v;
			// checkType converts slot 2 to a Vector3. If it cannot, it throws before the
			// assignment, so center keeps its old value.
			checkType(l,2,out v);
			self.center=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_radius(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.radius);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_radius(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			System.Single v;
			// radius, height and boundRadius are all read as System.Single, so Lua numbers are
			// narrowed to float on the way in.
			checkType(l,2,out v);
			self.radius=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_height(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.height);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_height(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.height=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_boundRadius(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.boundRadius);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_boundRadius(IntPtr l) {
		try {
			AvatarCapsule self=(AvatarCapsule)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.boundRadius=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AvatarCapsule");
		addMember(l,"capsuleType",get_capsuleType,set_capsuleType,true);
		addMember(l,"center",get_center,set_center,true);
		addMember(l,"radius",get_radius,set_radius,true);
		addMember(l,"height",get_height,set_height,true);
		addMember(l,"boundRadius",get_boundRadius,set_boundRadius,true);
		// Passing constructor makes the type callable from Lua. The true flags in addMember
		// register each property as an instance member, which the accessors read through
		// checkSelf.
		createTypeMetatable(l,constructor, typeof(AvatarCapsule));
	}
}
