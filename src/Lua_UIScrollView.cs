/*
 * Binds three UIScrollView instance members for Lua, under MonoBehaviour: the ResetPosition
 * method, the movement enum and the horizontalScrollBar reference.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIScrollView : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ResetPosition(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			// ResetPosition takes nothing besides self, so only the success flag is returned.
			self.ResetPosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_movement(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			pushValue(l,true);
			// movement crosses to Lua as its integer value via pushEnum. set_movement turns that
			// integer back into UIScrollView.Movement with checkEnum.
			pushEnum(l,(int)self.movement);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_movement(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			UIScrollView.Movement v;
			checkEnum(l,2,out v);
			self.movement=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_horizontalScrollBar(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.horizontalScrollBar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_horizontalScrollBar(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			UIProgressBar v;
			// Any value that checkType can convert to UIProgressBar is accepted and assigned as
			// the horizontal scrollbar.
			checkType(l,2,out v);
			self.horizontalScrollBar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScrollView");
		addMember(l,ResetPosition);
		addMember(l,"movement",get_movement,set_movement,true);
		addMember(l,"horizontalScrollBar",get_horizontalScrollBar,set_horizontalScrollBar,true);
		createTypeMetatable(l,null, typeof(UIScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
