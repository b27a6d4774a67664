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

	/// <summary>
	/// Cleared once the observer is registered: a LiveData that holds no value delivers nothing then.
	/// </summary>
	public bool InitialUpdate { get; set; } = true;

	public JavaObserver(Action<object> action)
	{
		this.action = action;
	}

	/// <summary>
	/// LiveData delivers the current value right away when an observer is added, if it holds one,
	/// so that call is skipped as a non-change.
	/// </summary>
	public void OnChanged(Object? value)
	{
		if (InitialUpdate)
		{
			InitialUpdate = false;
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
