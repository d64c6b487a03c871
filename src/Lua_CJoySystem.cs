/*
 * Binds CJoySystem to Lua: a static getInstance, the HasNextTarget query, three read-only state
 * properties and five read-write settings. IsActive, IsPress and Direction are registered with a
 * null setter, so Lua can observe them but not assign them through this binding. IsCanMove, thumb,
 * radius, deadRadius and stepDistance have setters that store straight into the object. There is
 * no constructor and the base is MonoBehaviour, so Lua code here reaches an instance through
 * getInstance.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CJoySystem : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			// The static call takes no arguments; whatever object it returns is pushed after the
			// flag.
			var ret=CJoySystem.getInstance();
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
	static public int HasNextTarget(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			// The query takes no arguments beyond self, and its result becomes the second return
			// value.
			var ret=self.HasNextTarget();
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
	static public int get_IsActive(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			// Read-only from Lua: this getter has no matching setter in reg.
			pushValue(l,self.IsActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsPress(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsPress);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsCanMove(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsCanMove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_IsCanMove(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsCanMove=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Direction(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			// Direction is pushed with the pushValue overload that matches its declared type.
			pushValue(l,self.Direction);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_thumb(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.thumb);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_thumb(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			UnityEngine.Transform v;
			// The Transform is stored on the object as given.
			checkType(l,2,out v);
			self.thumb=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_radius(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.radius);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_radius(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			System.Single v;
			// The Lua number is narrowed to Single, e.g. 0.3 is stored as the nearest float 0.3f.
			checkType(l,2,out v);
			self.radius=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_deadRadius(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.deadRadius);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_deadRadius(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			System.Single v;
			// This binding sets no relation between deadRadius and radius; any range rule belongs
			// to CJoySystem.
			checkType(l,2,out v);
			self.deadRadius=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_stepDistance(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.stepDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_stepDistance(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.stepDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CJoySystem");
		addMember(l,getInstance_s);
		addMember(l,HasNextTarget);
		// The null setter makes IsActive read-only from Lua; assigning it has no setter to
		// dispatch to.
		addMember(l,"IsActive",get_IsActive,null,true);
		addMember(l,"IsPress",get_IsPress,null,true);
		// IsCanMove is the only one of the four state values in this table that Lua may also
		// write.
		addMember(l,"IsCanMove",get_IsCanMove,set_IsCanMove,true);
		addMember(l,"Direction",get_Direction,null,true);
		addMember(l,"thumb",get_thumb,set_thumb,true);
		addMember(l,"radius",get_radius,set_radius,true);
		addMember(l,"deadRadius",get_deadRadius,set_deadRadius,true);
		// The true flag marks every property in this list as per-instance, not static.
		addMember(l,"stepDistance",get_stepDistance,set_stepDistance,true);
		createTypeMetatable(l,null, typeof(CJoySystem),typeof(UnityEngine.MonoBehaviour));
	}
}
