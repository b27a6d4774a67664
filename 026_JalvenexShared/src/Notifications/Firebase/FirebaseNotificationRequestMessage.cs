/*
 * Immutable title, body and payload of a push message.
 */
using System.Collections.Generic;

namespace Jalvenex.Shared.Notifications.Firebase
{
    public class FirebaseNotificationRequestMessage
    {
        /// <summary>
        /// Copies any IDictionary into a new Dictionary, so later changes to the caller's map don't
        /// reach Payload; a null payload throws ArgumentNullException from that copy.
        /// </summary>
        public FirebaseNotificationRequestMessage(string title, string body, IDictionary<string, string> payload) : this(title, body, new Dictionary<string, string>(payload))
        {
        }

        public FirebaseNotificationRequestMessage(string title, string body, Dictionary<string, string> payload)
        {
            Title = title;
            Body = body;
            Payload = payload;
        }

        public string Title { get; }
        public string Body { get; }
        public Dictionary<string, string> Payload { get; }
    }
}
