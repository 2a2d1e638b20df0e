// Stand-in for Unity's GameObject: components, tag, layer and the active state.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        /// <summary>
        /// A public field here, so it can be set without SetActive; in Unity activeSelf is
        /// read-only.
        /// </summary>
        public bool activeSelf = true;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            this.isAsset = isAsset;
            Attach(new Transform());
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // In the scene (not a prefab asset) and active: only such objects get messages.
        internal bool Live
        {
            get { return activeInHierarchy && !transform.root.gameObject.isAsset; }
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = (T)Attach(new T());
            if (Live && c is MonoBehaviour)
                ((MonoBehaviour)(Component)c).Enable();
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool was = Live;
            activeSelf = value;
            if (!was)
                Activate();
            else if (!value)
                foreach (GameObject o in Tree())
                    Coroutine.StopAll(o);
        }

        internal void Activate()
        {
            foreach (GameObject o in Tree().Where(o => o.Live))
                foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
                    m.Enable();
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform)
                foreach (GameObject o in child.gameObject.Tree())
                    yield return o;
        }

        /// <summary>
        /// A name that no component has is skipped silently; Unity's SendMessage logs an error by
        /// default.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList())
                c.Send(methodName, value);
        }

        internal override void DestroyNow()
        {
            foreach (GameObject o in Tree().ToList())
            {
                Coroutine.StopAll(o);
                foreach (Component c in o.components)
                    c.DestroyNow();
                o.destroyed = true;
                loaded.Remove(o);
            }
            transform.parent = null;
        }
    }
}
