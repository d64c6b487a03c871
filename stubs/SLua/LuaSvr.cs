// Stand-in for SLua's LuaSvr (SLua is not available here): creates the main LuaState, runs every
// [LuaBinder] class's bind list, and starts the entry script through loaderDelegate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KLua = KeraLua.Lua;

namespace SLua
{
    public class LuaSvr
    {
        private LuaState m_state;

        public LuaSvr()
        {
            m_state = new LuaState();
            LuaState.main = m_state;
        }

        public void init(Action<int> tick, Action complete, LuaSvrFlag flag = LuaSvrFlag.LSF_BASIC)
        {
            List<Action<IntPtr>> binds = new List<Action<IntPtr>>();
            foreach (Type t in findBinders())
            {
                MethodInfo m = t.GetMethod("GetBindList", BindingFlags.Public | BindingFlags.Static);
                Action<IntPtr>[] list = m == null ? null : (Action<IntPtr>[])m.Invoke(null, null);
                if (list != null)
                {
                    binds.AddRange(list);
                }
            }

            int last = 0;
            if (tick != null)
            {
                tick(0);
            }
            for (int i = 0; i < binds.Count; i++)
            {
                try
                {
                    binds[i](m_state.L);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Lua bind " + binds[i].Method.DeclaringType + " failed: " + e);
                }
                int p = (i + 1) * 100 / binds.Count;
                if (p != last && tick != null)
                {
                    tick(p);
                }
                last = p;
            }
            if (binds.Count == 0 && tick != null)
            {
                tick(100);
            }
            if (complete != null)
            {
                complete();
            }
        }

        // Classes with [LuaBinder(n)] in the assemblies that can see SLua, ordered by n.
        private static IEnumerable<Type> findBinders()
        {
            Assembly self = typeof(LuaBinderAttribute).Assembly;
            string selfName = self.GetName().Name;
            List<KeyValuePair<int, Type>> found = new List<KeyValuePair<int, Type>>();
            foreach (Assembly asm in System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(self).Assemblies)
            {
                if (asm != self && !asm.GetReferencedAssemblies().Any(n => n.Name == selfName))
                {
                    continue;
                }
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    LuaBinderAttribute a = t == null ? null : t.GetCustomAttribute<LuaBinderAttribute>(false);
                    if (a != null)
                    {
                        found.Add(new KeyValuePair<int, Type>(a.order, t));
                    }
                }
            }
            return found.OrderBy(kv => kv.Key).Select(kv => kv.Value);
        }

        // Runs the module through the same loader as require, then the global function main if any.
        public object start(string main)
        {
            LuaState st = m_state;
            if (st.L == IntPtr.Zero)
            {
                return null;
            }
            KLua lua = st.m_lua;
            int top = lua.GetTop();
            st.pushHelper(lua, "dofile");
            LuaObject.pushString(lua, main);
            string err = st.pcall(lua, 1, 0);
            lua.SetTop(top);
            if (err != null)
            {
                st.reportError(err);
                return null;
            }
            LuaFunction f = st.getFunction("main");
            if (f == null)
            {
                return null;
            }
            object r = f.call();
            f.Dispose();
            return r;
        }
    }
}
