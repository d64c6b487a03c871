/*
 * Exposes CAvatarData to Lua scripts through SLua. reg registers a Lua type named CAvatarData with
 * a constructor and nine fields, each mapped to a getter and a setter callback. Every callback
 * takes the Lua state pointer and, except the constructor, reads the C# object from argument 1
 * with checkSelf. It replies by pushing true as a success flag, then any result, and returns how
 * many values it pushed. Exceptions are caught and passed to error, so they are reported to Lua
 * instead of escaping into the native caller. reg has to run on a state before Lua code can use
 * the type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CAvatarData : LuaObject {
	/// <summary>
	/// Native Lua code calls this, not C#. MonoPInvokeCallback lets it serve as a native callback
	/// under ahead-of-time compilation, and Preserve keeps Unity's code stripping from removing it,
	/// since no C# code references it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CAvatarData o;
			// No arguments are read from Lua, so the new object starts with whatever defaults
			// CAvatarData gives its fields.
			o=new CAvatarData();
			pushValue(l,true);
			pushValue(l,o);
			// Two values are returned, the success flag and the new object, so Lua receives the
			// object as the call's result.
			return 2;
		}
		catch(Exception e) {
			// error reports the exception to Lua, and its return value becomes this callback's
			// count of results.
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Every addMember below attaches to the type table opened here, and createTypeMetatable
		// comes last to build the metatable for CAvatarData. Keep that order: open the table, add
		// the members, then create the metatable.
		getTypeTable(l,"CAvatarData");
		// The string is the name Lua scripts index the field by, so renaming it here breaks any
		// script that uses the old name.
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"isMyself",get_isMyself,set_isMyself,true);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"assetPath",get_assetPath,set_assetPath,true);
		addMember(l,"avaType",get_avaType,set_avaType,true);
		addMember(l,"isUI",get_isUI,set_isUI,true);
		addMember(l,"posX",get_posX,set_posX,true);
		addMember(l,"posZ",get_posZ,set_posZ,true);
		addMember(l,"isInitCapsule",get_isInitCapsule,set_isInitCapsule,true);
		// Passing constructor is what allows Lua code to create CAvatarData objects. typeof ties
		// the metatable to the C# type.
		createTypeMetatable(l,constructor, typeof(CAvatarData));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_uid(IntPtr l) {
		try {
			// Argument 1 is the object whose field is read.
			CAvatarData self=(CAvatarData)checkSelf(l);
			// The leading true is the success flag. Getters return 2 because both the flag and the
			// field value are on the stack.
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
			// The new value is argument 2 because argument 1 is the object itself.
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			// Setters push only the success flag, so a Lua assignment gives back no value.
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
			// The remaining setters follow the same pattern and differ only in the type read:
			// Boolean for the flags, String for the asset fields, Int32 for avaType and Single for
			// posX and posZ.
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
