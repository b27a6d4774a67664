/*
 * Called with a cleared view model; it runs Cleanup if the model implements IGlueViewModel and
 * returns null either way.
 */
using AndroidX.Lifecycle;
using GlueToolsBinding;
using Kotlin.Jvm.Functions;
using Object = Java.Lang.Object;

namespace Glue.Droid.ViewModels;

public class GlueViewModelOnClearedCallback : Object, IFunction1
{
	public Object? Invoke(Object? viewModel)
	{
		if (viewModel is not IGlueViewModel viewModelObj)
			return null!;
		
		viewModelObj.Cleanup();
		return null!;
	}
}
