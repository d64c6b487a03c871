using System;
using SLua;
using UnityEngine;
/// <summary>
/// Preserve keeps this binding class from being stripped from builds, because it is only reached
/// through the registration call and never referenced directly.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_CAvatarModel : LuaObject {
		
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Registers the members below under the script-side type name "CAvatarModel". Methods are
		// added before properties, and createTypeMetatable must run last so that everything added
		// here lands in the finished metatable.
		getTypeTable(l,"CAvatarModel");
		addMember(l,SetSize);
		addMember(l,ResetSize);
		addMember(l,Play);
		addMember(l,getCavatar);
		addMember(l,SetGuangHunRenderQueue);
		addMember(l,SetGameObjectLayer);
		addMember(l,SetMaterialShader);
		addMember(l,ClearModel);
		// The trailing true marks an instance property. The script side reads and writes it on an
		// object, never on the type.
		addMember(l,"isActive",get_isActive,set_isActive,true);
		addMember(l,"speedRoate",get_speedRoate,set_speedRoate,true);
		addMember(l,"initAssetName",get_initAssetName,set_initAssetName,true);
		addMember(l,"canRotate",get_canRotate,set_canRotate,true);
		addMember(l,"canClick",get_canClick,set_canClick,true);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		// A null getter makes this property write-only from scripts, so a script can assign or
		// change the callback but never read it back.
		addMember(l,"callback",null,set_callback,true);
		addMember(l,"efxRenderQueue",get_efxRenderQueue,set_efxRenderQueue,true);
		addMember(l,"UpdateElement",null,set_UpdateElement,true);
		addMember(l,"assetName",null,set_assetName,true);
		addMember(l,"aniName",null,set_aniName,true);
		addMember(l,"layerName",null,set_layerName,true);
		// Passing MonoBehaviour as the base type lets scripts also reach the inherited Unity
		// members through this object. A null constructor means scripts cannot create this
		// component with new.
		createTypeMetatable(l,null, typeof(CAvatarModel),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetSize(IntPtr l) {
		// Every binding returns its value count. The leading true is a success flag the script
		// side checks, and any exception is turned into a script error instead of crossing the
		// native boundary.
		try {
			// checkSelf takes the object from stack slot 1, so explicit arguments start at slot 2.
			CAvatarModel self=(CAvatarModel)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetSize(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResetSize(IntPtr l) {
		try {
			CAvatarModel self=(CAvatarModel)checkSelf(l);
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
			// Slot 3 must hold a script function or delegate that can be converted to
			// EVENT_ELEMENT, or the call raises a script error.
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
			// Returns two values, the success flag then the CAvatar. That is why the count is 2
			// and not 1.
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
			// The render queue arrives as a script number and is checked as an Int32.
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
			// checkDelegate reports which assignment the script used. 0 replaces the handler list,
			// 1 adds v to it and 2 removes v, which keeps event-style adding and removing working
			// from scripts.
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
			// CAvatarElementData must already be a bound object on the script side. A plain table
			// will not convert.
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
