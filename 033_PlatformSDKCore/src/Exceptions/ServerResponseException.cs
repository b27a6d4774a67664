/*
 * APIObjectException subtype for server response errors; it takes a required message.
 */
namespace PlatformSDK.Core.Exceptions;

public class ServerResponseException : APIObjectException
{
	public ServerResponseException(string message) : base(message)
	{
	}
}
