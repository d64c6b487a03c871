using System;
using SLua;
using UnityEngine.Scripting;

/// <summary>
/// Lua binding for CAvatarData; every member registered in reg maps one-to-one onto a field of the
/// same name, so renaming a field here without renaming it in reg leaves scripts reading nil.
/// </summary>
[Preserve]
public class Lua_CAvatarData : LuaObject {
	/// <summary>
	/// Lua calling convention used throughout: push true as a success flag first, then any result,
	/// and return the count of values pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CAvatarData o;
			o=new CAvatarData();
			// The leading true tells the calling Lua side the call succeeded; the object follows
			// as the second return value, so the count must stay 2.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception, including a bad self or wrong argument type, is turned into a Lua
			// error here instead of crossing back into native code.
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// reg must open the type table first and close it with createTypeMetatable last; members
		// added outside that window are not attached to CAvatarData.
		getTypeTable(l,"CAvatarData");
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"isMyself",get_isMyself,set_isMyself,true);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"assetPath",get_assetPath,set_assetPath,true);
		addMember(l,"avaType",get_avaType,set_avaType,true);
		addMember(l,"isUI",get_isUI,set_isUI,true);
		addMember(l,"posX",get_posX,set_posX,true);
		addMember(l,"posZ",get_posZ,set_posZ,true);
		addMember(l,"isInitCapsule",get_isInitCapsule,set_isInitCapsule,true);
		// Passing constructor lets scripts call CAvatarData() to build a fresh record with default
		// field values.
		createTypeMetatable(l,constructor, typeof(CAvatarData));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_uid(IntPtr l) {
		try {
			// checkSelf takes the object from stack slot 1, so every accessor expects the
			// method-style call obj.field or obj:method.
			CAvatarData self=(CAvatarData)checkSelf(l);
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
			CAvatarData self=(CAvatarData)checkSelf(l);
			UInt32 v;
			// The new value is read from stack slot 2, right after self; a Lua number is converted
			// to UInt32 by checkType, which raises on a mismatched type.
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			// Setters push only the success flag, so they return 1 value rather than 2.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isMyself(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isMyself);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isMyself(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isMyself=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_assetName(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_assetName(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.assetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_assetPath(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_assetPath(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.assetPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_avaType(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avaType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_avaType(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Int32 v;
			// avaType is stored as a plain Int32; no range check is done here, so any integer a
			// script passes is kept.
			checkType(l,2,out v);
			self.avaType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isUI(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isUI(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_posX(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.posX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_posX(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Single v;
			// Lua numbers are doubles; narrowing to Single can lose precision on large map
			// coordinates.
			checkType(l,2,out v);
			self.posX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_posZ(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.posZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_posZ(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.posZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isInitCapsule(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isInitCapsule);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isInitCapsule(IntPtr l) {
		try {
			CAvatarData self=(CAvatarData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isInitCapsule=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
