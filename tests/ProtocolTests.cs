/*
 * Round-trips every concrete ProtocolBase message type found by reflection in its assembly. Each
 * message is filled with distinct values, written, read back into a fresh instance and written
 * again, and the two byte arrays must match with nothing left unread. It also checks that
 * ProtocolFactory builds a new object of the right type for each public static CmdKey, and gives
 * null for keys it rejects. Fill and Value share one seed passed by ref, so every member across
 * nested records gets its own value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Net.Package;
using Xunit;

public class ProtocolTests
{
	/// <summary>
	/// Sorted by name so theory cases keep a stable order; xUnit gets names, not types, and Single
	/// then throws if two message types share a name.
	/// </summary>
	static readonly Type[] Messages = typeof(ProtocolBase).Assembly.GetTypes()
		.Where(t => t.IsSubclassOf(typeof(ProtocolBase)) && !t.IsAbstract).OrderBy(t => t.Name).ToArray();

	public static IEnumerable<object[]> MessageTypes => Messages.Select(t => new object[] { t.Name });

	[Theory]
	[MemberData(nameof(MessageTypes))]
	public void MessageReadsBackWhatItWrote(string name)
	{
		var type = Messages.Single(t => t.Name == name);
		// Value increments before use, so the first member gets 2, for example "s2" for a string
		// or 3.5f for a float.
		int seed = 1;
		var sent = Fill(type, ref seed, 0);
		var bytes = WriteOut(sent);
		var rnp = new ReadNetPacket(bytes);
		var got = (ProtocolBase)Activator.CreateInstance(type);
		got.Read(rnp);
		// Read must consume every byte Write produced, and the rewrite then shows each value
		// survived the trip.
		Assert.False(rnp.CanRead());
		Assert.Equal(bytes, WriteOut(got));
	}

	public static IEnumerable<object[]> KeyedTypes => Messages
		.Where(t => t.GetField("CmdKey", BindingFlags.Public | BindingFlags.Static) != null).Select(t => new object[] { t.Name });

	[Theory]
	[MemberData(nameof(KeyedTypes))]
	public void FactoryMakesAFreshMessageForItsKey(string name)
	{
		var type = Messages.Single(t => t.Name == name);
		// The cast unboxes, so it throws unless CmdKey is exactly an int.
		var key = (int)type.GetField("CmdKey").GetValue(null);
		var first = ProtocolFactory.CreateProtocol(key);
		Assert.IsType(type, first);
		// A second call must give a different object, so a shared cached instance would fail.
		Assert.NotSame(first, ProtocolFactory.CreateProtocol(key));
	}

	[Fact]
	public void FactoryGivesNullForAnUnknownKey()
	{
		Assert.Null(ProtocolFactory.CreateProtocol(0));
		Assert.Null(ProtocolFactory.CreateProtocol(20359999));
	}

	static byte[] WriteOut(ProtocolBase msg)
	{
		var wnp = new WriteNetPacket();
		msg.Write(wnp);
		return wnp.GetData();
	}

	// Gives every public settable field and property of a message a distinct value; an array of
	// records gets one filled element.
	static ProtocolBase Fill(Type type, ref int seed, int depth)
	{
		var msg = (ProtocolBase)Activator.CreateInstance(type);
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
		// Fields come first, then writable properties; read-only properties are skipped because
		// SetValue would fail on them.
		foreach (var member in type.GetFields(flags).Cast<MemberInfo>().Concat(type.GetProperties(flags).Where(p => p.CanWrite)))
		{
			var field = member as FieldInfo;
			var memberType = field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
			var value = Value(memberType, ref seed, depth);
			if (field != null)
				field.SetValue(msg, value);
			else
				((PropertyInfo)member).SetValue(msg, value);
		}
		return msg;
	}

	static object Value(Type type, ref int seed, int depth)
	{
		seed++;
		if (type == typeof(string)) return "s" + seed;
		if (type == typeof(float)) return seed + 0.5f;
		if (type.IsArray)
		{
			// Arrays below depth 4 get one element and deeper ones stay empty, which stops a
			// record holding arrays of itself from recursing forever.
			var array = Array.CreateInstance(type.GetElementType(), depth < 4 ? 1 : 0);
			if (array.Length == 1)
				array.SetValue(Fill(type.GetElementType(), ref seed, depth + 1), 0);
			return array;
		}
		if (type.IsSubclassOf(typeof(ProtocolBase))) return Fill(type, ref seed, depth + 1);
		// Remaining numeric and bool types are converted from the seed, so a bool always gets true
		// since the seed is never zero.
		return Convert.ChangeType(seed, type);
	}
}
