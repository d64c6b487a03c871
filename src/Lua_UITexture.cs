/*
 * Binds UITexture for Lua under UIBasicSprite, with no constructor. mainTexture, textureName and
 * the m_loadType enum are each readable and writable.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UITexture : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainTexture);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			UnityEngine.Texture v;
			// Any value that checkType can convert to UnityEngine.Texture is assigned to
			// mainTexture directly.
			checkType(l,2,out v);
			self.mainTexture=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_textureName(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.textureName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_textureName(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			System.String v;
			// textureName is read as a string from index 2 and assigned as given.
			checkType(l,2,out v);
			self.textureName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_loadType(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			// m_loadType is pushed as an integer through pushEnum. set_m_loadType converts it back
			// into UITexture.TextureLoaderType with checkEnum.
			pushEnum(l,(int)self.m_loadType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_loadType(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			UITexture.TextureLoaderType v;
			checkEnum(l,2,out v);
			self.m_loadType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITexture");
		addMember(l,"mainTexture",get_mainTexture,set_mainTexture,true);
		addMember(l,"textureName",get_textureName,set_textureName,true);
		addMember(l,"m_loadType",get_m_loadType,set_m_loadType,true);
		createTypeMetatable(l,null, typeof(UITexture),typeof(UIBasicSprite));
	}
}
