/*
 * Lets Lua scripts use CNet.CDataPackage through a constructor, a Clear method, a read-only buffer
 * property and an integer key that can be read and written. reg wires these callbacks into the
 * CDataPackage type table. Each callback reports success by pushing true before any value.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CDataPackage : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CNet.CDataPackage o=new CNet.CDataPackage();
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
	static public int Clear(IntPtr l) {
		try {
			CNet.CDataPackage self=(CNet.CDataPackage)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_buffer(IntPtr l) {
		try {
			CNet.CDataPackage self=(CNet.CDataPackage)checkSelf(l);
			pushValue(l,true);
			// There is only a getter, so Lua can use the object held in buffer but cannot replace
			// it.
			pushValue(l,self.buffer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_key(IntPtr l) {
		try {
			CNet.CDataPackage self=(CNet.CDataPackage)checkSelf(l);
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
			CNet.CDataPackage self=(CNet.CDataPackage)checkSelf(l);
			System.Int32 v;
			// Slot 1 is the package itself, so the new key is read from slot 2 as an Int32.
			checkType(l,2,out v);
			self.key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CDataPackage");
		addMember(l,Clear);
		// The null setter makes buffer read-only from Lua, while key below gets both a getter and
		// a setter.
		addMember(l,"buffer",get_buffer,null,true);
		addMember(l,"key",get_key,set_key,true);
		createTypeMetatable(l,constructor, typeof(CNet.CDataPackage));
	}
}
