/*
 * Holds a device's id, push token and operating system, and turns the OS enum into the platform
 * name string that registration metadata stores.
 */
using System;

namespace Jalvenex.Shared.Models.Common
{
    public class Device
    {
        public string DeviceId { get; set; }
        public string DeviceToken { get; set; }
        public OS Os { get; set; }

        public Device(string deviceId, string deviceToken, OS operatingSystem)
        {
            DeviceId = deviceId;
            DeviceToken = deviceToken;
            Os = operatingSystem;
        }

        public string GetOperatingSystem()
        {
            return TranslateOs(Os);
        }

        /// <summary>
        /// Maps IOS to "iOS" and ANDROID to "Android"; any other value, such as (OS)5 cast from an
        /// integer, throws NotImplementedException, and so does GetOperatingSystem.
        /// </summary>
        public static string TranslateOs(OS os)
        {
            switch (os)
            {
                case OS.IOS:
                    return "iOS";
                case OS.ANDROID:
                    return "Android";
                default:
                    throw new NotImplementedException("The type " +
                        os + " has not been implemented in NotificationRegistrationMetadata.TranslateOs()");
            }
        }

        public enum OS
        {
            IOS,
            ANDROID
        }
       
    }
}
