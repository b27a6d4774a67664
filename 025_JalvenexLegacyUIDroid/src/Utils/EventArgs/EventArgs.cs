/*
 * Event arguments that carry one read-only value of any type.
 */
namespace Jalvenex.LegacyUI.Droid.Utils.EventArgs
{
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
