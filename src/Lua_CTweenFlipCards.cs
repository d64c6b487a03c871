/*
 * Exposes CTweenFlipCards, a MonoBehaviour, to Lua through SLua: two argument-free methods plus
 * the positive, reverse and duration fields, each reached through an object passed as argument 1.
 * Every wrapper pushes true before any result and turns exceptions into a Lua error through error.
 * reg gives no constructor and names MonoBehaviour as the parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CTweenFlipCards : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OnPlayPositive(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			// OnPlayPositive and OnPlayReverse read nothing beyond self, so any extra Lua
			// arguments are ignored.
			self.OnPlayPositive();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OnPlayReverse(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			self.OnPlayReverse();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_positive(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			pushValue(l,true);
			// positive holds a GameObject, pushed as the second result after the flag.
			pushValue(l,self.positive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_positive(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// The setter stores whatever GameObject checkType produced from index 2 into positive;
			// reverse below works the same way for its own field.
			self.positive=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_reverse(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.reverse);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_reverse(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.reverse=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_duration(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_duration(IntPtr l) {
		try {
			CTweenFlipCards self=(CTweenFlipCards)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// duration is a Single; the Lua number at index 2 is converted to float before it is
			// stored.
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CTweenFlipCards");
		addMember(l,OnPlayPositive);
		addMember(l,OnPlayReverse);
		// true makes positive, reverse and duration instance properties.
		addMember(l,"positive",get_positive,set_positive,true);
		addMember(l,"reverse",get_reverse,set_reverse,true);
		addMember(l,"duration",get_duration,set_duration,true);
		createTypeMetatable(l,null, typeof(CTweenFlipCards),typeof(UnityEngine.MonoBehaviour));
	}
}
