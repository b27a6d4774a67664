/*
 * A view model factory that also accepts named constructor parameter values.
 */
using System;
using System.Collections.Generic;

namespace Glue.ViewModels.Factories;

public interface IManagedViewModelFactory : IViewModelFactory
{
    public object Create(Type type, Dictionary<string, object> parameters);
}
