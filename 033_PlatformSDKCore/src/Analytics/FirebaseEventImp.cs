/*
 * Turns an arbitrary string into an event id that keeps only letters, digits and underscores,
 * starts with a letter, avoids the reserved prefix and fits the length limit.
 */
using System.Text.RegularExpressions;

namespace PlatformSDK.Core.Analytics
{
    /// <summary>
    /// Transform a RawId into valid FirebaseEventId 
    /// https://firebase.google.com/docs/reference/cpp/namespace/firebase/analytics#LogEvent
    /// </summary>
    public class FirebaseEventImp : FirebaseEvent
    {
        private const string notAlphaNumUnderscore = "[^a-zA-Z0-9_]";
        private const string notStartAlpha = "^[^a-zA-Z]";
        private const string reservedPrefix = "firebase_";
        private const string defaultPrefix = "fb_";
        private const int maxLengthFirebaseEventID = 32;
        
        public string CompliantId(string rawId)
        {
            // The steps run in this order. For example, "9 lives!" loses the space and "!" to give
            // "9lives", gains the default prefix as "fb_9lives", then passes the last two checks
            // unchanged.
            return RightSize(UnReserve(StartAlpha(AlphaNumUnderscore(rawId))));
        }

        private int MaxLength => maxLengthFirebaseEventID;

        private string AlphaNumUnderscore(string raw)
        {
            return new Regex(notAlphaNumUnderscore).Replace(raw, string.Empty);
        }

        private string StartAlpha(string raw)
        {
            return (new Regex(notStartAlpha).Match(raw).Success) ? $"{defaultPrefix}{raw}" : raw;
        }

        private string UnReserve(string raw)
        {
            return (raw.StartsWith(reservedPrefix)) ? raw.Replace(reservedPrefix, defaultPrefix) : raw;
        }

        private string RightSize (string raw)
        {
            // Ids longer than 32 characters are cut to their first 31 characters.
            return (raw.Length > MaxLength) ? raw.Substring (0, MaxLength - 1) : raw;
        }
    }
}
