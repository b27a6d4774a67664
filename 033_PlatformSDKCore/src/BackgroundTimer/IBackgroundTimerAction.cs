/*
 * Contract for a timer action: Setup gives it an action and a frequency, and Start and Stop
 * control it.
 */
using System;

namespace PlatformSDK.Core.BackgroundTimer
{
    public interface IBackgroundTimerAction
    {
        void Setup(Action action, TimeSpan frequency);
        void Start(bool force, bool reset);
        void Stop();
    }
}
