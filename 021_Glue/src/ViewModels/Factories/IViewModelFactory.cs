using System;

namespace Glue.ViewModels.Factories;

// a factory that creates instances of ViewModel classes
public interface IViewModelFactory
{
    /// <summary>
    /// Creates the instance without any arguments.
    /// </summary>
    T Create<T>();

    // overload to use in non-generic scenarios
    object Create(Type type);
}
