/*
 * Android setup: supplies the Kotlin-function mapper, the LiveData observing factory and a
 * Java-aware converter factory. It also stores the managed view model and its glued members on the
 * native view model, and registers converters for Java integers, booleans, strings and UUIDs.
 */
using Glue.Converters.Factories;
using Glue.Droid.Converters.Factories;
using Glue.GluedMembers;
using Glue.Droid.Helpers;
using Glue.ObservingStrategies.Factories;
using Glue.Droid.ObservingStrategies.Factories;
using Glue.Droid.Converters;
using Java.Lang;
using Java.Util;
using Glue.Setup;
using GlueToolsBinding;
using Glue.Registrar;
using System;

namespace Glue.Droid.Setup;

public abstract class GlueSetupBase : GlueSetupSharedBase
{
	public override IFunctionMapper NativeFunctionMapper { get; } = new DroidFunctionMapper();

	public override INativeObservingStrategyFactory NativeObservingStrategyFactory { get; } = new NativeObservingStrategyFactory();

	/// <summary>
	/// This property is expression-bodied, so each read builds a new factory, unlike the two
	/// properties above, which are created once.
	/// </summary>
	public override IConverterFactory ConverterFactory => new JavaConvertersFactory(TypesRegistrar, NativeFunctionMapper, ManagedFunctionMapper);

	public override void StoreSharedViewModel(object nativeViewModel, object sharedViewModel, IDisposable[] gluedMembers)
	{
		// Throws InvalidCastException unless the native view model implements IGlueViewModel.
		var nativeGlueViewModel = (IGlueViewModel)nativeViewModel;
		nativeGlueViewModel.ManagedViewModel = sharedViewModel;
		nativeGlueViewModel.GluedMembers = gluedMembers;
	}

	public override void RegisterSystemTypes(SystemTypeRegistrationsBuilder builder)
	{
		builder
			.Register<Integer, int, JavaIntConverter>()
			.Register<Java.Lang.Boolean, bool, JavaBoolConverter>()
			.Register<Java.Lang.String, string, JavaStringConverter>()
			.Register<UUID, Guid, JavaGuidConverter>();
	}
}
