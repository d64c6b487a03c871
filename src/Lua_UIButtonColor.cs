/*
 * Exposes UIButtonColor's defaultColor to Lua as a read-write instance property, under
 * UIWidgetContainer, with no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIButtonColor : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_defaultColor(IntPtr l) {
		try {
			UIButtonColor self=(UIButtonColor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.defaultColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_defaultColor(IntPtr l) {
		try {
			UIButtonColor self=(UIButtonColor)checkSelf(l);
			UnityEngine.Color v;
			// The Color is read from index 2. A value that checkType cannot convert to Color
			// throws, and error reports it to Lua.
			checkType(l,2,out v);
			self.defaultColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonColor");
		addMember(l,"defaultColor",get_defaultColor,set_defaultColor,true);
		createTypeMetatable(l,null, typeof(UIButtonColor),typeof(UIWidgetContainer));
	}
}
