using System;
using AndroidX.Lifecycle;
using Object = Java.Lang.Object;

namespace Glue.Droid.ObservingStrategies;

/// <summary>
/// Forwards LiveData changes to managed code, skipping changes that did not come from the native
/// side.
/// </summary>
public class JavaObserver : Object, IObserver
{
	private readonly Action<object> action;
	public bool UpdatedManually { get; set; }

	private bool initialUpdate = true;

	public JavaObserver(Action<object> action)
	{
		this.action = action;
	}

	/// <summary>
	/// LiveData delivers the current value right away when an observer is added, so the first call
	/// is skipped as a non-change.
	/// </summary>
	public void OnChanged(Object? value)
	{
		if (initialUpdate)
		{
			initialUpdate = false;
			return;
		}

		// A value posted by the managed side is echoed back once. The flag absorbs exactly one
		// such callback.
		if (UpdatedManually)
		{
			UpdatedManually = false;
			return;
		}

		action(value!);
	}
}
