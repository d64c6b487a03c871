/*
 * Binds Util's static helpers to Lua. Because these calls are static, each wrapper reads its
 * arguments from slot 1 on, with no self. It calls the Util method and pushes true as a success
 * flag, followed by the result for calls that return one. Any exception, such as a bad zip path or
 * a short hex string, is turned into a Lua error by error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_Util : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DeleteDirectory_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			// A directory that does not exist is skipped without error; with recursive false, a
			// directory that still has contents raises.
			Util.DeleteDirectory(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getMs_s(IntPtr l) {
		try {
			var ret=Util.getMs();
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
	static public int Decode_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Util.Decode(a1);
			pushValue(l,true);
			// Text that is not a JSON object gives null here, which Lua receives as its result.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetZipFilenum_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Util.GetZipFilenum(a1);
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
	static public int UnpackFiles_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			EVENT_ELEMENT a4;
			// Argument 4 is a Lua function turned into an EVENT_ELEMENT delegate; Util.UnpackFiles
			// calls it with entry counts, the last time with the total.
			checkDelegate(l,4,out a4);
			// Runs to completion before returning, so the Lua caller waits for the whole unpack.
			Util.UnpackFiles(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ChangeLayer_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// An unknown layer name leaves the object unchanged instead of raising.
			Util.ChangeLayer(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetTarnsformByName_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=Util.GetTarnsformByName(a1,a2);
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
	static public int Ckeditor_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Util.Ckeditor(a1);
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
	static public int HexToColor_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Util.HexToColor(a1);
			pushValue(l,true);
			// A string shorter than six hex digits raises in Substring and comes back as a Lua
			// error.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Util");
		addMember(l,DeleteDirectory_s);
		addMember(l,getMs_s);
		addMember(l,Decode_s);
		addMember(l,GetZipFilenum_s);
		addMember(l,UnpackFiles_s);
		addMember(l,ChangeLayer_s);
		addMember(l,GetTarnsformByName_s);
		addMember(l,Ckeditor_s);
		addMember(l,HexToColor_s);
		createTypeMetatable(l,null, typeof(Util));
	}
}
