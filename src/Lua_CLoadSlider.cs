/*
 * Binds CLoadSlider to Lua with a constructor, a static Instance accessor and four instance
 * methods. Each instance method forwards straight to CLoadSlider and returns only the success
 * flag. The type gets no base type in its metatable.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CLoadSlider : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CLoadSlider o=new CLoadSlider();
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
	static public int Instance_s(IntPtr l) {
		try {
			// Instance() is called with no arguments, and its result is what Lua calls the
			// instance methods on.
			var ret=CLoadSlider.Instance();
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
	static public int CreateLoadSliderUI(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			// Nothing but self is read; the call's effect is entirely inside CLoadSlider.
			self.CreateLoadSliderUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int UpdateProgress(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			System.Single a1;
			// The value arrives as a Lua number narrowed to Single at slot 2. No range is enforced
			// here, e.g. 1.5 is passed through unchanged.
			checkType(l,2,out a1);
			self.UpdateProgress(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetTextTips(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			System.String a1;
			// The text is read from slot 2 as a string and forwarded without changes.
			checkType(l,2,out a1);
			self.SetTextTips(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CloseLoadSliderUI(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			self.CloseLoadSliderUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoadSlider");
		addMember(l,Instance_s);
		addMember(l,CreateLoadSliderUI);
		addMember(l,UpdateProgress);
		addMember(l,SetTextTips);
		addMember(l,CloseLoadSliderUI);
		// A constructor is passed and no base type, so Lua can build new instances in addition to
		// using Instance.
		createTypeMetatable(l,constructor, typeof(CLoadSlider));
	}
}
