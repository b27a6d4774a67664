// Stand-in for the Java side of the glue tools Kotlin library (registered with the Android
// stand-in's Java side by JNI class name): `object GlueNative` keeps the view-model factory function
// and the on-cleared callback that 021_Glue registers; its ViewModelProvider.Factory creates view
// models through that function, and GlueViewModel.onCleared hands a cleared view model to the
// callback. CreateViewModel and Clear are what the Android host does with them.
using System.Runtime.CompilerServices;
using AndroidX.Lifecycle;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace GlueToolsBinding.JavaSide;

public static class GlueNativeJavaSide
{
    public const string GlueNativeClass = "com/gluetools/GlueNative";

    /// <summary>The Kotlin object's state.</summary>
    sealed class GlueNativeObject
    {
        public IFunction2? FactoryFunction;
        public IFunction1? OnClearedCallback;
    }

    static readonly GlueNativeObject instance = new();

    [ModuleInitializer]
    internal static void Register() => Java.Interop.JavaSide.Register(GlueNativeClass, Handle);

    static object? Handle(JavaCall call)
    {
        switch (call.Id) {
        case "INSTANCE.Lcom/gluetools/GlueNative;":
            return instance;
        case "registerGlueViewModelFactoryFunction.(Lkotlin/jvm/functions/Function2;)V":
            instance.FactoryFunction = (IFunction2?)call.Arguments[0];
            return null;
        case "setGlueViewModelOnClearedCallback.(Lkotlin/jvm/functions/Function1;)V":
            instance.OnClearedCallback = (IFunction1?)call.Arguments[0];
            return null;
        }
        return null;
    }

    /// <summary>
    /// The library's ViewModelProvider.Factory: creates the view model of the Java class
    /// <paramref name="jniClassName"/> through the registered factory function, handing it the
    /// class and the saved state. Throws when no factory function was registered, as the Kotlin
    /// factory does.
    /// </summary>
    public static Java.Lang.Object CreateViewModel(string jniClassName, SavedStateHandle? savedState = null)
    {
        var factory = instance.FactoryFunction
            ?? throw new InvalidOperationException("GlueNative: no view model factory function registered");
        return factory.Invoke(Java.Lang.Class.ForName(jniClassName), savedState)
            ?? throw new InvalidOperationException($"GlueNative: the factory function made no {jniClassName}");
    }

    /// <summary>
    /// ViewModelStore.clear for a GlueViewModel: its onCleared hands it to the on-cleared callback.
    /// </summary>
    public static void Clear(Java.Lang.Object viewModel) => instance.OnClearedCallback?.Invoke(viewModel);
}
