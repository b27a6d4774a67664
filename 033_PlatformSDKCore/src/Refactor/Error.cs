/*
 * Error carrying a reason and an optional message; only Reason is marked as a data-contract
 * member. Recoverable means NetworkConnectivity or None. Unrecoverable covers Serialization,
 * Client, Server and Unauthorized, so NoData and AccessDenied are neither.
 */
using System.Runtime.Serialization;

namespace PlatformSDK.Core.Refactor
{
	[DataContract]
	public class Error
	{
		public enum ErrorReason
		{
			None,
			NoData,
			NetworkConnectivity,
			Server,
            Serialization,
            Client,
			Unauthorized,
			AccessDenied
		}

        [DataMember]
		public ErrorReason Reason { get; }

		public string Message { get; }

		public Error(ErrorReason reason, string message = null)
		{
			Reason = reason;
			Message = message;
		}

		public bool IsRecoverable => ErrorIsRecoverable(Reason);

		public static bool ErrorIsRecoverable(ErrorReason reason) => 
			reason == ErrorReason.NetworkConnectivity || reason == ErrorReason.None;

		public static bool ErrorIsUnrecoverable(ErrorReason reason) => 
			reason == ErrorReason.Serialization || reason == ErrorReason.Client || reason == ErrorReason.Server || reason == ErrorReason.Unauthorized;
    }
}
