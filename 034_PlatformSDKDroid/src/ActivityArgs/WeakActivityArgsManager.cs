/*
 * Keeps only the most recently set argument, wrapped by WeakReferenceEx.Create, and hands it back
 * when its Value matches the requested type.
 */
using PlatformSDK.Core.Extensions;

namespace PlatformSDK.Droid.ActivityArgs
{
	public class WeakActivityArgsManager : IActivityArgsManager
	{
		WeakReferenceEx<object> argumentWeak = WeakReferenceEx.Create<object>(null);

		public void SetArgument<T>(T argument)
		{
			argumentWeak = WeakReferenceEx.Create(argument as object);
		}

		public T GetArgument<T>()
		{
			var arg = argumentWeak.Value;
			if (arg is T typedArg)
			{
				return typedArg;
			}
			// Covers a null Value and a Value of another type.
			return default(T);
		}
	}

}
