/*
 * Exposes ChaosMonkey through IMockErrorProvider; any preset other than None requests a simulated
 * exception.
 */
using System;
using PlatformSDK.Core.Debug;

namespace Jalvenex.Shared.Debug
{
    public class MockErrorProvider : IMockErrorProvider
    {
        public Exception GetException() => ChaosMonkey.Exception;

        public bool NeedSimulateException() => ChaosMonkey.DebugPreset != ChaosMonkey.Preset.None;
    }
}
