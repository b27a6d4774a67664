/*
 * APIObjectException subtype whose message is optional and defaults to an empty string.
 */
namespace PlatformSDK.Core.Exceptions;

public class NetworkReachabilityException : APIObjectException
{
	public NetworkReachabilityException(string message = "") : base (message)
	{

	}
}
