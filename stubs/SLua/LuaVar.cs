// Stand-in for SLua's LuaVar, LuaFunction and LuaTable (SLua is not available here): C# handles on
// Lua values kept in the Lua registry, released on Dispose or (queued) by the finalizer.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;
using KLua = KeraLua.Lua;

namespace SLua
{
    public class LuaVar : IDisposable
    {
        internal LuaState state;
        internal int valueref;

        internal LuaVar(LuaState st, int r)
        {
            state = st;
            valueref = r;
        }

        ~LuaVar()
        {
            release(true);
        }

        public void Dispose()
        {
            release(false);
            GC.SuppressFinalize(this);
        }

        private void release(bool fromFinalizer)
        {
            LuaState st = state;
            int r = valueref;
            valueref = 0;
            if (st != null)
            {
                st.releaseRef(r, fromFinalizer);
            }
        }

        // The Lua state to work on, or null when it is closed or this handle was released.
        internal KLua open()
        {
            LuaState st = state;
            if (st == null || st.L == IntPtr.Zero || valueref <= 0)
            {
                return null;
            }
            st.drain();
            return st.m_lua;
        }

        internal void push(KLua lua)
        {
            if (state == null || state.L == IntPtr.Zero || valueref <= 0)
            {
                lua.PushNil();
            }
            else
            {
                lua.RawGetInteger(LuaRegistry.Index, valueref);
            }
        }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(LuaState st, int r) : base(st, r)
        {
        }

        public object call()
        {
            return invoke(typeof(object), null);
        }

        public object call(params object[] args)
        {
            return invoke(typeof(object), args);
        }

        // Calls with the arguments and converts the first result to ret; errors are reported
        // through the state's errorDelegate and give null.
        internal object invoke(Type ret, object[] args)
        {
            KLua lua = open();
            if (lua == null)
            {
                UnityEngine.Debug.LogError("LuaFunction.call: the function or its Lua state is released");
                return null;
            }
            LuaState st = state;
            int top = lua.GetTop();
            try
            {
                int n = args == null ? 0 : args.Length;
                lua.CheckStack(n + 8);
                push(lua);
                for (int i = 0; i < n; i++)
                {
                    LuaObject.push(lua, st, args[i]);
                }
                string err = st.pcall(lua, n, 1);
                if (err != null)
                {
                    st.reportError(err);
                    return null;
                }
                return ret == typeof(void) ? null : LuaObject.toObject(lua, st, -1, ret, 0);
            }
            finally
            {
                if (st.L != IntPtr.Zero)
                {
                    lua.SetTop(top);
                }
            }
        }
    }

    public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        internal LuaTable(LuaState st, int r) : base(st, r)
        {
        }

        public LuaTable(LuaState state) : base(state, newTable(state))
        {
        }

        private static int newTable(LuaState st)
        {
            st.drain();
            st.m_lua.NewTable();
            return st.m_lua.Ref(LuaRegistry.Index);
        }

        public object this[string key]
        {
            get
            {
                return get(key);
            }
            set
            {
                set(key, value);
            }
        }

        public object this[int index]
        {
            get
            {
                return get(index);
            }
            set
            {
                set(index, value);
            }
        }

        private object get(object key)
        {
            KLua lua = open();
            if (lua == null)
            {
                return null;
            }
            int top = lua.GetTop();
            try
            {
                push(lua);
                LuaObject.push(lua, state, key);
                lua.RawGet(-2);
                return LuaObject.toObject(lua, state, -1, typeof(object), 0);
            }
            finally
            {
                lua.SetTop(top);
            }
        }

        private void set(object key, object value)
        {
            KLua lua = open();
            if (lua == null)
            {
                return;
            }
            int top = lua.GetTop();
            try
            {
                push(lua);
                LuaObject.push(lua, state, key);
                LuaObject.push(lua, state, value);
                lua.RawSet(-3);
            }
            finally
            {
                lua.SetTop(top);
            }
        }

        // The pairs are read up front, so the loop body may call into Lua freely.
        public IEnumerator<TablePair> GetEnumerator()
        {
            List<TablePair> pairs = new List<TablePair>();
            KLua lua = open();
            if (lua != null)
            {
                int top = lua.GetTop();
                try
                {
                    push(lua);
                    int t = lua.GetTop();
                    lua.PushNil();
                    while (lua.Next(t))
                    {
                        TablePair p;
                        p.value = LuaObject.toObject(lua, state, -1, typeof(object), 0);
                        p.key = LuaObject.toObject(lua, state, -2, typeof(object), 0);
                        pairs.Add(p);
                        lua.Pop(1);
                    }
                }
                finally
                {
                    lua.SetTop(top);
                }
            }
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
