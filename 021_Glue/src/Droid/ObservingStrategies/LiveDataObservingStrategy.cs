/*
 * Reads, writes and watches a view-model property that holds a MutableLiveData. The view model is
 * held weakly and fetched on each access, so the strategy doesn't keep it alive. A write made by
 * Update is flagged on the JavaObserver, or remembered until Observe creates one. The observer
 * then skips that change, and onUpdate fires only for changes made elsewhere.
 */
using AndroidX.Lifecycle;
using Glue.ObservingStrategies;
using System;
using System.Reflection;
using Object = Java.Lang.Object;

namespace Glue.Droid.ObservingStrategies;

public class LiveDataObservingStrategy : INativeObservingStrategy
{
	private readonly PropertyInfo property;
	private readonly WeakReference<object> viewModelWeak;
	private JavaObserver? javaObserver;
	private bool initiallyUpdated;

	private object ViewModel
	{
		get
		{
			// Throws once the view model has been collected, so any access after that fails rather
			// than returning null.
			if (!viewModelWeak.TryGetTarget(out var vm))
			{
				throw new ArgumentException($"ViewModel can't be null");
			}

			return vm;
		}
	}


	public bool IsUpdateable { get; }
	public bool IsObservable { get; }
	public Type ActualType { get; }

	public LiveDataObservingStrategy(PropertyInfo property, object viewModel)
	{
		this.property = property;
		viewModelWeak = new WeakReference<object>(viewModel);
		IsObservable = true;
		IsUpdateable = true;
		ActualType = typeof(Object);
	}

	private MutableLiveData? LiveDataValue => (MutableLiveData)property.GetValue(ViewModel)!;

	public object? GetCurrentObject()
	{
		return LiveDataValue.Value;
	}

	public void Update(object newValue)
	{
		LiveDataValue!.PostValue((Object)newValue);
		
		if (javaObserver is not null)
			javaObserver.UpdatedManually = true;
		else
			initiallyUpdated = true;
	}

	public void Observe(Action<object> onUpdate)
	{
		javaObserver = new(onUpdate)
		{
			UpdatedManually = initiallyUpdated
		};
		LiveDataValue!.ObserveForever(javaObserver);
		javaObserver.InitialUpdate = false;
	}

	public void Dispose()
	{
		if (viewModelWeak.TryGetTarget(out var vm))
			((MutableLiveData?)property.GetValue(vm))?.RemoveObserver(javaObserver);
		javaObserver?.Dispose();
		javaObserver = null;
	}
}
