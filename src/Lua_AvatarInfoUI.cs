/*
 * Binds the MonoBehaviour AvatarInfoUI to Lua: reg registers its methods, three instance int
 * properties and the static g_instance field, and ties the metatable to MonoBehaviour as parent.
 * Each bound function takes self from slot 1 through checkSelf, reads further arguments from slot
 * 2 up in C# parameter order, and calls the member. It then returns the count of values it pushed,
 * led by a true flag; exceptions become Lua errors through error(l,e). Value-returning calls push
 * 2 values, while void calls and setters push 1. No constructor is registered, so Lua gets the
 * object from getInstance or g_instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_AvatarInfoUI : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=AvatarInfoUI.getInstance();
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
	static public int clearAll(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			// Takes nothing beyond self and pushes only the flag.
			self.clearAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int AddHeadUIClone(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			UnityEngine.GameObject a1;
			// If argument 2 is not a GameObject, checkType throws and the call becomes a Lua error
			// without reaching AddHeadUIClone.
			checkType(l,2,out a1);
			self.AddHeadUIClone(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int AddHeadUI(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.UInt32 a1;
			// Argument 2 is read as a UInt32 key. The same kind of key is used by SetOffsetY,
			// SetOffsetX and GetHeadUI.
			checkType(l,2,out a1);
			self.AddHeadUI(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetOffsetY(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			// Order matters: slot 2 is the uint key and slot 3 the float offset. For example,
			// ui:SetOffsetY(7, 1.5) puts self at 1, 7 at 2 and 1.5 at 3, so a1 = 7 and a2 = 1.5.
			self.SetOffsetY(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetOffsetX(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			// Same layout as SetOffsetY, with key first and float offset second, but the value
			// goes to SetOffsetX.
			self.SetOffsetX(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetHeadUI(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// GetHeadUI's result is pushed as the second value, after the flag.
			var ret=self.GetHeadUI(a1);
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
	static public int get_panelChildCount(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.panelChildCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_panelChildCount(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The setter writes the int straight into the field on this instance, with no range
			// check in the binding.
			self.panelChildCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_viewIncrement(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.viewIncrement);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_viewIncrement(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.viewIncrement=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_offsetPanelDepth(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offsetPanelDepth);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_offsetPanelDepth(IntPtr l) {
		try {
			AvatarInfoUI self=(AvatarInfoUI)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.offsetPanelDepth=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_g_instance(IntPtr l) {
		try {
			// g_instance is static, so neither accessor calls checkSelf. The setter still takes
			// its value from slot 2.
			pushValue(l,true);
			pushValue(l,AvatarInfoUI.g_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_g_instance(IntPtr l) {
		try {
			AvatarInfoUI v;
			checkType(l,2,out v);
			AvatarInfoUI.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AvatarInfoUI");
		addMember(l,getInstance_s);
		addMember(l,clearAll);
		addMember(l,AddHeadUIClone);
		addMember(l,AddHeadUI);
		addMember(l,SetOffsetY);
		addMember(l,SetOffsetX);
		addMember(l,GetHeadUI);
		addMember(l,"panelChildCount",get_panelChildCount,set_panelChildCount,true);
		addMember(l,"viewIncrement",get_viewIncrement,set_viewIncrement,true);
		addMember(l,"offsetPanelDepth",get_offsetPanelDepth,set_offsetPanelDepth,true);
		// The false flag registers g_instance as a static member, unlike the three instance
		// properties above it.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		// A null constructor means a call to the type cannot create an AvatarInfoUI from Lua.
		// Naming MonoBehaviour as parent lets Lua reach members registered for that base type.
		createTypeMetatable(l,null, typeof(AvatarInfoUI),typeof(UnityEngine.MonoBehaviour));
	}
}
