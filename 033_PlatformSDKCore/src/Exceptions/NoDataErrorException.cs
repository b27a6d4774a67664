/*
 * APIObjectException subtype for no-data errors; callers must pass a message.
 */
namespace PlatformSDK.Core.Exceptions;


public class NoDataErrorException : APIObjectException
{
	public NoDataErrorException(string message) : base(message)
	{
	}
}
