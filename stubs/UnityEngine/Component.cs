// Stand-in for Unity's Component, with messages sent by name as the engine does.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// Read-only here; in Unity, setting a component's name renames its GameObject.
        /// </summary>
        public override string name
        {
            get { return gameObject.name; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Read-only here, though Unity's Component.tag can also be set.
        /// </summary>
        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Calls a method by name, private ones too, as Unity's messages do.
        internal void Send(string method, params object[] args)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly,
                    null, Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType()), null);
                if (m == null && args.Length > 0)
                    m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null && m.GetParameters().Length == args.Length)
                {
                    m.Invoke(this, args);
                    return;
                }
            }
        }
    }
}
