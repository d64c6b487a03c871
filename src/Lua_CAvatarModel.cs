/*
 * Exposes an existing CAvatarModel component to Lua. reg fills a type table with instance methods
 * and properties, then attaches a metatable with MonoBehaviour as the base type and no
 * constructor. Every wrapper follows one stack protocol. checkSelf reads the target object at
 * index 1, and checkType or checkDelegate reads the arguments from index 2 upward. On success the
 * wrapper pushes true before any result and counts that flag in its return value. Any exception is
 * caught, and whatever error produces is returned instead.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_CAvatarModel : LuaObject {
		
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls write into, and
		// createTypeMetatable ends the sequence, so new members must be added between them.
		getTypeTable(l,"CAvatarModel");
		addMember(l,SetSize);
		addMember(l,ResetSize);
		addMember(l,Play);
		addMember(l,getCavatar);
		addMember(l,SetGuangHunRenderQueue);
		addMember(l,SetGameObjectLayer);
		addMember(l,SetMaterialShader);
		addMember(l,ClearModel);
		// For named properties the third and fourth arguments are the getter and the setter, and
		// the trailing true registers the property on instances rather than on the type.
		addMember(l,"isActive",get_isActive,set_isActive,true);
		addMember(l,"speedRoate",get_speedRoate,set_speedRoate,true);
		addMember(l,"initAssetName",get_initAssetName,set_initAssetName,true);
		addMember(l,"canRotate",get_canRotate,set_canRotate,true);
		addMember(l,"canClick",get_canClick,set_canClick,true);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		// The getter here is null, so Lua can assign callback but cannot read it back.
		// UpdateElement, assetName, aniName and layerName below are write-only from Lua in the
		// same way.
		addMember(l,"callback",null,set_callback,true);
		addMember(l,"efxRenderQueue",get_efxRenderQueue,set_efxRenderQueue,true);
		addMember(l,"UpdateElement",null,set_UpdateElement,true);
		addMember(l,"assetName",null,set_assetName,true);
		addMember(l,"aniName",null,set_aniName,true);
		addMember(l,"layerName",null,set_layerName,true);
		// With null as the constructor, Lua has no way to create a CAvatarModel through this
		// binding and can only work with instances handed to it. The last argument names
		// MonoBehaviour as the base type.
		createTypeMetatable(l,null, typeof(CAvatarModel),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetSize(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetSize(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// This catch returns error's result, so a call that throws never reaches its
			// pushValue(l,true) line.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResetSize(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			// ResetSize takes no arguments beyond self and returns only the success flag.
			self.ResetSize();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Play(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			EVENT_ELEMENT a2;
			checkDelegate(l,3,out a2);
			self.Play(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getCavatar(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			CAvatar ret=self.getCavatar();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetGuangHunRenderQueue(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.SetGuangHunRenderQueue(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetGameObjectLayer(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.SetGameObjectLayer(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetMaterialShader(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetMaterialShader(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearModel(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			self.ClearModel();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_isActive(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_isActive(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isActive=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_speedRoate(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.speedRoate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_speedRoate(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.speedRoate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_initAssetName(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.initAssetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_initAssetName(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.initAssetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_canRotate(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.canRotate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_canRotate(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.canRotate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_canClick(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.canClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_canClick(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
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
	[UnityEngine.Scripting.Preserve]
	static public int get_targetKey(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_targetKey(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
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
	[UnityEngine.Scripting.Preserve]
	static public int get_eventID(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_eventID(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_callback(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			EVENT_ELEMENT v;
			// Besides the delegate, checkDelegate returns an operation code. 0 replaces the whole
			// invocation list, 1 appends v with +=, and 2 removes it with -=. Any other code
			// leaves callback untouched but still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_efxRenderQueue(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.efxRenderQueue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_efxRenderQueue(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.efxRenderQueue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_UpdateElement(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			CAvatarElementData v;
			checkType(l,2,out v);
			self.UpdateElement=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_assetName(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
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
	[UnityEngine.Scripting.Preserve]
	static public int set_aniName(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.aniName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_layerName(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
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
}
