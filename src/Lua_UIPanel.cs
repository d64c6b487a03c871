/*
 * Binds UIPanel for Lua under UIRect, with no constructor. alpha, depth and clipOffset can be read
 * and written, while finalClipRegion and drawCallClipRange only have getters. Each getter returns
 * two values, and each setter returns only the success flag.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIPanel : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_alpha(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.alpha);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_alpha(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			System.Single v;
			// alpha is read as a float from index 2. This wrapper applies no range check of its
			// own before assigning it.
			checkType(l,2,out v);
			self.alpha=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_depth(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.depth);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_depth(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			System.Int32 v;
			// depth is read as an integer from index 2 and assigned directly.
			checkType(l,2,out v);
			self.depth=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_clipOffset(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.clipOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_clipOffset(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			UnityEngine.Vector2 v;
			// clipOffset is a Vector2, converted from the Lua value at index 2.
			checkType(l,2,out v);
			self.clipOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_finalClipRegion(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			pushValue(l,true);
			// finalClipRegion is pushed as pushValue converts it; there is no matching setter.
			pushValue(l,self.finalClipRegion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_drawCallClipRange(IntPtr l) {
		try {
			UIPanel self=(UIPanel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.drawCallClipRange);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPanel");
		addMember(l,"alpha",get_alpha,set_alpha,true);
		addMember(l,"depth",get_depth,set_depth,true);
		addMember(l,"clipOffset",get_clipOffset,set_clipOffset,true);
		// The null setters make these two members read-only from Lua, so an assignment finds no
		// bound setter.
		addMember(l,"finalClipRegion",get_finalClipRegion,null,true);
		addMember(l,"drawCallClipRange",get_drawCallClipRange,null,true);
		createTypeMetatable(l,null, typeof(UIPanel),typeof(UIRect));
	}
}
