/*
 * On Android, this factory observes each native view-model property through a LiveData strategy
 * bound to that property and view model.
 */
using System.Reflection;
using Glue.ObservingStrategies;
using Glue.ObservingStrategies.Factories;

namespace Glue.Droid.ObservingStrategies.Factories;

public class NativeObservingStrategyFactory : INativeObservingStrategyFactory
{
	public INativeObservingStrategy Create(PropertyInfo nativeProperty, object nativeViewModel)
	{
		return new LiveDataObservingStrategy(nativeProperty, nativeViewModel);
	}
}
