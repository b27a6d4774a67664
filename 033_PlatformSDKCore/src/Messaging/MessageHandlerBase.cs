/*
 * Base class that subscribes a typed handler to an Easy.MessageHub hub and keeps the token so the
 * handler can later be removed.
 */
using System;
using Easy.MessageHub;

namespace PlatformSDK.Core.Messaging;

public abstract class MessageHandlerBase<T> : MessageHandler
{
	/// <summary>
	/// Holds only the token from the latest Register call.
	/// </summary>
	private Guid token;

	public virtual void Register(IMessageHub messageHub)
	{
		token = messageHub.Subscribe<T>(HandleImp);
	}

	public virtual void Unregister(IMessageHub messageHub)
	{
		// Unsubscribes only while the hub still reports the token as subscribed.
		if (messageHub.IsSubscribed(token))
		{
			messageHub.Unsubscribe(token);
		}
	}

	protected abstract void HandleImp(T message);
}
