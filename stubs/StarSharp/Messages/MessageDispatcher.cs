// Stand-in for the StarSharp utility library (not available here), written for its callers: a message dispatcher.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StarSharp.Messages
{
    public static class MessageDispatcher
    {
        class Message : IMessage
        {
            public object Sender { get; set; }

            public string Type { get; set; }

            public object Data { get; set; }
        }

        static readonly Dictionary<string, List<MessageHandler>> listeners = new Dictionary<string, List<MessageHandler>>();
        static readonly List<KeyValuePair<string, MessageHandler>> waiting = new List<KeyValuePair<string, MessageHandler>>();
        static int delivering;

        // A listener added while messages are being delivered takes part from the next message on, unless immediate.
        public static void AddListener(string type, MessageHandler handler, bool immediate)
        {
            if (delivering > 0 && !immediate)
            {
                waiting.Add(new KeyValuePair<string, MessageHandler>(type, handler));
                return;
            }
            if (!listeners.ContainsKey(type))
            {
                listeners[type] = new List<MessageHandler>();
            }
            listeners[type].Add(handler);
        }

        // At once for a delay of 0, else after that many seconds.
        public static void SendMessage(object sender, string type, object data, float delay)
        {
            Message message = new Message { Sender = sender, Type = type, Data = data };
            if (delay > 0)
            {
                I2.CoroutineManager.Start(SendLater(message, delay));
            }
            else
            {
                Deliver(message);
            }
        }

        static IEnumerator SendLater(Message message, float delay)
        {
            yield return new WaitForSeconds(delay);
            Deliver(message);
        }

        static void Deliver(Message message)
        {
            List<MessageHandler> handlers;
            if (!listeners.TryGetValue(message.Type, out handlers))
            {
                return;
            }
            delivering++;
            try
            {
                for (int i = 0; i < handlers.Count; i++)
                {
                    handlers[i](message);
                }
            }
            finally
            {
                delivering--;
            }
            if (delivering == 0)
            {
                waiting.ForEach(w => AddListener(w.Key, w.Value, true));
                waiting.Clear();
            }
        }
    }
}
