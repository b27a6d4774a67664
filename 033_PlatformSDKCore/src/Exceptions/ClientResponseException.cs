/*
 * APIObjectException subtype for client response errors; a message is required.
 */
namespace PlatformSDK.Core.Exceptions;

public class ClientResponseException : APIObjectException
{
	public ClientResponseException(string message) : base(message)
	{
	}
}
