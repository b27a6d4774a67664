/*
 * Creates a native view model together with its managed counterpart and glues them. The
 * counterpart type comes from the view-model registrar's name mapping, matching properties become
 * glued properties, and matching functions are bridged in both directions. All resulting
 * disposables are handed to the setup's StoreSharedViewModel along with both instances. Factories
 * and registrars are taken from the setup once, in the constructor, while the converter factory,
 * the combined registrar and the member factories are read from it on each call.
 */
using Glue.Helpers;
using Glue.Registrar;
using Glue.Setup;
using Glue.ViewModels.Factories;

namespace Glue.ViewModels;

public class GluedViewModelsCreator : IGluedViewModelsCreator
{
    private readonly IGlueSetup setup;
    private readonly IManagedViewModelFactory managedViewModelFactory;
    private readonly IViewModelFactory nativeViewModelFactory;
    private readonly ICustomTypeRegistrar viewModelRegistrar;
    private readonly ICustomTypeRegistrar plainTypeRegistrar;

    public GluedViewModelsCreator(IGlueSetup setup)
    {
        this.setup = setup;

        managedViewModelFactory = setup.ManagedViewModelFactory;
        nativeViewModelFactory = setup.NativeViewModelFactory;
        viewModelRegistrar = setup.ViewModelRegistrar;
        plainTypeRegistrar = setup.PlainTypeRegistrar;
    }

    public object CreateAndGlueNativeViewModel(Type nativeViewModelType, Dictionary<string, (object, Type)>? parameters)
    {
        //no params or null
        if (parameters == null || !parameters.Any())
        {
            return CreateAndGlueNativeViewModel(nativeViewModelType);
        }
        
        //get managed view model type
        Type sharedViewModelType = viewModelRegistrar.GetManagedType(nativeViewModelType);

        //create managed view model with constructor params
        Dictionary<string, object> managedParams = parameters
            .Select((pair, index) =>
                new KeyValuePair<string, object>(pair.Key, pair.Value.Item1 == null ? null! : setup.ConverterFactory.Create(pair.Value.Item2, setup.TypesRegistrar.GetManagedType(pair.Value.Item2)).ConvertNativeToManaged(pair.Value.Item1)))
            .ToDictionary(p => p.Key, p => p.Value);
        // Each argument arrives as a native value with its native type. A null value stays null;
        // otherwise a converter for the native type and its matching managed type turns it into
        // the managed value, which the constructor factory then matches by name.
        object sharedViewModel = managedViewModelFactory.Create(sharedViewModelType, managedParams);
        
        //create and glue native view model
        object nativeViewModel = nativeViewModelFactory.Create(nativeViewModelType);
        // The native view model is still created parameterless; only the managed side receives the
        // converted arguments.
        SubscribeNative(nativeViewModel, sharedViewModel);

        return nativeViewModel;
    }

    public object CreateAndGlueNativeViewModel(Type nativeViewModelType)
    {
        //create native view model
        object nativeViewModel = nativeViewModelFactory.Create(nativeViewModelType);

        //convert native to shared type
        Type sharedViewModelType = viewModelRegistrar.GetManagedType(nativeViewModelType);
        object sharedViewModel = managedViewModelFactory.Create(sharedViewModelType);

        //glue both
        SubscribeNative(nativeViewModel, sharedViewModel);
        
        return nativeViewModel;
    }

    public TNativeVM CreateAndGlueNativeViewModel<TNativeVM>()
    {
        return (TNativeVM)CreateAndGlueNativeViewModel(typeof(TNativeVM));
    }

    /// <summary>
    /// Wraps an existing managed instance: only the native type is looked up, by the managed type's
    /// name, and created.
    /// </summary>
    public object CreateAndGlueNativeViewModel(object sharedViewModel)
    {
        //create native
        Type nativeViewModelType = viewModelRegistrar.GetNativeType(sharedViewModel.GetType());
        object nativeViewModel = nativeViewModelFactory.Create(nativeViewModelType);

        //glue both
        SubscribeNative(nativeViewModel, sharedViewModel);
        
        return nativeViewModel;
    }

    private void SubscribeNative(object nativeViewModel, object managedViewModel)
    {
        // ToArray forces the lazy Select sequences, so every glued member is created here, before
        // the array is stored; without it, no glue object would exist.
        setup.StoreSharedViewModel(nativeViewModel, managedViewModel, GlueProperties(nativeViewModel, managedViewModel)
            .Concat(GlueNativeFunctionsToManagedMethods(nativeViewModel, managedViewModel))
            .Concat(GlueManagedFunctionsToNativeMethods(nativeViewModel, managedViewModel))
            .ToArray());
    }

    private IEnumerable<IDisposable> GlueProperties(object nativeViewModel, object managedViewModel)
    {
        // Each matching property pair becomes one glued property from the setup's factory, with
        // the native member first.
        return TypeHelper.FindMatchingProperties(nativeViewModel.GetType(), managedViewModel.GetType())
            .Select(p => setup.GluedPropertiesFactory.Create(nativeViewModel, managedViewModel, p.Item1, p.Item2));
    }

    private IEnumerable<IDisposable> GlueNativeFunctionsToManagedMethods(object nativeViewModel, object managedViewModel)
    {
        // Pairs found with the native type as the source become GluedNativeFunctionToManagedMethod
        // objects that use the native function mapper.
        return TypeHelper.FindMatchingMethodsAndFunctionProperties(nativeViewModel.GetType(), managedViewModel.GetType())
            .Select(b => new global::Glue.GluedMembers.GluedNativeFunctionToManagedMethod(
                setup.ConverterFactory,
                setup.NativeFunctionMapper,
                nativeViewModel,
                managedViewModel,
                b.Item1,
                b.Item2));
    }
    
    private IEnumerable<IDisposable> GlueManagedFunctionsToNativeMethods(object nativeViewModel, object managedViewModel)
    {
        // The same search with the arguments swapped makes the managed members the source, mapped
        // with the managed function mapper.
        return TypeHelper.FindMatchingMethodsAndFunctionProperties(managedViewModel.GetType(), nativeViewModel.GetType())
            .Select(b => new global::Glue.GluedMembers.GluedManagedFunctionToNativeMethod(
                setup.ConverterFactory,
                setup.ManagedFunctionMapper,
                managedViewModel,
                nativeViewModel,
                b.Item1,
                b.Item2));
    }
}
