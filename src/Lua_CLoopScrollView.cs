/*
 * Binds CLoopScrollView to Lua: four instance methods and a set of layout and pooling fields that
 * Lua can configure. Init and GotoIndex take fixed arguments, Clear takes an optional flag, and
 * SetEnDisable takes none. The OnItemInit and OnItemRecycle callbacks have setters but no getters.
 * Each of those setters replaces, adds to or removes from the delegate according to the operation
 * code checkDelegate returns. arrangeDirection crosses the boundary as an integer, and the type
 * has no constructor and derives from MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CLoopScrollView : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 a1;
			// The Int32 comes from slot 2, and the two handlers come from slots 3 and 4.
			checkType(l,2,out a1);
			CLoopScrollView.DelegateHandler a2;
			// Each Lua function is converted into a DelegateHandler and passed to Init as an
			// argument. This wrapper does not itself assign OnItemInit or OnItemRecycle.
			checkDelegate(l,3,out a2);
			CLoopScrollView.DelegateHandler a3;
			checkDelegate(l,4,out a3);
			self.Init(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GotoIndex(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 a1;
			// Both indices are read as Int32 from slots 2 and 3, in the order GotoIndex declares
			// them.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.GotoIndex(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Clear(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			// argc includes self, so argc>=2 means a flag was supplied. scroll:Clear() keeps a1
			// true, while scroll:Clear(false) passes false.
			int argc=LuaDLL.lua_gettop(l);
			System.Boolean a1=true;
			if(argc>=2) checkType(l,2,out a1);
			self.Clear(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetEnDisable(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			// No arguments beyond self are read.
			self.SetEnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_itemPrefab(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.itemPrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_itemPrefab(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// Only the GameObject reference is stored; this setter does not instantiate anything.
			self.itemPrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_itemsList(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.itemsList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_itemsList(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Collections.Generic.List<CLoopItemObject> v;
			// Slot 2 must convert to List<CLoopItemObject>, and assigning it replaces the whole
			// field.
			checkType(l,2,out v);
			self.itemsList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxCount(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxCount(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// No bound is checked here, so any Int32, including a negative one, is stored as
			// given.
			self.maxCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_scrollView(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scrollView);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_scrollView(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			UIScrollView v;
			// The value must convert to UIScrollView, or checkType throws and the catch reports
			// it.
			checkType(l,2,out v);
			self.scrollView=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_itemParent(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.itemParent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_itemParent(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			UnityEngine.GameObject v;
			// itemParent takes a GameObject, while poolParent below takes a Transform. Lua must
			// pass the matching kind of object for each, or the check throws.
			checkType(l,2,out v);
			self.itemParent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_poolParent(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.poolParent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_poolParent(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			UnityEngine.Transform v;
			// A Transform, not a GameObject, unlike itemParent.
			checkType(l,2,out v);
			self.poolParent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_OnItemInit(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			CLoopScrollView.DelegateHandler v;
			// op 0 replaces the delegate, 1 adds v with += and 2 removes it with -=. Any other
			// value changes nothing but still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.OnItemInit=v;
			else if(op==1) self.OnItemInit+=v;
			else if(op==2) self.OnItemInit-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_OnItemRecycle(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			CLoopScrollView.DelegateHandler v;
			// Same three-way handling as OnItemInit, applied to the recycle callback.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.OnItemRecycle=v;
			else if(op==1) self.OnItemRecycle+=v;
			else if(op==2) self.OnItemRecycle-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_arrangeDirection(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			// The enum is pushed as its underlying integer, so the member with value 1 reaches Lua
			// as 1.
			pushEnum(l,(int)self.arrangeDirection);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_arrangeDirection(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			CLoopScrollView.ArrangeDirection v;
			// The inverse of the getter: slot 2 is read back as an ArrangeDirection value.
			checkEnum(l,2,out v);
			self.arrangeDirection=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_rowNum(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rowNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_rowNum(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// rowNum is stored as given; any relation to maxRowNum is left to CLoopScrollView.
			self.rowNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxRowNum(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxRowNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxRowNum(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.maxRowNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_itemStartPos(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.itemStartPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_itemStartPos(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			UnityEngine.Vector3 v;
			// Slot 2 must convert to a Vector3, which replaces the stored start position as a
			// whole.
			checkType(l,2,out v);
			self.itemStartPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_height(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.height);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_height(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 v;
			// height and width are Int32 fields, so Lua numbers are read through the Int32 check
			// before being stored.
			checkType(l,2,out v);
			self.height=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_width(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.width);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_width(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.width=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_eventID(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_eventID(IntPtr l) {
		try {
			CLoopScrollView self=(CLoopScrollView)checkSelf(l);
			System.String v;
			// The string at slot 2 is stored as given.
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoopScrollView");
		addMember(l,Init);
		addMember(l,GotoIndex);
		addMember(l,Clear);
		addMember(l,SetEnDisable);
		addMember(l,"itemPrefab",get_itemPrefab,set_itemPrefab,true);
		addMember(l,"itemsList",get_itemsList,set_itemsList,true);
		addMember(l,"maxCount",get_maxCount,set_maxCount,true);
		addMember(l,"scrollView",get_scrollView,set_scrollView,true);
		addMember(l,"itemParent",get_itemParent,set_itemParent,true);
		addMember(l,"poolParent",get_poolParent,set_poolParent,true);
		// The null getter makes OnItemInit write-only from Lua; there is no getter to dispatch to.
		addMember(l,"OnItemInit",null,set_OnItemInit,true);
		addMember(l,"OnItemRecycle",null,set_OnItemRecycle,true);
		// This enum property is registered like the others, but its accessors use pushEnum and
		// checkEnum instead of pushValue and checkType.
		addMember(l,"arrangeDirection",get_arrangeDirection,set_arrangeDirection,true);
		addMember(l,"rowNum",get_rowNum,set_rowNum,true);
		addMember(l,"maxRowNum",get_maxRowNum,set_maxRowNum,true);
		addMember(l,"itemStartPos",get_itemStartPos,set_itemStartPos,true);
		addMember(l,"height",get_height,set_height,true);
		addMember(l,"width",get_width,set_width,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		// No constructor is supplied, and the MonoBehaviour base lets inherited members resolve
		// through the parent metatable.
		createTypeMetatable(l,null, typeof(CLoopScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
