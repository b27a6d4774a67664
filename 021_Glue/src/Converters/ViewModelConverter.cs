/*
 * Turns a managed view model into a newly created, glued native one via the global Glue instance;
 * the reverse direction throws.
 */
using System;

namespace Glue.Converters;

public class ViewModelConverter : IConverter
{
	public object? ConvertManagedToNative(object managedObject)
	{
		return Glue.Instance.GluedViewModelsCreator.CreateAndGlueNativeViewModel(managedObject);
	}

	public object ConvertNativeToManaged(object nativeObject)
	{
		throw new ArgumentException($"Converting Native ViewModel to Managed is not currently supported");
	}
}
