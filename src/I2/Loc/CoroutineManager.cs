/*
 * Creates on first access a hidden component named "GoogleTranslation" and returns it. Unlike
 * I2.CoroutineManager, it is not kept across scene loads.
 */
using UnityEngine;

namespace I2.Loc
{
    public class CoroutineManager : MonoBehaviour
    {
        static CoroutineManager mInstance;
        public static CoroutineManager pInstance
        {
			get
			{
	            if (mInstance==null)
	            {
	                var go = new GameObject ("GoogleTranslation");
	                go.hideFlags |= HideFlags.HideAndDontSave;
	                mInstance = go.AddComponent<CoroutineManager>();
	            }
				return mInstance;
			}
        }
    }
}
