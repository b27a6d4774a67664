/*
 * APIObjectException subtype for authorization failures; its message defaults to an empty string.
 */
namespace PlatformSDK.Core.Exceptions;

public class AuthorizationException : APIObjectException
{
	public AuthorizationException(string message = "") : base(message)
	{
	}
}
