/*
 * Derives straight from Exception, not APIObjectException, and carries no message.
 */
using System;

namespace PlatformSDK.Core.Exceptions;

public class AccessDeniedException : Exception
{
	public AccessDeniedException()
	{

	}
}
