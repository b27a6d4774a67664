/*
 * Contract that reports whether an exception should be simulated and supplies that exception.
 */
using System;

namespace PlatformSDK.Core.Debug
{
    public interface IMockErrorProvider
    {
        bool NeedSimulateException();

        Exception GetException();
    }
}
