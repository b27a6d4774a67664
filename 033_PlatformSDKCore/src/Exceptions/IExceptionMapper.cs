/*
 * Contract that maps a given exception to an Exception result, with the mapping left to
 * implementers.
 */
using System;


namespace PlatformSDK.Core.Exceptions
{
	public interface IExceptionMapper {
		Exception Map(Exception exception);
	}
}
