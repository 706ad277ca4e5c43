/*
 * In play mode, sends MethodName to the target's GameObject with the sender, ignoring missing
 * receivers.
 */
using UnityEngine;

namespace I2.Loc
{
    [System.Serializable]
	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName = string.Empty;

		public void Execute( Object Sender=null)
		{
			if (Target && Application.isPlaying)
				Target.gameObject.SendMessage( MethodName, Sender, SendMessageOptions.DontRequireReceiver );
		}
	}
}
