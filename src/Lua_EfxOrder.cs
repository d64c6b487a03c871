/*
 * Exposes EfxOrder to Lua through SLua. reg fills the EfxOrder type table with the reset method
 * and a getter and setter for each field, then builds the metatable with constructor so Lua can
 * create instances by calling the type. Every wrapper follows one stack protocol: the object comes
 * from slot 1 via checkSelf and a new value from slot 2. True is pushed first to mark success, and
 * the return value counts the values pushed. Exceptions are caught and passed to error, so a bad
 * argument becomes a Lua error rather than escaping into native code.
 */
using System;
using SLua;
using UnityEngine.Scripting;
/// <summary>
/// Preserve keeps Unity's code stripping from removing this class or any wrapper marked with it.
/// </summary>
[Preserve]
public class Lua_EfxOrder : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method as a LuaCSFunction when scripts
	/// are compiled ahead of time, as in IL2CPP builds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// No arguments are read, so extra values passed to the constructor call are ignored;
			// the success flag is pushed first and the new object second, hence return 2.
			EfxOrder o=new EfxOrder();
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
	static public int reset(IntPtr l) {
		try {
			// Lua must call this as order:reset() so the object sits in slot 1; a wrong type there
			// makes the cast throw, and the catch reports it as a Lua error.
			EfxOrder self=(EfxOrder)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pos(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			// Getters return 2, the success flag and then the field's current value.
			pushValue(l,true);
			pushValue(l,self.pos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_pos(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			// The value to store is in slot 2, the right-hand side of an assignment such as
			// order.pos = v. If checkType throws, the catch runs before the assignment, so pos
			// keeps its old value.
			checkType(l,2,out v);
			self.pos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Euler(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Euler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Euler(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.Euler=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_scale(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_scale(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.scale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_layer(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_layer(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			System.String v;
			// The layer, key and name setters all read a string from slot 2 in this way, and a
			// value that cannot be read leaves the field as it was.
			checkType(l,2,out v);
			self.layer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_key(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_key(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_name(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_name(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_parent(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.parent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_parent(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isForce(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isForce);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isForce(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isForce=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// There is no get_callback: reg registers callback with a null getter, so Lua can set or
	/// combine handlers but cannot read the current delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_callback(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			EVENT_ELEMENT v;
			// checkDelegate converts the Lua function in slot 2 and returns an op code. 0 replaces
			// the delegate, 1 appends v to the invocation list and 2 removes it. Any other code
			// leaves callback untouched and still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_param(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.param);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_param(IntPtr l) {
		try {
			EfxOrder self=(EfxOrder)checkSelf(l);
			System.Object v;
			checkType(l,2,out v);
			self.param=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Each addMember call passes true as its last argument, which places the property on
		// instances. createTypeMetatable runs after all of them and installs constructor, so Lua
		// can call EfxOrder() to create one.
		getTypeTable(l,"EfxOrder");
		addMember(l,reset);
		addMember(l,"pos",get_pos,set_pos,true);
		addMember(l,"Euler",get_Euler,set_Euler,true);
		addMember(l,"scale",get_scale,set_scale,true);
		addMember(l,"layer",get_layer,set_layer,true);
		addMember(l,"key",get_key,set_key,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"parent",get_parent,set_parent,true);
		addMember(l,"isForce",get_isForce,set_isForce,true);
		addMember(l,"callback",null,set_callback,true);
		addMember(l,"param",get_param,set_param,true);
		createTypeMetatable(l,constructor, typeof(EfxOrder));
	}
}
