/*
 * Adapts the view-conversion extension to IExceptionMapper by passing each exception to
 * ToExceptionForView.
 */
using System;

using Jalvenex.Shared.Extensions;

using PlatformSDK.Core.Exceptions;

namespace Jalvenex.Shared.Utils;

public class ExceptionMapper : IExceptionMapper
{
    public Exception Map(Exception exception)
    {
        return exception.ToExceptionForView();
    }
}
