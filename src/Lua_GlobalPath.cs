/*
 * Exposes the static `GlobalPath` settings and link helpers to Lua through SLua callbacks. Each
 * callback reads its arguments from the Lua stack, calls or reads `GlobalPath`, then pushes a
 * success flag `true` followed by any result. Any exception is caught and passed to `error`, so no
 * exception escapes into the native caller. `reg` must run once per Lua state: it opens the
 * `GlobalPath` type table, attaches every function and property, and seals the table with a
 * metatable.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_GlobalPath : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// A Lua call to `GlobalPath()` lands here. It pushes the status flag and then the new
			// object, and returns 2 to count both stack values.
			GlobalPath o=new GlobalPath();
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
	static public int NoticeListLink_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Both strings are passed in Lua call order, so `NoticeListLink("x","y")` becomes
			// `GlobalPath.NoticeListLink("x","y")`. A non-string argument makes `checkType` throw,
			// and the handler below reports it.
			var ret=GlobalPath.NoticeListLink(a1,a2);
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
	static public int GetStatisticsLink_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			// The single Lua argument must convert to `Int32`, otherwise `checkType` throws before
			// `GetStatisticsLink` is reached.
			var ret=GlobalPath.GetStatisticsLink(a1);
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
	static public int GetPointLink_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			// Follows the same pattern as `GetStatisticsLink_s`: one integer from index 1, then
			// the return value is pushed after the status flag.
			var ret=GlobalPath.GetPointLink(a1);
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
	static public int get_package_type(IntPtr l) {
		try {
			pushValue(l,true);
			// Registered in `reg` with a null setter, so Lua can read `package_type` but has no
			// handler for assigning it. The same holds for every getter up to `mark`.
			pushValue(l,GlobalPath.package_type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_platform_macro(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.platform_macro);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_hotfix_flag(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.hotfix_flag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_external_test(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.external_test);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_HotfixUrl(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.HotfixUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_HotfixUrlDownload(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.HotfixUrlDownload);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_SubPackageUrl(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.SubPackageUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PackageTypeLink(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PackageTypeLink);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerListLink_Examine(IntPtr l) {
		try {
			pushValue(l,true);
			// `ServerListLink_Examine` and `ServerListLink_Default` are separate read-only
			// properties, so Lua picks between them itself.
			pushValue(l,GlobalPath.ServerListLink_Examine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerListLink_Default(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerListLink_Default);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerListCache(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerListCache);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ServerListCache(IntPtr l) {
		try {
			System.String v;
			// Static property setters take the new value from index 2, because index 1 holds the
			// type table being indexed. The method returns 1 because only the status flag is
			// pushed.
			checkType(l,2,out v);
			// `ServerListCache` is the first property Lua may write, and the assignment goes
			// straight into the shared static field.
			GlobalPath.ServerListCache=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerGroupLink(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerGroupLink);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerDetailLink(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerDetailLink);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServerConnectSuc(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerConnectSuc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_LogUrl(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.LogUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_platType(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.platType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_mark(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.mark);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_frameLimit(IntPtr l) {
		try {
			pushValue(l,true);
			// `frameLimit` is both readable and writable from Lua, unlike the link properties
			// above it.
			pushValue(l,GlobalPath.frameLimit);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_frameLimit(IntPtr l) {
		try {
			System.Int32 v;
			// The value must convert to `Int32`. If it does not, `checkType` throws and
			// `frameLimit` keeps its previous value.
			checkType(l,2,out v);
			GlobalPath.frameLimit=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_is_lua_encry(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.is_lua_encry);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_is_lua_encry(IntPtr l) {
		try {
			System.Boolean v;
			// `is_lua_encry` must receive a Lua boolean, and `checkType` rejects any other type by
			// throwing.
			checkType(l,2,out v);
			GlobalPath.is_lua_encry=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_lua_encry_key(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.lua_encry_key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_lua_encry_key(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			// The string is stored exactly as `checkType` returns it, with no check on its length
			// or content.
			GlobalPath.lua_encry_key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isReLogin(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isReLogin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isReLogin(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// `isReLogin`, `isReSelect`, `isRelease`, `isBackground` and `isOpenPush` share this
			// setter shape: a boolean from index 2 written to one static flag.
			GlobalPath.isReLogin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isReSelect(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isReSelect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isReSelect(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GlobalPath.isReSelect=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isRelease(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isRelease);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isRelease(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GlobalPath.isRelease=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isBackground(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isBackground);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isBackground(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GlobalPath.isBackground=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isOpenPush(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isOpenPush);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isOpenPush(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GlobalPath.isOpenPush=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_platform(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.platform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_platform(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// `platform` is a writable `Int32`, while `platType` above has only a getter.
			GlobalPath.platform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PATH_LUA(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_LUA);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PATH_LUA(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			// `PATH_LUA` and `PATH_ASSETBUNDLE` are writable strings, so Lua scripts can change
			// these paths at run time.
			GlobalPath.PATH_LUA=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PATH_ASSETBUNDLE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_ASSETBUNDLE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PATH_ASSETBUNDLE(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			GlobalPath.PATH_ASSETBUNDLE=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// `getTypeTable` starts the table that the following `addMember` calls fill.
		// `createTypeMetatable` must come last to finish it.
		getTypeTable(l,"GlobalPath");
		// This overload registers each function under its method name with the `_s` suffix
		// removed, so Lua calls it as `GlobalPath.NoticeListLink`.
		addMember(l,NoticeListLink_s);
		addMember(l,GetStatisticsLink_s);
		addMember(l,GetPointLink_s);
		// The final `false` marks the property as static, matching getters that read `GlobalPath`
		// members without `checkSelf`.
		addMember(l,"package_type",get_package_type,null,false);
		addMember(l,"platform_macro",get_platform_macro,null,false);
		addMember(l,"hotfix_flag",get_hotfix_flag,null,false);
		addMember(l,"external_test",get_external_test,null,false);
		addMember(l,"HotfixUrl",get_HotfixUrl,null,false);
		addMember(l,"HotfixUrlDownload",get_HotfixUrlDownload,null,false);
		addMember(l,"SubPackageUrl",get_SubPackageUrl,null,false);
		addMember(l,"PackageTypeLink",get_PackageTypeLink,null,false);
		addMember(l,"ServerListLink_Examine",get_ServerListLink_Examine,null,false);
		addMember(l,"ServerListLink_Default",get_ServerListLink_Default,null,false);
		addMember(l,"ServerListCache",get_ServerListCache,set_ServerListCache,false);
		addMember(l,"ServerGroupLink",get_ServerGroupLink,null,false);
		addMember(l,"ServerDetailLink",get_ServerDetailLink,null,false);
		addMember(l,"ServerConnectSuc",get_ServerConnectSuc,null,false);
		addMember(l,"LogUrl",get_LogUrl,null,false);
		addMember(l,"platType",get_platType,null,false);
		addMember(l,"mark",get_mark,null,false);
		addMember(l,"frameLimit",get_frameLimit,set_frameLimit,false);
		addMember(l,"is_lua_encry",get_is_lua_encry,set_is_lua_encry,false);
		addMember(l,"lua_encry_key",get_lua_encry_key,set_lua_encry_key,false);
		addMember(l,"isReLogin",get_isReLogin,set_isReLogin,false);
		addMember(l,"isReSelect",get_isReSelect,set_isReSelect,false);
		addMember(l,"isRelease",get_isRelease,set_isRelease,false);
		addMember(l,"isBackground",get_isBackground,set_isBackground,false);
		addMember(l,"isOpenPush",get_isOpenPush,set_isOpenPush,false);
		addMember(l,"platform",get_platform,set_platform,false);
		addMember(l,"PATH_LUA",get_PATH_LUA,set_PATH_LUA,false);
		addMember(l,"PATH_ASSETBUNDLE",get_PATH_ASSETBUNDLE,set_PATH_ASSETBUNDLE,false);
		// Passing `constructor` allows Lua to call `GlobalPath()`, which runs the callback at the
		// top of this class.
		createTypeMetatable(l,constructor, typeof(GlobalPath));
	}
}
