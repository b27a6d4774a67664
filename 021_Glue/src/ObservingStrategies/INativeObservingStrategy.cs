/*
 * An observing strategy that can also return the native object it currently holds.
 */
namespace Glue.ObservingStrategies;

public interface INativeObservingStrategy : IObservingStrategy
{
    object GetCurrentObject();
}
