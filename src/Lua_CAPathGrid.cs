/*
 * Binds the MonoBehaviour CAPathGrid to Lua: a static getInstance, its grid methods and two int
 * properties, with no constructor and MonoBehaviour as parent. Each function reads self from slot
 * 1 and arguments from slot 2 on, pushes true plus any result, and reports exceptions through
 * error(l,e). getItem is the only overloaded call, and it picks its C# overload by argument count.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CAPathGrid : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CAPathGrid.getInstance();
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
	static public int InitGrid(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			// InitGrid takes nothing beyond self and pushes only the flag.
			self.InitGrid();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getItem(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			// lua_gettop counts self too. So grid:getItem(pos) gives argc 2 and the Vector3
			// overload, while grid:getItem(3, 5) gives argc 3 and the two-int overload.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				var ret=self.getItem(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				var ret=self.getItem(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Any other count, such as grid:getItem() with argc 1, matches neither branch and
			// returns this error without calling C#. Argument types are not checked when choosing
			// a branch, so a wrong type with argc 2 fails inside checkType instead.
			return error(l,"No matched override function getItem to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getNeibourhood(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			CAStar.NodeItem a1;
			// The argument must be a CAStar.NodeItem object on the Lua side; checkType rejects
			// other values and the call becomes a Lua error.
			checkType(l,2,out a1);
			var ret=self.getNeibourhood(a1);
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
	static public int GetNearbyGrid(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// Three arguments in C# order: two Vector3 values at slots 2 and 3, then an int at
			// slot 4.
			var ret=self.GetNearbyGrid(a1,a2,a3);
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
	static public int get_LAYER_WALL(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LAYER_WALL);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_LAYER_WALL(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// LAYER_WALL and UPDATE_RANGE are instance fields, written on the grid passed as self.
			self.LAYER_WALL=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_UPDATE_RANGE(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.UPDATE_RANGE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_UPDATE_RANGE(IntPtr l) {
		try {
			CAPathGrid self=(CAPathGrid)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.UPDATE_RANGE=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAPathGrid");
		addMember(l,getInstance_s);
		addMember(l,InitGrid);
		addMember(l,getItem);
		addMember(l,getNeibourhood);
		addMember(l,GetNearbyGrid);
		addMember(l,"LAYER_WALL",get_LAYER_WALL,set_LAYER_WALL,true);
		addMember(l,"UPDATE_RANGE",get_UPDATE_RANGE,set_UPDATE_RANGE,true);
		// With a null constructor, Lua reaches a grid only through getInstance or other returned
		// references.
		createTypeMetatable(l,null, typeof(CAPathGrid),typeof(UnityEngine.MonoBehaviour));
	}
}
