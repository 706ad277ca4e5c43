// Stand-in for the Unity engine (not rebuilt): the base of every engine object.
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        internal bool unloaded;

        public virtual string name { get; set; }

        public HideFlags hideFlags { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.unloaded;

        // A deep copy of the GameObject at the scene root; given a component, the copy's component.
        public static Object Instantiate(Object original)
        {
            if (original is Component component)
            {
                GameObject owner = (GameObject)Instantiate(component.gameObject);
                return owner.components[component.gameObject.components.IndexOf(component)];
            }
            GameObject source = (GameObject)original;
            GameObject copy = source.Copy(null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            Engine.Wake(copy);
            return copy;
        }

        // The first T in the loaded scenes, on inactive objects too when includeInactive.
        public static T FindObjectOfType<T>(bool includeInactive) where T : Component =>
            Engine.Active(includeInactive).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }
}
