// Stand-in for the Unity engine (not rebuilt): GameObject, its components and its place in the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new RectTransform());
            Engine.roots.Add(this);
        }

        public GameObject gameObject => this;

        public Transform transform => (Transform)components[0];

        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            if (value)
            {
                Engine.Wake(this);
            }
            else
            {
                Engine.Sleep(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            Engine.WakeScript(component as MonoBehaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Itself first, then its active children.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found != null)
                {
                    break;
                }
                if (child.gameObject.activeSelf)
                {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Send(script, methodName, value);
            }
        }

        // An active object by name, or by path "A/B/C" from a root.
        public static GameObject Find(string name)
        {
            if (!name.Contains('/'))
            {
                return Engine.Active().FirstOrDefault(o => o.name == name);
            }
            IEnumerable<GameObject> level = Engine.roots;
            GameObject found = null;
            foreach (string part in name.Split('/'))
            {
                found = level.FirstOrDefault(o => o.activeSelf && o.name == part);
                if (found == null)
                {
                    return null;
                }
                level = found.transform.children.Select(t => t.gameObject);
            }
            return found;
        }

        void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.hideFlags = hideFlags;
            if (parent != null)
            {
                copy.transform.parent = parent;
            }
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Skip(1))
            {
                copy.Attach(component.Copy());
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }
}
