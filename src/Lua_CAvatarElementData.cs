/*
 * Exposes CAvatarElementData to Lua through SLua with a constructor, a SetData method and four
 * fields that each have a getter and a setter. Each callback except the constructor reads the C#
 * object from argument 1 and takes any further arguments from position 2 onward. It then forwards
 * them to the object and pushes true as a success flag ahead of any result. Exceptions are turned
 * into Lua errors by error rather than leaving the callback.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CAvatarElementData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CAvatarElementData o;
			o=new CAvatarElementData();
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
	static public int SetData(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.SetData(a1,a2,a3);
			pushValue(l,true);
			// Nothing from SetData is pushed, so Lua gets only the success flag.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarElementData");
		// SetData is added as a callable member, unlike the field entries below, which pair a
		// getter with a setter.
		addMember(l,SetData);
		addMember(l,"avatarID",get_avatarID,set_avatarID,true);
		addMember(l,"part",get_part,set_part,true);
		addMember(l,"partAssetName",get_partAssetName,set_partAssetName,true);
		addMember(l,"partFolderName",get_partFolderName,set_partFolderName,true);
		// Supplying the constructor allows Lua to create instances without passing any arguments.
		createTypeMetatable(l,constructor, typeof(CAvatarElementData));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_avatarID(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatarID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_avatarID(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			// avatarID is read from argument 2 as UInt32, the same type the uid setter in the
			// CAvatarData binding uses.
			UInt32 v;
			checkType(l,2,out v);
			self.avatarID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_part(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.part);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_part(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			System.String v;
			// part, partAssetName and partFolderName are each read from argument 2 as String.
			checkType(l,2,out v);
			self.part=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_partAssetName(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.partAssetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_partAssetName(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.partAssetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_partFolderName(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.partFolderName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_partFolderName(IntPtr l) {
		try {
			CAvatarElementData self=(CAvatarElementData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.partFolderName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
