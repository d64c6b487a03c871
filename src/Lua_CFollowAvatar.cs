/*
 * Exposes CFollowAvatar to Lua scripts through SLua. reg builds the "CFollowAvatar" type table,
 * adds the static Get function and five read-write instance fields, then links the metatable to
 * MonoBehaviour as base. Each wrapper follows one protocol: it pushes true first, then any result,
 * and returns how many values it pushed. An exception is caught and handed to error instead of
 * crossing into Lua. Instance wrappers take the object from stack slot 1 via checkSelf, so their
 * own arguments start at slot 2.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CFollowAvatar : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Get_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			// A value that fails the Transform check throws, and the catch below turns that into a
			// Lua error.
			checkType(l,1,out a1);
			var ret=CFollowAvatar.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_uid(IntPtr l) {
		try {
			// checkSelf casts slot 1 to CFollowAvatar, so calling the getter on a different object
			// type lands in the catch.
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_uid(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			System.UInt32 v;
			// Slot 2 holds the new value because slot 1 is the object itself; it must convert to
			// UInt32.
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			// Setters push only the success flag, so they report one value where getters report
			// two.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_offsetX(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offsetX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_offsetX(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			System.Single v;
			// The Lua number is narrowed to a Single before storing, e.g. 0.1 is kept as the
			// nearest float 0.1f. The same narrowing applies to offsetY, offsetZ and offsetH.
			checkType(l,2,out v);
			self.offsetX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_offsetY(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offsetY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_offsetY(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.offsetY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_offsetZ(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offsetZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_offsetZ(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.offsetZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_offsetH(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offsetH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_offsetH(IntPtr l) {
		try {
			CFollowAvatar self=(CFollowAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.offsetH=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CFollowAvatar");
		// Given no name, addMember takes the name from the method itself; the _s suffix marks it
		// as a static function on the type.
		addMember(l,Get_s);
		// The trailing true registers uid as an instance property, so Lua reads and writes it on a
		// CFollowAvatar object through the get_/set_ pair.
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"offsetX",get_offsetX,set_offsetX,true);
		addMember(l,"offsetY",get_offsetY,set_offsetY,true);
		addMember(l,"offsetZ",get_offsetZ,set_offsetZ,true);
		addMember(l,"offsetH",get_offsetH,set_offsetH,true);
		// No constructor is supplied here. MonoBehaviour as base lets members not listed above
		// resolve through the parent type's metatable.
		createTypeMetatable(l,null, typeof(CFollowAvatar),typeof(UnityEngine.MonoBehaviour));
	}
}
