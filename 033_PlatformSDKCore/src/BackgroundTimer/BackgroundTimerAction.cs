/*
 * Runs a configured action repeatedly on a fixed period, using a Reactive Extensions timer whose
 * schedulers come from the test shim. Setup stops any running timer, then stores the action and
 * period. Start arms the started flag and, when asked, recreates the timer. Stop disposes the
 * timer and disarms the flag. All changes to this state happen inside one lock, so calls from
 * different threads are serialized.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using PlatformSDK.Core.Utils;

namespace PlatformSDK.Core.BackgroundTimer
{
    public class BackgroundTimerAction : IBackgroundTimerAction
    {
        private readonly object _lockObject;
        private readonly UnitTestingShim _shim;
        private CompositeDisposable _disposeBag;
        private Action _action;
        private TimeSpan _frequency;
        /// <summary>
        /// Gate for StartTimer: a timer is created only while this is true, so Start(false, true)
        /// after Stop or Setup creates nothing.
        /// </summary>
        private bool _started;
        
        public BackgroundTimerAction()
        {
            _lockObject = new object();
            _shim = new UnitTestingShim();
            _started = false;
        }


        public void Setup(Action action, TimeSpan frequency)
        {
            Stop();

            _action = action;
            _frequency = frequency;
        }

        public void Start(bool force, bool reset)
        {
            // If force is true, this started variable will be true regardless of whether or not the timer should be
            // reset. This means that even if reset is false, StartTimer() will continue a previously stopped timer.
            if (force)
            {
                
                lock (_lockObject)
                {
                    _started = true;
                }
            }

            // We don't need to kill the pre-existing clock unless this flag is explicitly called.
            if (reset)
            {
                StartTimer();
            }
        }

        public void Stop()
        {
            lock(_lockObject) 
            {
                // Clear disposes the running subscription but keeps the bag for reuse; StartTimer
                // replaces the bag anyway.
                _disposeBag?.Clear();
                
                _started = false;
            }
        }
        
        private void StartTimer()
        {
            lock (_lockObject)
                {
                    if (_started)
                    {
                        _disposeBag?.Dispose();
                        _disposeBag = new CompositeDisposable();
                        
                        var start = new DateTimeOffset(DateTime.Now);
                        
                        // Ticks are scheduled at absolute times start + i × period. With a 5 s
                        // period the action runs at once, then at 5 s and 10 s, and so on until
                        // the subscription is disposed.
                        _disposeBag.Add(Observable.Generate(0,
                                                            _ => true,
                                                            i => i += 1,
                                                            i => i,
                                                            i => start + TimeSpan.FromSeconds(i * _frequency.TotalSeconds))
                                                .ObserveOn(_shim.ObserveScheduler)
                                                .SubscribeOn(_shim.SubscribeScheduler)
                                                .Subscribe(_ => _action()));
                    }
                }
        }
    }
}
