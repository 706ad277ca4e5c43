// Stand-in for the StarSharp utility library (not available here), written for its callers: a pool of GameObjects.
using UnityEngine;

namespace StarSharp
{
    public class GameObjectCache
    {
        // Idle objects wait here, deactivated.
        readonly GameObject root;

        public GameObjectCache(string name, bool dontDestroyOnLoad)
        {
            root = new GameObject(name);
            if (dontDestroyOnLoad)
            {
                Object.DontDestroyOnLoad(root);
            }
        }

        public void Add(GameObject gameObject)
        {
            gameObject.SetActive(false);
            gameObject.transform.parent = root.transform;
        }

        // One idle object, out of the pool and active, or null when none is idle.
        public GameObject Fetch()
        {
            if (root.transform.childCount == 0)
            {
                return null;
            }
            GameObject gameObject = root.transform.GetChild(0).gameObject;
            gameObject.transform.parent = null;
            gameObject.SetActive(true);
            return gameObject;
        }
    }
}
