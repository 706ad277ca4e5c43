/*
 * Registers OnStarted for "STARTED", then sends that message with a string payload, which
 * OnStarted logs.
 */
using UnityEngine;
using StarSharp;
using StarSharp.Messages;

public class TestSimpleEventDispatcher : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        MessageDispatcher.AddListener("STARTED", OnStarted, true);
        MessageDispatcher.SendMessage(this, "STARTED", "Whoo Hoo!", 0f);
	}

    private void OnStarted(IMessage rMessage)
    {
        Debug.Log((string)rMessage.Data);
    }
}
