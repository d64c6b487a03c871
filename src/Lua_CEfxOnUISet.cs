/*
 * Lets Lua scripts use the CEfxOnUISet component. Its methods scale, queue, toggle, load, set and
 * clear an effect. Its properties hold the asset name, layer name, scale, render queue, click and
 * event settings, loading state and a shared-material flag. efxObj can only be read, and
 * onLoadFinish can only be replaced, added to or removed from, never read. There is no
 * constructor, so Lua works with instances obtained elsewhere and reaches MonoBehaviour members
 * through the parent type given in reg.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CEfxOnUISet : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ForceScaleEfx(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Single a1;
			// The scale arrives from slot 2 as a Lua number converted to Single.
			checkType(l,2,out a1);
			self.ForceScaleEfx(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetRenderQueue(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Both this method and the renderQueue property take an Int32, but this callback calls
			// the method rather than assigning the field.
			self.SetRenderQueue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setEfxActive(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			// Two Booleans are read from slots 2 and 3, in that order, and passed to setEfxActive.
			self.setEfxActive(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int LoadResourceAsset(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The name from slot 2 goes to LoadResourceAsset, and this callback itself does not
			// touch assetName or isLoading.
			self.LoadResourceAsset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetEfx(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			// A GameObject from Lua is handed to SetEfx as the effect to use.
			self.SetEfx(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int clearEfx(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			self.clearEfx();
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
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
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
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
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
	static public int get_layerName(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layerName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_layerName(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.layerName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_efxObj(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			// efxObj has a getter only, and reg passes null for its setter, so Lua cannot assign
			// it.
			pushValue(l,self.efxObj);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_exfScale(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.exfScale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_exfScale(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.exfScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_renderQueue(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.renderQueue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_renderQueue(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.renderQueue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_canClick(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.canClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_canClick(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.canClick=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_targetKey(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_targetKey(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.targetKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_eventID(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_eventID(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// eventID and finshEventID are separate string fields that are read and written in the
			// same way.
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_finshEventID(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.finshEventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_finshEventID(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.finshEventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_onLoadFinish(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			EVENT_VOID v;
			// checkDelegate reports how Lua assigned the delegate. 0 replaces onLoadFinish, 1 adds
			// v to it and 2 removes v. Any other value leaves the field unchanged but still
			// returns the flag.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.onLoadFinish=v;
			else if(op==1) self.onLoadFinish+=v;
			else if(op==2) self.onLoadFinish-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isLoading(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLoading);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isLoading(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isLoading=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsSharedMat(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsSharedMat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_IsSharedMat(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsSharedMat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// The table name matches the C# class name, so Lua refers to the type as CEfxOnUISet.
		getTypeTable(l,"CEfxOnUISet");
		addMember(l,ForceScaleEfx);
		addMember(l,SetRenderQueue);
		addMember(l,setEfxActive);
		addMember(l,LoadResourceAsset);
		addMember(l,SetEfx);
		addMember(l,clearEfx);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"layerName",get_layerName,set_layerName,true);
		addMember(l,"efxObj",get_efxObj,null,true);
		addMember(l,"exfScale",get_exfScale,set_exfScale,true);
		addMember(l,"renderQueue",get_renderQueue,set_renderQueue,true);
		addMember(l,"canClick",get_canClick,set_canClick,true);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		addMember(l,"finshEventID",get_finshEventID,set_finshEventID,true);
		// A null getter makes onLoadFinish write-only from Lua, with replace, add and remove
		// handled by set_onLoadFinish.
		addMember(l,"onLoadFinish",null,set_onLoadFinish,true);
		addMember(l,"isLoading",get_isLoading,set_isLoading,true);
		addMember(l,"IsSharedMat",get_IsSharedMat,set_IsSharedMat,true);
		// MonoBehaviour as the parent lets Lua reach inherited members, and the null constructor
		// means Lua cannot create the component directly.
		createTypeMetatable(l,null, typeof(CEfxOnUISet),typeof(UnityEngine.MonoBehaviour));
	}
}
