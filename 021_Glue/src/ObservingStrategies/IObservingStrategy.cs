/*
 * Watches a value and can push new values into it, and it is disposable. The flags say which of
 * these directions it supports.
 */
using System;

namespace Glue.ObservingStrategies;

public interface IObservingStrategy : IDisposable
{
    bool IsUpdateable { get; }
    bool IsObservable { get; }

    void Update(object newValue);
    void Observe(Action<object> onUpdate);

    Type ActualType { get; }
}
