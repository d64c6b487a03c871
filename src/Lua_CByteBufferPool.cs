/*
 * Exposes the CNet byte-buffer pool to Lua through SLua. Each static wrapper reads its receiver
 * and arguments from the Lua stack and forwards the call to CByteBufferPool. It pushes a true
 * success flag followed by any result, and returns how many values it pushed. Any exception is
 * turned into a Lua error by error(l,e). reg must run while the Lua state is being set up: it
 * fills the "CByteBufferPool" type table with these wrappers and the two static fields, then
 * builds the metatable.
 */
using SLua;
using CNet;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CByteBufferPool : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            CByteBufferPool o;
            // A fresh pool is created on every call; nothing here calls initPool, so a Lua caller
            // that needs it must call initPool itself.
            o = new CByteBufferPool();
            pushValue(l, true);
            pushValue(l, o);
            // The 2 is the count of values pushed: the success flag and the new object.
            return 2;
        }
        catch (Exception e)
        {
            // Any exception becomes a Lua error rather than crossing back into native code.
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int toString(IntPtr l) {
		try {
			// checkSelf takes the receiver from stack slot 1, so Lua must call this with colon
			// syntax; a wrong receiver throws and ends up in the catch.
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			string ret=self.toString();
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
	static public int initPool(IntPtr l) {
		try {
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			self.initPool();
			pushValue(l,true);
			// Only the success flag was pushed, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int popDp(IntPtr l) {
		try {
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			CDataPackage ret=self.popDp();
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
	static public int pushDp(IntPtr l) {
		try {
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			CDataPackage a1;
			// The argument is read from slot 2, right after the receiver; a value that is not a
			// CDataPackage throws.
			checkType(l,2,out a1);
			self.pushDp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int popByteBuffer(IntPtr l) {
		try {
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			CByteBuffer ret=self.popByteBuffer();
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
	static public int pushByteBuffer(IntPtr l) {
		try {
			CByteBufferPool self=(CByteBufferPool)checkSelf(l);
			CByteBuffer a1;
			checkType(l,2,out a1);
			self.pushByteBuffer(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			// This is a static call, so no receiver is read from the stack.
			CByteBufferPool ret=CByteBufferPool.getInstance();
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
	static public int get_POOL_SIZE(IntPtr l) {
		try {
			pushValue(l,true);
            pushValue(l, CByteBufferPool.POOL_SIZE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int set_POOL_SIZE(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
            // Writes the static field as given, with no range check; the new size is seen by every
            // user of CByteBufferPool.
            CByteBufferPool.POOL_SIZE = v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int get_m_instance(IntPtr l) {
		try {
			pushValue(l,true);
            pushValue(l, CByteBufferPool.m_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int set_m_instance(IntPtr l) {
		try {
			CByteBufferPool v;
			checkType(l,2,out v);
            // Replaces the static field with whatever Lua passed in, so it can set another pool or
            // clear it to nil.
            CByteBufferPool.m_instance = v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "CByteBufferPool");
        addMember(l, toString);
        addMember(l, initPool);
        addMember(l, popDp);
        addMember(l, pushDp);
        addMember(l, popByteBuffer);
        addMember(l, pushByteBuffer);
        addMember(l, getInstance_s);
        // The false argument registers POOL_SIZE as a static property on the type table, not on
        // each instance.
        addMember(l, "POOL_SIZE", get_POOL_SIZE, set_POOL_SIZE, false);
        addMember(l, "m_instance", get_m_instance, set_m_instance, false);
        // Passing the constructor lets Lua call the type itself to build a new pool.
        createTypeMetatable(l, constructor, typeof(CByteBufferPool));
    }
}
