// Stand-in for SLua's attributes, delegate, enums and LuaDLL (SLua is not available here): the names
// the game's classes and generated bindings use.
using System;

namespace SLua
{
    // Marks a class the binding generator exports to Lua.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class CustomLuaClassAttribute : Attribute
    {
    }

    // Keeps a member out of the generated binding.
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property)]
    public class DoNotToLuaAttribute : Attribute
    {
    }

    // Marks a class whose static GetBindList() LuaSvr.init runs; lower orders run first.
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        public int order;

        public LuaBinderAttribute(int order)
        {
            this.order = order;
        }
    }

    // Marks a method handed to native code (meaningful only under AOT; informational here).
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public Type type;

        public MonoPInvokeCallbackAttribute(Type t)
        {
            type = t;
        }
    }

    // A binding function: pushes true and its results (or false and a message) and returns the count.
    public delegate int LuaCSFunction(IntPtr l);

    [Flags]
    public enum LuaSvrFlag
    {
        LSF_BASIC = 0,
    }

    // Values of lua.h (Lua 5.4).
    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    public static class LuaDLL
    {
        public static int lua_gc(IntPtr L, LuaGCOptions what, int data)
        {
            return KeraLua.Lua.FromIntPtr(L).GarbageCollector((KeraLua.LuaGC)what, data);
        }

        public static int lua_gettop(IntPtr L)
        {
            KeraLua.Lua lua;
            LuaState.get(L, out lua);
            return lua.GetTop();
        }
    }
}
