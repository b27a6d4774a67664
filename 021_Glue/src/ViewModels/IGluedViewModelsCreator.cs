using System;
using System.Collections.Generic;
using Glue.ObservingStrategies;

namespace Glue.ViewModels;

/// <summary>
/// This is a helper repository that should be initialized with <see cref="Glue.Setup.IGlueSetup"/> class implementation.
/// </summary>
public interface IGluedViewModelsCreator
{
    /// <summary>
    /// Create a platform-specific ViewModel and glue it to the shared ViewModel.
    /// </summary>
    /// <returns>
    /// A platform-specific ViewModel.
    /// </returns>
    TNativeViewModel CreateAndGlueNativeViewModel<TNativeViewModel>();

    /// <summary>
    /// Each parameter is stored by name as a value together with its type, which allows a null
    /// value to still say which type it has.
    /// </summary>
    object CreateAndGlueNativeViewModel(Type nativeViewModelType, Dictionary<string, (object, Type )> parameters);

    /// <summary>
    /// Create a platform-specific ViewModel and glue it to a shared ViewModel.
    /// </summary>
    /// <returns>
    /// A platform-specific ViewModel.
    /// </returns>
    object CreateAndGlueNativeViewModel(object sharedViewModel);
}
