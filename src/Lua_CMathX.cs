/*
 * Exposes the static CMathX helpers to Lua: vector and angle math, grid stepping, screen distance,
 * a rect test and integer bit operations. Each _s wrapper reads positional arguments from stack
 * index 1 upward with checkType, calls the CMathX method of the same name, then pushes true and
 * the result and returns 2. Any exception raised while reading or calling is passed to error(l,e).
 * reg attaches the wrappers to the CMathX type table and, unlike the MonoBehaviour bindings,
 * supplies a constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMathX : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CMathX o=new CMathX();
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
	static public int VectorTranslator_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			var ret=CMathX.VectorTranslator(a1,a2,a3,a4);
			// true is pushed first so Lua sees the success flag ahead of the result, and returning
			// 2 tells Lua how many values were pushed.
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
	static public int RandomEularY_s(IntPtr l) {
		try {
			// Takes no arguments, and anything passed from Lua is not read.
			var ret=CMathX.RandomEularY();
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
	static public int VectorFormTo_s(IntPtr l) {
		try {
			// This is the only wrapper in this file that reads a Quaternion, at position 1, with a
			// Vector3 at position 2.
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.VectorFormTo(a1,a2);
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
	static public int DistanceOfHorizontal_s(IntPtr l) {
		try {
			// DistanceOfHorizontal_s and the next five wrappers share one shape: two Vector3
			// values at positions 1 and 2 are passed straight to CMathX.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.DistanceOfHorizontal(a1,a2);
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
	static public int DistanceOfVertical_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.DistanceOfVertical(a1,a2);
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
	static public int GapValueBetweenEuler_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.GapValueBetweenEuler(a1,a2);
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
	static public int DistanceSquare_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.DistanceSquare(a1,a2);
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
	static public int Distance_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.Distance(a1,a2);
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
	static public int EularOfHorizontal_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.EularOfHorizontal(a1,a2);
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
	static public int EularAngle_s(IntPtr l) {
		try {
			// The overload is picked by argument count from lua_gettop: one value selects
			// EularAngle(Vector3), and two select EularAngle(Vector3, Vector3).
			int argc=LuaDLL.lua_gettop(l);
			if(argc==1){
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				var ret=CMathX.EularAngle(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=CMathX.EularAngle(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Reached for any other count. For example, zero or three arguments return this
			// message through error(l, string) rather than through an exception.
			return error(l,"No matched override function EularAngle to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Angle_s(IntPtr l) {
		try {
			// Reads three Vector3 arguments at positions 1 to 3 and forwards them in the same
			// order.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			var ret=CMathX.Angle(a1,a2,a3);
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
	static public int Direction_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.Direction(a1,a2);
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
	static public int DirectionGrid_s(IntPtr l) {
		try {
			// Uses the same two-Vector3 shape as Direction_s, and the result is pushed as
			// CMathX.DirectionGrid returns it.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.DirectionGrid(a1,a2);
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
	static public int PositionNextGrid_s(IntPtr l) {
		try {
			// The count is read first so the third argument can be optional.
			int argc=LuaDLL.lua_gettop(l);
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Defaults to 1 when Lua passes only two values, so PositionNextGrid(a, b) calls
			// CMathX.PositionNextGrid(a, b, 1), while PositionNextGrid(a, b, 3) reads 3 from index
			// 3. Values past index 3 are never read.
			System.Int32 a3=1;
			if(argc>=3) checkType(l,3,out a3);
			// argc matters only for the optional argument; positions 1 and 2 are read on every
			// call.
			var ret=CMathX.PositionNextGrid(a1,a2,a3);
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
	static public int PositionNextGridByDir_s(IntPtr l) {
		try {
			int argc=LuaDLL.lua_gettop(l);
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Same optional third argument as PositionNextGrid_s, defaulting to 1 when fewer than
			// three values are passed.
			System.Int32 a3=1;
			if(argc>=3) checkType(l,3,out a3);
			var ret=CMathX.PositionNextGridByDir(a1,a2,a3);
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
	static public int CompareGrid_s(IntPtr l) {
		try {
			// Two Vector3 values are compared by CMathX.CompareGrid, and the result is pushed
			// unchanged.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=CMathX.CompareGrid(a1,a2);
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
	static public int GetEualrAngleFormDirection_s(IntPtr l) {
		try {
			// Reads a single Vector3 at position 1.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			var ret=CMathX.GetEualrAngleFormDirection(a1);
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
	static public int GetScreemDistance_s(IntPtr l) {
		try {
			// Reads four floats from positions 1 to 4 in order and forwards them as they are.
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			var ret=CMathX.GetScreemDistance(a1,a2,a3,a4);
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
	static public int GetIfInRectArea_s(IntPtr l) {
		try {
			// Position 1 is a Vector2, not a Vector3 as in most wrappers here, and position 2 is a
			// Rect.
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Rect a2;
			checkType(l,2,out a2);
			var ret=CMathX.GetIfInRectArea(a1,a2);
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
	static public int bit_and_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CMathX.bit_and(a1,a2);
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
	static public int bit_or_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CMathX.bit_or(a1,a2);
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
	static public int bit_not_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=CMathX.bit_not(a1);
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
	static public int bit_left_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CMathX.bit_left(a1,a2);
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
	static public int bit_right_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CMathX.bit_right(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the CMathX type table. The addMember calls that follow attach every wrapper above
		// except the constructor, which goes to createTypeMetatable.
		getTypeTable(l,"CMathX");
		addMember(l,VectorTranslator_s);
		addMember(l,RandomEularY_s);
		addMember(l,VectorFormTo_s);
		addMember(l,DistanceOfHorizontal_s);
		addMember(l,DistanceOfVertical_s);
		addMember(l,GapValueBetweenEuler_s);
		addMember(l,DistanceSquare_s);
		addMember(l,Distance_s);
		addMember(l,EularOfHorizontal_s);
		addMember(l,EularAngle_s);
		addMember(l,Angle_s);
		addMember(l,Direction_s);
		addMember(l,DirectionGrid_s);
		addMember(l,PositionNextGrid_s);
		addMember(l,PositionNextGridByDir_s);
		addMember(l,CompareGrid_s);
		addMember(l,GetEualrAngleFormDirection_s);
		addMember(l,GetScreemDistance_s);
		addMember(l,GetIfInRectArea_s);
		addMember(l,bit_and_s);
		addMember(l,bit_or_s);
		addMember(l,bit_not_s);
		addMember(l,bit_left_s);
		addMember(l,bit_right_s);
		// Passing constructor lets Lua create CMathX instances with no arguments, and no base type
		// is supplied.
		createTypeMetatable(l,constructor, typeof(CMathX));
	}
}
