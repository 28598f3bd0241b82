/*
 * Keeps one multicast delegate per event key, combining and removing subscribers and invoking them
 * by key.
 */
using System;
using System.Collections.Generic;

namespace Eto.Forms
{
	/// <summary>
	/// Keeps a widget's event subscribers per key
	/// </summary>
	public class PropertyStore
	{
		private readonly Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();

		public void AddHandlerEvent(string key, Delegate value)
		{
			events.TryGetValue(key, out var existing);
			// For a new key, existing is null and Combine returns value alone.
			events[key] = Delegate.Combine(existing, value);
		}

		public void RemoveEvent(string key, Delegate value)
		{
			if (events.TryGetValue(key, out var existing))
				events[key] = Delegate.Remove(existing, value);
		}

		public void TriggerEvent<T>(string key, object sender, T e)
		{
			// Removing the last subscriber leaves a null entry, which the null check skips.
			if (events.TryGetValue(key, out var value))
				((EventHandler<T>)value)?.Invoke(sender, e);
		}
	}
}
