// Stand-in for Unity's UnityEngine.Object: names, the destroyed check, copying and destroying.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> loaded = new List<Object>();
        internal static readonly List<KeyValuePair<Object, float>> dueDestroys = new List<KeyValuePair<Object, float>>();

        public virtual string name { get; set; }
        internal bool destroyed;

        public Object()
        {
            loaded.Add(this);
        }

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Gives the name alone, unlike Unity, whose ToString adds the type in parentheses.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        // Unity destroys at the end of the frame, after the delay has passed.
        public static void Destroy(Object obj, float t)
        {
            if (obj)
                dueDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
            loaded.Remove(this);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return loaded.OfType<T>().Where(o => !(o is Component) || (o as Component).gameObject.Live).ToArray();
        }

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, null);
        }

        // Copies the hierarchy; a public field that points inside it points at the copy.
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                    CopyFields(pair.Key, pair.Value, map);
            }
            copy.transform.parent = parent;
            copy.Activate();
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name, false);
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.activeSelf = original.activeSelf;
            Transform from = original.transform, to = copy.transform;
            to.localPosition = from.localPosition;
            to.localEulerAngles = from.localEulerAngles;
            to.localScale = from.localScale;
            map[original] = copy;
            map[from] = to;
            foreach (Component c in original.components.Skip(1))
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in from)
                CopyTree(child.gameObject, map).transform.parent = to;
            return copy;
        }

        /// <summary>
        /// Copies public fields only, and a field holding a list or other class that is neither an
        /// Object, an array nor a string keeps the new component's own value; Unity also copies
        /// private fields marked SerializeField and serializable lists and classes.
        /// </summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = f.GetValue(from);
                if (value is Object)
                    f.SetValue(to, Map((Object)value, map));
                else if (value is Array)
                {
                    Array array = (Array)((Array)value).Clone();
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) is Object)
                            array.SetValue(Map((Object)array.GetValue(i), map), i);
                    f.SetValue(to, array);
                }
                else if (value == null || value is string || f.FieldType.IsValueType)
                    f.SetValue(to, value);
            }
        }

        static Object Map(Object o, Dictionary<Object, Object> map)
        {
            Object copy;
            return map.TryGetValue(o, out copy) ? copy : o;
        }
    }
}
