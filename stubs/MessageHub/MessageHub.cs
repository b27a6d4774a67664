// Stands in for Easy.MessageHub (package not served here): an in-process publish/subscribe hub.
namespace Easy.MessageHub;

public interface IMessageHub
{
    void Publish<T>(T message);
    Guid Subscribe<T>(Action<T> action);
    void Unsubscribe(Guid token);
    bool IsSubscribed(Guid token);
}

/// <summary>
/// Delivers each message at once, on the publishing thread, to every subscriber whose message type
/// it is assignable to. A failing handler does not stop the others (it is written to stderr).
/// </summary>
public class MessageHub : IMessageHub
{
    private readonly object gate = new();
    private readonly List<(Guid Token, Type Type, Action<object> Handler)> subscriptions = new();

    public void Publish<T>(T message)
    {
        List<(Guid Token, Type Type, Action<object> Handler)> targets;
        lock (gate) targets = subscriptions.ToList();
        var messageType = message?.GetType() ?? typeof(T);
        foreach (var s in targets.Where(s => s.Type.IsAssignableFrom(messageType)))
        {
            try { s.Handler(message); }
            catch (Exception e) { Console.Error.WriteLine($"MessageHub: handler for {messageType.Name} failed: {e}"); }
        }
    }

    public Guid Subscribe<T>(Action<T> action)
    {
        var token = Guid.NewGuid();
        lock (gate) subscriptions.Add((token, typeof(T), m => action((T)m)));
        return token;
    }

    public void Unsubscribe(Guid token)
    {
        lock (gate) subscriptions.RemoveAll(s => s.Token == token);
    }

    public bool IsSubscribed(Guid token)
    {
        lock (gate) return subscriptions.Any(s => s.Token == token);
    }
}
