/*
 * Runs coroutines for code without a MonoBehaviour by starting them on a hidden host object
 * created on first use.
 */
using UnityEngine;
using System.Collections;

namespace I2
{
    public class CoroutineManager : MonoBehaviour
    {
        static CoroutineManager mInstance;

        public static Coroutine Start (IEnumerator coroutine)
        {
            if (mInstance==null)
            {
                var go = new GameObject ("_Coroutiner");
                go.hideFlags |= HideFlags.HideAndDontSave;
                mInstance = go.AddComponent<CoroutineManager>();
                // In play mode the host survives scene loads, so its coroutines keep running.
                if (Application.isPlaying)
                    DontDestroyOnLoad(go);
            }

            return mInstance.StartCoroutine(coroutine);
        }
    }
}
