/*
 * Exposes the default-asset manager to Lua. reg binds methods for logging and saving asset
 * history, parsing JSON, checking asset names or elements and replacing them with defaults. It
 * also binds ten string fields and the static m_instance. Instances can come from the bound
 * constructor, from getInstance or from m_instance. Every callback follows one pattern: check self
 * at slot 1, read arguments from slot 2 onward, call the C# member, then push true and any result.
 * An exception in any callback becomes a Lua error through error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CDefaultAssetManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// The constructor and getInstance both yield instances, and nothing in this callback
			// links the new object to m_instance.
			CDefaultAssetManager o=new CDefaultAssetManager();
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
	static public int LogAsset(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string from slot 2 is passed to LogAsset, and Lua gets back only the success
			// flag.
			self.LogAsset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SaveHistoryAsset(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			// Takes no arguments, and Lua gets back only the success flag.
			self.SaveHistoryAsset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			// The _s suffix marks this as a static binding when addMember registers it, so no self
			// is checked here.
			var ret=CDefaultAssetManager.getInstance();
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
	static public int ParseJson(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			// ParseJson is called only for its effect, and no result is passed back to Lua.
			self.ParseJson();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CheckAsset(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The asset name in slot 2 is passed to CheckAsset, and its result is returned after
			// the flag.
			var ret=self.CheckAsset(a1);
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
	static public int CheckAssetElement(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			CAvatarElementData a1;
			// Unlike CheckAsset, this callback reads a CAvatarElementData object from slot 2
			// rather than a string.
			checkType(l,2,out a1);
			var ret=self.CheckAssetElement(a1);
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
	static public int ReplaceToDefault(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Whatever ReplaceToDefault yields for the given name becomes the second Lua value.
			var ret=self.ReplaceToDefault(a1);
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
	static public int ReplaceToDefaultElement(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// This takes a string like ReplaceToDefault does, even though CheckAssetElement takes
			// an element object.
			var ret=self.ReplaceToDefaultElement(a1);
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
	static public int get_default_body(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			// The default_* getters and setters form ten identical pairs, each reading or writing
			// one string field on the instance.
			pushValue(l,self.default_body);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_body(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			// The value is stored as given, with no validation in this callback. The other nine
			// default_* setters behave the same way.
			checkType(l,2,out v);
			self.default_body=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_weapon(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_weapon);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_weapon(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_weapon=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_npc(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_npc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_npc(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_npc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_monster(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_monster);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_monster(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_monster=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_wing(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_wing);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_wing(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_wing=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_efx(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_efx);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_efx(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_efx=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_wav(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_wav);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_wav(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_wav=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_sce(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_sce);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_sce(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_sce=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_tex(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_tex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_tex(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_tex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_default_ui_atlas(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.default_ui_atlas);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_default_ui_atlas(IntPtr l) {
		try {
			CDefaultAssetManager self=(CDefaultAssetManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.default_ui_atlas=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_instance(IntPtr l) {
		try {
			pushValue(l,true);
			// m_instance is static, so this getter and its setter skip checkSelf and use the class
			// field directly.
			pushValue(l,CDefaultAssetManager.m_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_instance(IntPtr l) {
		try {
			CDefaultAssetManager v;
			// Assigning from Lua replaces the value that later reads of m_instance return, from
			// both Lua and C#.
			checkType(l,2,out v);
			CDefaultAssetManager.m_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CDefaultAssetManager");
		addMember(l,LogAsset);
		addMember(l,SaveHistoryAsset);
		addMember(l,getInstance_s);
		addMember(l,ParseJson);
		addMember(l,CheckAsset);
		addMember(l,CheckAssetElement);
		addMember(l,ReplaceToDefault);
		addMember(l,ReplaceToDefaultElement);
		// The true flag makes each default_* field an instance property.
		addMember(l,"default_body",get_default_body,set_default_body,true);
		addMember(l,"default_weapon",get_default_weapon,set_default_weapon,true);
		addMember(l,"default_npc",get_default_npc,set_default_npc,true);
		addMember(l,"default_monster",get_default_monster,set_default_monster,true);
		addMember(l,"default_wing",get_default_wing,set_default_wing,true);
		addMember(l,"default_efx",get_default_efx,set_default_efx,true);
		addMember(l,"default_wav",get_default_wav,set_default_wav,true);
		addMember(l,"default_sce",get_default_sce,set_default_sce,true);
		addMember(l,"default_tex",get_default_tex,set_default_tex,true);
		addMember(l,"default_ui_atlas",get_default_ui_atlas,set_default_ui_atlas,true);
		// The false flag registers m_instance on the type table as a static property.
		addMember(l,"m_instance",get_m_instance,set_m_instance,false);
		// Passing the constructor lets Lua create instances with CDefaultAssetManager(), and no
		// parent type is given.
		createTypeMetatable(l,constructor, typeof(CDefaultAssetManager));
	}
}
