/*
 * A Kotlin two-argument callback that builds a native view model for a Java class, seeded with the
 * SavedStateHandle's entries, each paired with its runtime type.
 */
using System;
using System.Linq;
using AndroidX.Lifecycle;
using Glue.Common;
using Java.Lang;
using Kotlin.Jvm.Functions;
using Object = Java.Lang.Object;

namespace Glue.Droid.ViewModels;

public class GlueViewModelFactoryFunction : Object, IFunction2
{
	public Object Invoke(Object javaClassParam, Object handleParam)
	{
		var javaClass = (Class)javaClassParam;
		var handle = handleParam as SavedStateHandle;

		// Keys containing "android-support-nav" are dropped; without a handle, the dictionary is
		// empty.
		var savedValues =
			handle?.Keys()
				.Where(k => !k.Contains("android-support-nav"))
				.ToDictionary(key => key, key => handle.Get(key)
					.To(p => (parameter: p, type: p?.GetType())))
			??
			new();

		// The Java class's simple name is the key used to look up the native type in the
		// registrar.
		var type = Glue.Instance.Setup.ViewModelRegistrar.GetNativeType(javaClass.SimpleName!)!;
		var nativeViewModel = Glue.Instance.GluedViewModelsCreator.CreateAndGlueNativeViewModel(type, savedValues);
		return (Object)nativeViewModel;
	}
}
