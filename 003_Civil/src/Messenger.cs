using System;
using System.Collections.Generic;

/// <summary>
/// Game-wide events by name. Listeners are kept per event name and form: a name heard in two forms (the
/// bag's UPDATE_ITEM, plain by the bag and with the item's id by the guide) keeps the second form under
/// "name`form", and a broadcast reaches the listeners of its own form. A broadcast nobody listens to does
/// nothing. Protocol listeners are kept apart, keyed by the message key as a string, and are
/// called by NetService after the message's own handler.
/// </summary>
public static class Messenger
{
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();
	static Dictionary<string, Delegate> protocolTable = new Dictionary<string, Delegate>();

	static string Key(Dictionary<string, Delegate> table, string eventType, Type form)
	{
		Delegate d;
		string other = eventType + "`" + form;
		return table.ContainsKey(other) || table.TryGetValue(eventType, out d) && d.GetType() != form ? other : eventType;
	}

	static void Add(Dictionary<string, Delegate> table, string eventType, Delegate handler)
	{
		Delegate d;
		eventType = Key(table, eventType, handler.GetType());
		table.TryGetValue(eventType, out d);
		table[eventType] = Delegate.Combine(d, handler);
	}

	static void Remove(Dictionary<string, Delegate> table, string eventType, Delegate handler)
	{
		Delegate d;
		eventType = Key(table, eventType, handler.GetType());
		if (!table.TryGetValue(eventType, out d))
			return;
		d = Delegate.Remove(d, handler);
		if (d == null)
			table.Remove(eventType);
		else
			table[eventType] = d;
	}

	static T Get<T>(Dictionary<string, Delegate> table, string eventType) where T : Delegate
	{
		Delegate d;
		table.TryGetValue(Key(table, eventType, typeof(T)), out d);
		return d as T;
	}

	public static void AddListener(string eventType, Callback handler) { Add(eventTable, eventType, handler); }
	public static void AddListener<T>(string eventType, Callback<T> handler) { Add(eventTable, eventType, handler); }
	public static void AddListener<T, U>(string eventType, Action<T, U> handler) { Add(eventTable, eventType, handler); }
	public static void AddListener(string eventType, Callback2 handler) { Add(eventTable, eventType, handler); }
	public static void AddListener(string eventType, Callback1 handler) { Add(eventTable, eventType, handler); }
	public static void AddListener<T, U, V>(string eventType, Action<T, U, V> handler) { Add(eventTable, eventType, handler); }

	public static void RemoveListener(string eventType, Callback handler) { Remove(eventTable, eventType, handler); }
	public static void RemoveListener<T>(string eventType, Callback<T> handler) { Remove(eventTable, eventType, handler); }
	public static void RemoveListener<T, U>(string eventType, Action<T, U> handler) { Remove(eventTable, eventType, handler); }
	public static void RemoveListener(string eventType, Callback2 handler) { Remove(eventTable, eventType, handler); }
	public static void RemoveListener(string eventType, Callback1 handler) { Remove(eventTable, eventType, handler); }
	public static void RemoveListener<T, U, V>(string eventType, Action<T, U, V> handler) { Remove(eventTable, eventType, handler); }

	public static void Broadcast(string eventType)
	{
		Get<Callback>(eventTable, eventType)?.Invoke();
	}

	public static void Broadcast<T>(string eventType, T arg1)
	{
		Get<Callback<T>>(eventTable, eventType)?.Invoke(arg1);
	}

	public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
	{
		Get<Action<T, U>>(eventTable, eventType)?.Invoke(arg1, arg2);
		Get<Callback2>(eventTable, eventType)?.Invoke(arg1, arg2);
	}

	public static void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
	{
		Get<Action<T, U, V>>(eventTable, eventType)?.Invoke(arg1, arg2, arg3);
		Get<Callback1>(eventTable, eventType)?.Invoke(arg1, arg2, arg3);
	}

	public static void AddListenerProtocol(string protocolKey, ProtocolAction handler) { Add(protocolTable, protocolKey, handler); }
	public static void RemoveListenerProtocol(string protocolKey, ProtocolAction handler) { Remove(protocolTable, protocolKey, handler); }

	public static void BroadcastProtocol(string protocolKey, object message)
	{
		Get<ProtocolAction>(protocolTable, protocolKey)?.Invoke(message);
	}
}
