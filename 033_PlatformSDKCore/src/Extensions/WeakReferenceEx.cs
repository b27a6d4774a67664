/*
 * Wraps a WeakReference so a target that is still alive can be read through a nullable Value.
 */
using System;

namespace PlatformSDK.Core.Extensions;

public class WeakReferenceEx<T> where T : class
{
	readonly WeakReference<T> _weak;

	public WeakReferenceEx(T target)
	{
		_weak = new WeakReference<T>(target);
	}

	/// <summary>
	/// Value becomes null once the target is collected, so read it into a local once before using
	/// it.
	/// </summary>
	public T Value => _weak.TryGetTarget(out var target) ? target : null;
}

public static class WeakReferenceEx
{
	public static WeakReferenceEx<T> Create<T>(T target) where T : class
	{
		return new WeakReferenceEx<T>(target);
	}
}
