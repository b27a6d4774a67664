using System;
using System.Collections.Generic;
using System.Reactive.Subjects;

namespace PlatformSDK.Core
{
    /// <summary>
    /// A value that can be watched: a subscriber gets the current value at once, then every new one.
    /// </summary>
    public class Variable<T> : ISubject<T>
    {
        private readonly BehaviorSubject<T> subject;
        private readonly object gate = new object();

        public Variable(T initialValue)
        {
            subject = new BehaviorSubject<T>(initialValue);
        }

        public T Value
        {
            get => subject.Value;
            set => OnNext(value);
        }

        public void OnNext(T value)
        {
            lock (gate) subject.OnNext(value);
        }

        /// <summary>
        /// Emits only when the value differs from the current one, so watchers are not told twice.
        /// </summary>
        public void OnNextIfChanged(T value)
        {
            lock (gate)
            {
                if (!EqualityComparer<T>.Default.Equals(subject.Value, value))
                    subject.OnNext(value);
            }
        }

        public void OnError(Exception error) => subject.OnError(error);

        public void OnCompleted() => subject.OnCompleted();

        public IDisposable Subscribe(IObserver<T> observer) => subject.Subscribe(observer);
    }
}
