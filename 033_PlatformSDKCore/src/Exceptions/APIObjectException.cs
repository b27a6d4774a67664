/*
 * Base exception with a message, from which the API error types here derive.
 */
using System;

namespace PlatformSDK.Core.Exceptions;

public class APIObjectException : Exception
{
	public APIObjectException(string message) : base(message)
	{
	}
}
