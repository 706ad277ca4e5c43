// Stand-in for the StarSharp utility library (not available here), written for its callers: a dispatched message.
namespace StarSharp.Messages
{
    public interface IMessage
    {
        object Sender { get; }

        string Type { get; }

        object Data { get; }
    }

    public delegate void MessageHandler(IMessage rMessage);
}
