using SLua;
using CNet;
using System;
using UnityEngine.Scripting;

/// <summary>
/// Binds CByteBufferPool, the pool of network byte buffers and data packages.
/// </summary>
[Preserve]
public class Lua_CByteBufferPool : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            // A public constructor is bound too, so scripts can create a separate pool apart from
            // the getInstance one.
            CByteBufferPool o;
            o = new CByteBufferPool();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
	static public int toString(IntPtr l) {
		try {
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
			// popDp and pushDp come as a pair; a package taken with popDp is handed back through
			// pushDp.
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
			// checkType accepts any CDataPackage value or nil; the binding does not check where
			// the package came from.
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
			// The buffer is handed back to the pool; the script should not keep using it after
			// this call.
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
            // Writes the static POOL_SIZE for the whole process, not for one pool instance.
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
            // Overwrites the static m_instance that getInstance reads, so scripts can replace or
            // clear the shared pool.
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
        // Methods registered without a name are exposed under their C# method names.
        addMember(l, toString);
        addMember(l, initPool);
        addMember(l, popDp);
        addMember(l, pushDp);
        addMember(l, popByteBuffer);
        addMember(l, pushByteBuffer);
        // getInstance_s keeps its _s suffix as the script-side name because no explicit name is
        // given.
        addMember(l, getInstance_s);
        // The final false marks POOL_SIZE and m_instance as static fields, so no self is checked
        // when they are read or written.
        addMember(l, "POOL_SIZE", get_POOL_SIZE, set_POOL_SIZE, false);
        addMember(l, "m_instance", get_m_instance, set_m_instance, false);
        createTypeMetatable(l, constructor, typeof(CByteBufferPool));
    }
}
