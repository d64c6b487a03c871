// Stand-in for UnityEngine.Object (engine not available here): names, ids, destruction that
// makes the object compare equal to null, Instantiate as a deep copy, DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int s_nextId = 1;
        private readonly int m_id = s_nextId++;
        private string m_name = string.Empty;
        internal bool m_destroyed;

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override int GetHashCode()
        {
            return m_id;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other) || (other == null && m_destroyed);
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            // Two different destroyed objects compare equal here, while Unity, once neither
            // reference is null, compares their instance ids, so they stay unequal.
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            FrameDriver.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                FrameDriver.DestroyNow(obj);
            }
        }

        // Assets and plain objects just stop being alive; GameObject and Component override.
        internal virtual void OnDestroyInternal()
        {
            m_destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                // Unity accepts only root objects and warns on a child without keeping it; here a
                // child makes its whole root survive.
                go.transform.root.gameObject.m_dontDestroy = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)CloneObject(original, null, false, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)CloneObject(original, null, false, (Transform t) => { t.position = position; t.rotation = rotation; });
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)CloneObject(original, parent, false, null);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)CloneObject(original, parent, worldPositionStays, null);
        }

        public static Object Instantiate(Object original)
        {
            return CloneObject(original, null, false, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return CloneObject(original, null, false, (Transform t) => { t.position = position; t.rotation = rotation; });
        }

        private static Object CloneObject(Object original, Transform parent, bool worldStays, Action<Transform> place)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null)
            {
                srcGo = srcComp.gameObject;
            }
            if (srcGo == null)
            {
                // MemberwiseClone shares every reference the original holds, such as lists or
                // arrays in its fields, whereas Unity's Instantiate copies the serialized data, so
                // the clone owns its own.
                Object copy = (Object)original.MemberwiseClone();
                copy.ResetIdentity();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = GameObjectCloner.CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            if (parent != null)
            {
                clone.transform.SetParent(parent, worldStays);
            }
            if (place != null)
            {
                place(clone.transform);
            }
            GameObjectCloner.CopyFields(map);
            clone.EnterScene();
            return srcComp != null ? map[srcComp] : clone;
        }

        private void ResetIdentity()
        {
            FieldInfo f = typeof(Object).GetField("m_id", BindingFlags.Instance | BindingFlags.NonPublic);
            f.SetValue(this, s_nextId++);
            m_destroyed = false;
        }
    }

    // Copies a GameObject tree the way Unity serializes it: new components whose serialized
    // fields (public or [SerializeField]) are copied, references inside the tree remapped.
    internal static class GameObjectCloner
    {
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, true);
            go.layer = src.layer;
            go.tag = src.tag;
            go.m_activeSelf = src.m_activeSelf;
            map[src] = go;
            Transform st = src.transform, dt = go.transform;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            map[st] = dt;
            foreach (Component c in src.m_components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component nc = go.CreateComponent(c.GetType());
                if (c is Behaviour)
                {
                    ((Behaviour)nc).m_enabled = ((Behaviour)c).m_enabled;
                }
                map[c] = nc;
            }
            for (int i = 0; i < st.childCount; i++)
            {
                GameObject child = CloneTree(st.GetChild(i).gameObject, map);
                child.transform.SetParentRaw(dt);
            }
            return go;
        }

        internal static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                if (kv.Key is Component && !(kv.Key is Transform))
                {
                    CopySerialized(kv.Key, kv.Value, kv.Key.GetType(), map);
                }
            }
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (Type cur = t; cur != null && cur != typeof(MonoBehaviour) && cur != typeof(Behaviour)
                && cur != typeof(Component) && cur != typeof(Object) && cur != typeof(object); cur = cur.BaseType)
            {
                foreach (FieldInfo f in cur.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized)
                    {
                        continue;
                    }
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                    {
                        yield return f;
                    }
                }
            }
        }

        private static void CopySerialized(object src, object dst, Type t, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(t))
            {
                object v = f.GetValue(src);
                if (TryCopyValue(v, f.FieldType, map, out object nv))
                {
                    f.SetValue(dst, nv);
                }
            }
        }

        private static bool TryCopyValue(object v, Type type, Dictionary<Object, Object> map, out object result)
        {
            result = v;
            // A null array, List or serializable class field stays null in the copy; Unity's
            // serializer never keeps such fields null and gives an empty array or list, or a new
            // instance.
            if (v == null)
            {
                return !type.IsValueType;
            }
            if (v is Object)
            {
                Object mapped;
                if (map.TryGetValue((Object)v, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            Type vt = v.GetType();
            if (vt.IsPrimitive || vt.IsEnum || v is string || v is decimal)
            {
                return true;
            }
            if (v is Array)
            {
                Array a = (Array)v;
                Array na = Array.CreateInstance(vt.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e;
                    if (TryCopyValue(a.GetValue(i), vt.GetElementType(), map, out e))
                    {
                        na.SetValue(e, i);
                    }
                }
                result = na;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                Type et = vt.GetGenericArguments()[0];
                foreach (object item in (IList)v)
                {
                    object e;
                    list.Add(TryCopyValue(item, et, map, out e) ? e : null);
                }
                result = list;
                return true;
            }
            // A struct is copied as it is, so an Object reference inside a serializable struct
            // still points into the original tree, while Unity remaps such references to the clone
            // as well.
            if (vt.IsValueType)
            {
                return true;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt)
                && vt.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(vt);
                CopySerialized(v, copy, vt, map);
                result = copy;
                return true;
            }
            return false;
        }
    }
}
