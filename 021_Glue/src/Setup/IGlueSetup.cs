/*
 * Gathers the factories, function mappers, observing-strategy factories and type registrars that
 * gluing needs behind one contract. Native and managed view models are created through separate
 * factories, and registrations split into view-model, plain and system registrars, with one
 * read-only registrar for lookups.
 */
using Glue.ViewModels;
using Glue.ViewModels.Factories;
using Glue.GluedMembers.Factories;
using Glue.GluedMembers;
using Glue.ObservingStrategies.Factories;
using Glue.ObservingStrategies;
using Glue.Registrar;
using Glue.Converters.Factories;
using System;

namespace Glue.Setup;

public interface IGlueSetup
{
    void Register();
    /// <summary>
    /// View models and plain types each receive a builder separately, matching the two custom
    /// registrars exposed below.
    /// </summary>
    void RegisterViewModels(TypeRegistrationsBuilder builder);
    void RegisterPlainTypes(TypeRegistrationsBuilder builder);

    /// <summary>
    /// Receives the disposables from glued members together with the pair of view models they
    /// connect.
    /// </summary>
    void StoreSharedViewModel(object nativeViewModel, object sharedViewModel, IDisposable[] gluedMembers);

    IManagedViewModelFactory ManagedViewModelFactory { get; }
    IViewModelFactory NativeViewModelFactory { get; }
    ICustomConstructorTypeFactory CustomConstructorTypeFactory { get; }
    IGluedPropertiesFactory GluedPropertiesFactory { get; }
    IConverterFactory ConverterFactory { get; }
    IFunctionMapper ManagedFunctionMapper { get; }
    IFunctionMapper NativeFunctionMapper { get; }
    IObservingStrategyFactory ManagedObservingStrategyFactory { get; }
    INativeObservingStrategyFactory NativeObservingStrategyFactory { get; }
    ICustomTypeRegistrar ViewModelRegistrar { get; }
    ICustomTypeRegistrar PlainTypeRegistrar { get; }
    ISystemTypeRegistrar SystemTypeRegistrar { get; }
    /// <summary>
    /// A read-only lookup registrar, kept separate from the three registrars that accept
    /// registrations.
    /// </summary>
    IReadonlyTypeRegistrar TypesRegistrar { get; }
}
