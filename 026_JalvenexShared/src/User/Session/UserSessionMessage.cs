namespace Jalvenex.Shared.User.Session
{
    /// <summary>
    /// Published on the message hub at each step of the session; Extras carries what goes with the
    /// event (the workgroup id, the available modules) or null.
    /// </summary>
    public class UserSessionMessage
    {
        public UserSessionEvent Event { get; }
        public object Extras { get; }

        public UserSessionMessage(UserSessionEvent @event, object extras = null)
        {
            Event = @event;
            Extras = extras;
        }
    }
}
