/*
 * Base for platform setups. Subclasses supply the converter factory, the native observing strategy
 * factory and the storage of glued view models, and they fill the three registrars by overriding
 * the registration hooks. Register calls the hooks in a fixed order: view models, then plain
 * types, then system types. The registrars and default factories are created with the setup, and
 * the factories can be replaced by overriding their virtual properties.
 */
using Glue.Converters.Factories;
using Glue.GluedMembers;
using Glue.GluedMembers.Factories;
using Glue.ObservingStrategies.Factories;
using Glue.Registrar;
using Glue.ViewModels.Factories;

namespace Glue.Setup;

public abstract class GlueSetupSharedBase : IGlueSetup
{
    private IReadonlyTypeRegistrar? typesRegistrar;

    public abstract IConverterFactory ConverterFactory { get; }
    public abstract INativeObservingStrategyFactory NativeObservingStrategyFactory { get; }
    /// <summary>
    /// Receives the native and the managed view model together with the disposables of their glued
    /// members.
    /// </summary>
    public abstract void StoreSharedViewModel(object nativeViewModel, object sharedViewModel, IDisposable[] gluedMembers);

    public ICustomTypeRegistrar ViewModelRegistrar { get; } = new CustomTypeRegistrar<Converters.ViewModelConverter>();
    public ICustomTypeRegistrar PlainTypeRegistrar { get; } = new CustomTypeRegistrar<Converters.PlainTypeConverter>();
    public ISystemTypeRegistrar SystemTypeRegistrar { get; } = new NativeSystemTypeRegistrar();

    /// <summary>
    /// Built on first access and then cached. Lookups try system types first, then plain types,
    /// then view models, so a system mapping wins over a name match.
    /// </summary>
    public IReadonlyTypeRegistrar TypesRegistrar => typesRegistrar ??= new CombinedTypeRegistrar(SystemTypeRegistrar, PlainTypeRegistrar, ViewModelRegistrar);

    public void Register()
    {
        RegisterViewModels(new TypeRegistrationsBuilder(ViewModelRegistrar));
        RegisterPlainTypes(new TypeRegistrationsBuilder(PlainTypeRegistrar));
        RegisterSystemTypes(new SystemTypeRegistrationsBuilder(SystemTypeRegistrar));
    }

    public virtual void RegisterViewModels(TypeRegistrationsBuilder builder)
    {
    }

    public virtual void RegisterPlainTypes(TypeRegistrationsBuilder builder)
    {
    }

    public virtual void RegisterSystemTypes(SystemTypeRegistrationsBuilder builder)
    {
    }

    public virtual IManagedViewModelFactory ManagedViewModelFactory { get; } = new DefaultManagedViewModelFactory();
    public virtual IViewModelFactory NativeViewModelFactory { get; } = new DefaultViewModelFactory();
    public ICustomConstructorTypeFactory CustomConstructorTypeFactory { get; } = new CustomConstructorTypeFactory();
    public virtual IGluedPropertiesFactory GluedPropertiesFactory { get; } = new GluedPropertiesFactory();
    public virtual IFunctionMapper NativeFunctionMapper { get; } = new DefaultFunctionMapper();
    public virtual IFunctionMapper ManagedFunctionMapper { get; } = new DefaultFunctionMapper();
    public virtual IObservingStrategyFactory ManagedObservingStrategyFactory { get; } = new ManagedObservingStrategyFactory();
}
