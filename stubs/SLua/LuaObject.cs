// Stand-in for SLua's LuaObject (SLua is not available here): the statics the generated bindings
// call to register types and to move values between C# and real Lua 5.4 (through KeraLua).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using UnityEngine;
using KLua = KeraLua.Lua;

namespace SLua
{
    public class LuaObject
    {
        // Members collected between getTypeTable and createTypeMetatable.
        internal class TypeReg
        {
            public string name;
            public int table;
            public Dictionary<string, LuaCSFunction> methods = new Dictionary<string, LuaCSFunction>();
            public Dictionary<string, LuaCSFunction> getters = new Dictionary<string, LuaCSFunction>();
            public Dictionary<string, LuaCSFunction> setters = new Dictionary<string, LuaCSFunction>();
            public Dictionary<string, LuaCSFunction> statics = new Dictionary<string, LuaCSFunction>();
            public Dictionary<string, LuaCSFunction> sgetters = new Dictionary<string, LuaCSFunction>();
            public Dictionary<string, LuaCSFunction> ssetters = new Dictionary<string, LuaCSFunction>();
        }

        private static readonly List<LuaCSFunction> s_functions = new List<LuaCSFunction>();
        private static readonly Dictionary<(MethodInfo, object), int> s_functionIds = new Dictionary<(MethodInfo, object), int>();
        private static readonly KeraLua.LuaFunction s_dispatch = dispatch;

        public LuaObject()
        {
        }

        // Every C# function Lua sees is this one closure (upvalue: function id); nothing thrown
        // gets back to native code.
        private static int dispatch(IntPtr l)
        {
            try
            {
                KLua lua;
                LuaState.get(l, out lua);
                return s_functions[(int)lua.ToInteger(KLua.UpValueIndex(1))](l);
            }
            catch (Exception e)
            {
                return error(l, e);
            }
        }

        internal static void pushFunction(KLua lua, LuaCSFunction f)
        {
            (MethodInfo, object) key = (f.Method, f.Target);
            int id;
            if (!s_functionIds.TryGetValue(key, out id))
            {
                id = s_functions.Count;
                s_functions.Add(f);
                s_functionIds[key] = id;
            }
            lua.PushInteger(id);
            lua.PushCClosure(s_dispatch, 1);
        }

        private static LuaState stateOf(IntPtr l, out KLua lua)
        {
            return LuaState.get(l, out lua);
        }

        #region registration

        public static void getTypeTable(IntPtr l, string t)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in t.Split('.'))
            {
                pushString(lua, part);
                lua.RawGet(-2);
                if (lua.Type(-1) == LuaType.Nil)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    pushString(lua, part);
                    lua.PushCopy(-2);
                    lua.RawSet(-4);
                }
                else if (lua.Type(-1) != LuaType.Table)
                {
                    lua.SetTop(top);
                    throw new InvalidOperationException("getTypeTable: '" + part + "' of " + t + " is not a table");
                }
                lua.Remove(-2);
            }
            TypeReg reg = new TypeReg();
            reg.name = t;
            reg.table = lua.Ref(LuaRegistry.Index);
            lua.SetTop(top);
            st.m_reg = reg;
        }

        private static TypeReg current(IntPtr l)
        {
            KLua lua;
            TypeReg reg = stateOf(l, out lua).m_reg;
            if (reg == null)
            {
                throw new InvalidOperationException("addMember/createTypeMetatable without getTypeTable");
            }
            return reg;
        }

        private static bool isStatic(LuaCSFunction f)
        {
            return f.Method.Name.EndsWith("_s", StringComparison.Ordinal);
        }

        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            TypeReg reg = current(l);
            string name = func.Method.Name;
            if (isStatic(func))
            {
                reg.statics[name.Substring(0, name.Length - 2)] = func;
            }
            else
            {
                reg.methods[name] = func;
            }
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction func)
        {
            TypeReg reg = current(l);
            (isStatic(func) ? reg.statics : reg.methods)[name] = func;
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
        {
            TypeReg reg = current(l);
            if (get != null)
            {
                (isInstance ? reg.getters : reg.sgetters)[name] = get;
            }
            if (set != null)
            {
                (isInstance ? reg.setters : reg.ssetters)[name] = set;
            }
        }

        // An enum value on the type table, as SLua's enum bindings add them.
        public static void addMember(IntPtr l, int v, string name)
        {
            KLua lua;
            stateOf(l, out lua);
            TypeReg reg = current(l);
            lua.RawGetInteger(LuaRegistry.Index, reg.table);
            pushString(lua, name);
            lua.PushInteger(v);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            TypeReg reg = current(l);
            int top = lua.GetTop();
            st.pushHelper(lua, "register");
            lua.RawGetInteger(LuaRegistry.Index, reg.table);
            pushString(lua, reg.name);
            pushString(lua, self.FullName);
            pushString(lua, parent == null ? null : parent.FullName);
            pushFunctions(lua, reg.methods);
            pushFunctions(lua, reg.getters);
            pushFunctions(lua, reg.setters);
            pushFunctions(lua, reg.statics);
            pushFunctions(lua, reg.sgetters);
            pushFunctions(lua, reg.ssetters);
            if (con != null)
            {
                pushFunction(lua, con);
            }
            else
            {
                lua.PushNil();
            }
            string err = st.pcall(lua, 11, 1);
            if (err != null)
            {
                lua.SetTop(top);
                throw new InvalidOperationException("createTypeMetatable " + reg.name + ": " + err);
            }
            st.m_typeMt[self] = lua.Ref(LuaRegistry.Index);
            st.m_resolvedMt.Clear();
            lua.Unref(LuaRegistry.Index, reg.table);
            st.m_reg = null;
            lua.SetTop(top);
        }

        private static void pushFunctions(KLua lua, Dictionary<string, LuaCSFunction> fs)
        {
            lua.CreateTable(0, fs.Count);
            foreach (KeyValuePair<string, LuaCSFunction> kv in fs)
            {
                pushString(lua, kv.Key);
                pushFunction(lua, kv.Value);
                lua.RawSet(-3);
            }
        }

        #endregion

        #region C# -> Lua

        public static int error(IntPtr l, Exception e)
        {
            try
            {
                KLua lua;
                stateOf(l, out lua);
                lua.PushBoolean(false);
                pushString(lua, e == null ? "unknown error" : e.Message);
                return 2;
            }
            catch
            {
                return 0;
            }
        }

        // No overload matched: the call fails with err.
        public static int error(IntPtr l, string err)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushBoolean(false);
            pushString(lua, err);
            return 2;
        }

        public static void pushValue(IntPtr l, bool b)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushBoolean(b);
        }

        public static void pushValue(IntPtr l, int i)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushInteger(i);
        }

        public static void pushValue(IntPtr l, uint i)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushInteger(i);
        }

        public static void pushValue(IntPtr l, long i)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushInteger(i);
        }

        public static void pushValue(IntPtr l, ulong i)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushInteger(unchecked((long)i));
        }

        public static void pushValue(IntPtr l, float f)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushNumber(f);
        }

        public static void pushValue(IntPtr l, string s)
        {
            KLua lua;
            stateOf(l, out lua);
            pushString(lua, s);
        }

        public static void pushValue(IntPtr l, Vector2 v)
        {
            KLua lua;
            stateOf(l, out lua);
            pushVector(lua, "x", v.x, "y", v.y, null, 0, null, 0);
        }

        public static void pushValue(IntPtr l, Vector3 v)
        {
            KLua lua;
            stateOf(l, out lua);
            pushVector(lua, "x", v.x, "y", v.y, "z", v.z, null, 0);
        }

        public static void pushValue(IntPtr l, UnityEngine.Object o)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            push(lua, st, o);
        }

        public static void pushValue(IntPtr l, object o)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            push(lua, st, o);
        }

        public static void pushEnum(IntPtr l, int e)
        {
            KLua lua;
            stateOf(l, out lua);
            lua.PushInteger(e);
        }

        internal static void pushString(KLua lua, string s)
        {
            if (s == null)
            {
                lua.PushNil();
            }
            else
            {
                lua.PushBuffer(Encoding.UTF8.GetBytes(s));
            }
        }

        private static void pushVector(KLua lua, string k1, float v1, string k2, float v2, string k3, float v3, string k4, float v4)
        {
            lua.CreateTable(0, 4);
            setNumber(lua, k1, v1);
            setNumber(lua, k2, v2);
            setNumber(lua, k3, v3);
            setNumber(lua, k4, v4);
        }

        private static void setNumber(KLua lua, string k, float v)
        {
            if (k != null)
            {
                pushString(lua, k);
                lua.PushNumber(v);
                lua.RawSet(-3);
            }
        }

        // Pushes any C# value by its runtime type.
        internal static void push(KLua lua, LuaState st, object o)
        {
            switch (o)
            {
                case null:
                    lua.PushNil();
                    return;
                case string s:
                    pushString(lua, s);
                    return;
                case bool b:
                    lua.PushBoolean(b);
                    return;
                case Enum e:
                    lua.PushInteger(Convert.ToInt64(e));
                    return;
                case int i:
                    lua.PushInteger(i);
                    return;
                case uint ui:
                    lua.PushInteger(ui);
                    return;
                case long li:
                    lua.PushInteger(li);
                    return;
                case ulong ul:
                    lua.PushInteger(unchecked((long)ul));
                    return;
                case short sh:
                    lua.PushInteger(sh);
                    return;
                case ushort us:
                    lua.PushInteger(us);
                    return;
                case byte by:
                    lua.PushInteger(by);
                    return;
                case sbyte sb:
                    lua.PushInteger(sb);
                    return;
                case char c:
                    lua.PushInteger(c);
                    return;
                case float f:
                    lua.PushNumber(f);
                    return;
                case double d:
                    lua.PushNumber(d);
                    return;
                case decimal m:
                    lua.PushNumber((double)m);
                    return;
                case Vector2 v2:
                    pushVector(lua, "x", v2.x, "y", v2.y, null, 0, null, 0);
                    return;
                case Vector3 v3:
                    pushVector(lua, "x", v3.x, "y", v3.y, "z", v3.z, null, 0);
                    return;
                case Vector4 v4:
                    pushVector(lua, "x", v4.x, "y", v4.y, "z", v4.z, "w", v4.w);
                    return;
                case Quaternion q:
                    pushVector(lua, "x", q.x, "y", q.y, "z", q.z, "w", q.w);
                    return;
                case Color col:
                    pushVector(lua, "r", col.r, "g", col.g, "b", col.b, "a", col.a);
                    return;
                case LuaVar lv:
                    if (lv.state == st)
                    {
                        lv.push(lua);
                    }
                    else
                    {
                        lua.PushNil();
                    }
                    return;
                case UnityEngine.Object uo when uo == null:
                    lua.PushNil();
                    return;
            }
            pushObject(lua, st, o);
        }

        // The same C# object gives the same userdata while that userdata is alive.
        private static void pushObject(KLua lua, LuaState st, object o)
        {
            lua.RawGetInteger(LuaRegistry.Index, st.m_cache);
            int id;
            if (st.m_objectIds.TryGetValue(o, out id))
            {
                if (lua.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(1);
            }
            id = st.m_nextId++;
            Marshal.WriteInt32(lua.NewUserData(4), id);
            lua.RawGetInteger(LuaRegistry.Index, metatableOf(st, o.GetType()));
            lua.SetMetaTable(-2);
            lua.PushCopy(-1);
            lua.RawSetInteger(-3, id);
            lua.Remove(-2);
            st.m_objects[id] = o;
            st.m_objectIds[o] = id;
        }

        private static int metatableOf(LuaState st, Type t)
        {
            int r;
            if (st.m_resolvedMt.TryGetValue(t, out r))
            {
                return r;
            }
            r = st.m_plainMt;
            for (Type b = t; b != null; b = b.BaseType)
            {
                int found;
                if (st.m_typeMt.TryGetValue(b, out found))
                {
                    r = found;
                    break;
                }
            }
            if (r == st.m_plainMt && (typeof(IList).IsAssignableFrom(t) || typeof(IDictionary).IsAssignableFrom(t)))
            {
                r = st.m_listMt;
            }
            st.m_resolvedMt[t] = r;
            return r;
        }

        #endregion

        #region Lua -> C#

        public static object checkSelf(IntPtr l)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            object o;
            if (userObject(lua, st, 1, out o) && o != null)
            {
                return o;
            }
            throw new ArgumentException("arg 1 expects self (call with ':'), got " + lua.TypeName(1));
        }

        // A struct's changed copy goes back into the userdata at slot 1 (the Lua value stays the same).
        public static void setBack(IntPtr l, object o)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            object old;
            if (!userObject(lua, st, 1, out old) || old == null)
            {
                throw new ArgumentException("arg 1 expects self (call with ':'), got " + lua.TypeName(1));
            }
            int id = Marshal.ReadInt32(lua.ToUserData(1));
            st.m_objectIds.Remove(old);
            st.m_objects[id] = o;
            st.m_objectIds[o] = id;
        }

        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            object o = toObject(lua, st, p, typeof(T), p);
            v = o == null ? default(T) : (T)o;
            return true;
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T o) where T : struct
        {
            return checkType(l, p, out o);
        }

        public static bool checkArray<T>(IntPtr l, int p, out T[] ta)
        {
            return checkType(l, p, out ta);
        }

        // nil: null (0); a function: set (0); {"+=", f}: add (1); {"-=", f}: remove (2).
        public static int checkDelegate<T>(IntPtr l, int p, out T ua)
        {
            KLua lua;
            LuaState st = stateOf(l, out lua);
            int op = 0;
            int idx = lua.AbsIndex(p);
            int top = lua.GetTop();
            if (lua.Type(idx) == LuaType.Table)
            {
                lua.RawGetInteger(idx, 1);
                string s = toStr(lua, -1);
                lua.Pop(1);
                if (s == "+=")
                {
                    op = 1;
                }
                else if (s == "-=")
                {
                    op = 2;
                }
                else
                {
                    throw new ArgumentException("arg " + p + ": expected a function or {\"+=\"/\"-=\", function}");
                }
                lua.RawGetInteger(idx, 2);
                idx = lua.GetTop();
            }
            try
            {
                object o = toObject(lua, st, idx, typeof(T), p);
                ua = o == null ? default(T) : (T)o;
            }
            finally
            {
                lua.SetTop(top);
            }
            return op;
        }

        internal static string toStr(KLua lua, int idx)
        {
            byte[] b = lua.ToBuffer(idx, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        private static bool userObject(KLua lua, LuaState st, int idx, out object o)
        {
            o = null;
            idx = lua.AbsIndex(idx);
            if (lua.Type(idx) != LuaType.UserData || !lua.GetMetaTable(idx))
            {
                return false;
            }
            pushString(lua, "__cs");
            lua.RawGet(-2);
            bool ours = lua.ToBoolean(-1);
            lua.Pop(2);
            if (ours)
            {
                st.m_objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(idx)), out o);
            }
            return ours;
        }

        private static bool isNumeric(Type t)
        {
            TypeCode c = Type.GetTypeCode(t);
            return c >= TypeCode.Char && c <= TypeCode.Decimal;
        }

        // Converts the value at idx to t (typeof(object): its natural C# value); arg names it in errors.
        internal static object toObject(KLua lua, LuaState st, int idx, Type t, int arg)
        {
            idx = lua.AbsIndex(idx);
            LuaType lt = lua.Type(idx);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                return null;
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(bool))
            {
                return lua.ToBoolean(idx);
            }
            bool any = t == typeof(object);
            switch (lt)
            {
                case LuaType.Boolean:
                    if (any)
                    {
                        return lua.ToBoolean(idx);
                    }
                    break;
                case LuaType.Number:
                    if (any)
                    {
                        return lua.IsInteger(idx) ? (object)lua.ToInteger(idx) : lua.ToNumber(idx);
                    }
                    if (t == typeof(string))
                    {
                        return toStr(lua, idx);
                    }
                    if (isNumeric(t) || t.IsEnum)
                    {
                        return toNumber(lua, idx, t);
                    }
                    break;
                case LuaType.String:
                    if (any || t == typeof(string))
                    {
                        return toStr(lua, idx);
                    }
                    if (t == typeof(byte[]))
                    {
                        return lua.ToBuffer(idx, false);
                    }
                    if ((isNumeric(t) || t.IsEnum) && lua.ToNumberX(idx).HasValue)
                    {
                        return toNumber(lua, idx, t);
                    }
                    break;
                case LuaType.Table:
                    object r = fromTable(lua, st, idx, t, arg);
                    if (r != null)
                    {
                        return r;
                    }
                    break;
                case LuaType.Function:
                    if (any || t == typeof(LuaFunction) || t == typeof(LuaVar))
                    {
                        return new LuaFunction(st, refOf(lua, idx));
                    }
                    if (typeof(Delegate).IsAssignableFrom(t))
                    {
                        return delegateFor(lua, st, idx, t);
                    }
                    break;
                case LuaType.UserData:
                    object o;
                    if (userObject(lua, st, idx, out o) && (o == null || t.IsInstanceOfType(o)))
                    {
                        return o;
                    }
                    if (any)
                    {
                        return null;
                    }
                    if (o != null)
                    {
                        throw new ArgumentException("arg " + arg + ": expected " + t.Name + ", got " + o.GetType().Name);
                    }
                    break;
                default:
                    if (any)
                    {
                        return null;
                    }
                    break;
            }
            throw new ArgumentException("arg " + arg + ": expected " + t.Name + ", got " + lua.TypeName(idx));
        }

        private static int refOf(KLua lua, int idx)
        {
            lua.PushCopy(idx);
            return lua.Ref(LuaRegistry.Index);
        }

        // Integers keep all 64 bits; floats are truncated for integral targets.
        private static object toNumber(KLua lua, int idx, Type t)
        {
            double d = lua.ToNumberX(idx) ?? 0;
            if (t == typeof(double))
            {
                return d;
            }
            if (t == typeof(float))
            {
                return (float)d;
            }
            if (t == typeof(decimal))
            {
                return (decimal)d;
            }
            long v = lua.ToIntegerX(idx) ?? (long)d;
            if (t.IsEnum)
            {
                return Enum.ToObject(t, v);
            }
            if (t == typeof(ulong))
            {
                return unchecked((ulong)v);
            }
            return Convert.ChangeType(v, t);
        }

        private static float field(KLua lua, int idx, string k, float def)
        {
            pushString(lua, k);
            lua.RawGet(idx);
            float v = lua.Type(-1) == LuaType.Number ? (float)lua.ToNumber(-1) : def;
            lua.Pop(1);
            return v;
        }

        // Tables become LuaTable, vectors/colors, arrays, lists or dictionaries; null if t is none of these.
        private static object fromTable(KLua lua, LuaState st, int idx, Type t, int arg)
        {
            if (t == typeof(object) || t == typeof(LuaTable) || t == typeof(LuaVar))
            {
                return new LuaTable(st, refOf(lua, idx));
            }
            if (t == typeof(Vector2))
            {
                return new Vector2 { x = field(lua, idx, "x", 0), y = field(lua, idx, "y", 0) };
            }
            if (t == typeof(Vector3))
            {
                return new Vector3 { x = field(lua, idx, "x", 0), y = field(lua, idx, "y", 0), z = field(lua, idx, "z", 0) };
            }
            if (t == typeof(Vector4))
            {
                return new Vector4 { x = field(lua, idx, "x", 0), y = field(lua, idx, "y", 0), z = field(lua, idx, "z", 0), w = field(lua, idx, "w", 0) };
            }
            if (t == typeof(Quaternion))
            {
                return new Quaternion { x = field(lua, idx, "x", 0), y = field(lua, idx, "y", 0), z = field(lua, idx, "z", 0), w = field(lua, idx, "w", 0) };
            }
            if (t == typeof(Color))
            {
                return new Color { r = field(lua, idx, "r", 0), g = field(lua, idx, "g", 0), b = field(lua, idx, "b", 0), a = field(lua, idx, "a", 1) };
            }
            if (t == typeof(Rect))
            {
                return new Rect(field(lua, idx, "x", 0), field(lua, idx, "y", 0), field(lua, idx, "width", 0), field(lua, idx, "height", 0));
            }
            int n = lua.RawLen(idx);
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                Array a = Array.CreateInstance(et, n);
                for (int i = 0; i < n; i++)
                {
                    lua.RawGetInteger(idx, i + 1);
                    a.SetValue(toObject(lua, st, -1, et, arg), i);
                    lua.Pop(1);
                }
                return a;
            }
            if (typeof(IList).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                Type et = t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                IList list = (IList)Activator.CreateInstance(t);
                for (int i = 1; i <= n; i++)
                {
                    lua.RawGetInteger(idx, i);
                    list.Add(toObject(lua, st, -1, et, arg));
                    lua.Pop(1);
                }
                return list;
            }
            if (typeof(IDictionary).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                Type[] ga = t.IsGenericType ? t.GetGenericArguments() : new Type[] { typeof(object), typeof(object) };
                IDictionary dict = (IDictionary)Activator.CreateInstance(t);
                lua.PushNil();
                while (lua.Next(idx))
                {
                    lua.PushCopy(-2);
                    object k = toObject(lua, st, -1, ga[0], arg);
                    dict[k] = toObject(lua, st, -2, ga[1], arg);
                    lua.Pop(2);
                }
                return dict;
            }
            return null;
        }

        // One delegate per Lua function and delegate type, so "-=" removes what "+=" added.
        private static Delegate delegateFor(KLua lua, LuaState st, int idx, Type t)
        {
            (IntPtr, Type) key = (lua.ToPointer(idx), t);
            WeakReference<Delegate> w;
            Delegate d;
            if (st.m_delegates.TryGetValue(key, out w) && w.TryGetTarget(out d))
            {
                return d;
            }
            if (st.m_delegates.Count >= st.m_delegateSweep)
            {
                List<(IntPtr, Type)> dead = new List<(IntPtr, Type)>();
                foreach (KeyValuePair<(IntPtr, Type), WeakReference<Delegate>> kv in st.m_delegates)
                {
                    if (!kv.Value.TryGetTarget(out d))
                    {
                        dead.Add(kv.Key);
                    }
                }
                foreach ((IntPtr, Type) k in dead)
                {
                    st.m_delegates.Remove(k);
                }
                st.m_delegateSweep = st.m_delegates.Count * 2 + 64;
            }
            d = makeDelegate(t, new LuaFunction(st, refOf(lua, idx)));
            st.m_delegates[key] = new WeakReference<Delegate>(d);
            return d;
        }

        private static readonly MethodInfo s_invoke = typeof(LuaFunction).GetMethod("invoke", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo s_unbox = typeof(LuaObject).GetMethod("unboxOrDefault", BindingFlags.Static | BindingFlags.NonPublic);

        private static T unboxOrDefault<T>(object o)
        {
            return o == null ? default(T) : (T)o;
        }

        // delegate (a, b, ...) => (R)fn.invoke(typeof(R), new object[] { a, b, ... })
        private static Delegate makeDelegate(Type t, LuaFunction fn)
        {
            MethodInfo inv = t.GetMethod("Invoke");
            ParameterInfo[] ps = inv.GetParameters();
            ParameterExpression[] pe = new ParameterExpression[ps.Length];
            Expression[] boxed = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                pe[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                boxed[i] = Expression.Convert(pe[i], typeof(object));
            }
            Expression call = Expression.Call(Expression.Constant(fn), s_invoke, Expression.Constant(inv.ReturnType, typeof(Type)),
                Expression.NewArrayInit(typeof(object), boxed));
            if (inv.ReturnType != typeof(void))
            {
                call = Expression.Call(s_unbox.MakeGenericMethod(inv.ReturnType), call);
            }
            return Expression.Lambda(t, call, pe).Compile();
        }

        #endregion
    }
}
