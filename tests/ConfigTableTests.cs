using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Puts the config tables back as the test found them: the rows that it cleared, replaced or added go back in the
/// tables read before it, and a table first read during it gets its shipped rows again. Each table keeps its
/// dictionary, which the program may hold. GlobalData's managers go back too (GlobalDataSnapshot), so none holds
/// what the test's own server sent about the test's own rows.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class RestoresTablesAttribute : Xunit.Sdk.BeforeAfterTestAttribute
{
	Dictionary<string, Dictionary<int, object>> found;
	GlobalDataSnapshot managers;

	public override void Before(MethodInfo test)
	{
		managers = new GlobalDataSnapshot();
		found = ConfigTableTests.ReadTables().Where(t => t.Value != null).ToDictionary(t => t.Key, t => new Dictionary<int, object>(t.Value));
	}

	public override void After(MethodInfo test)
	{
		managers.Restore();
		var tables = ConfigTableTests.ReadTables();
		foreach (var name in tables.Keys.ToList())
		{
			Dictionary<int, object> table = tables[name], rows;
			if (table == null)
				continue;
			if (!found.TryGetValue(name, out rows))
			{
				tables.Remove(name);
				rows = (Dictionary<int, object>)DATA.GetItemsByFilename(name);
				tables[name] = table;
			}
			table.Clear();
			foreach (var row in rows)
				table[row.Key] = row.Value;
		}
	}
}

/// <summary>
/// GlobalData as it stands: each static field's value, and the fields of every object of the game's (and every list,
/// dictionary and array) that those reach. Restore writes them all back, so a manager that a test replaced or filled
/// in place holds again what it held, and each object keeps its identity, which the program's models may hold.
/// </summary>
public class GlobalDataSnapshot
{
	readonly List<(FieldInfo, object)> statics = new List<(FieldInfo, object)>();
	readonly Dictionary<object, object[]> objects = new Dictionary<object, object[]>(ReferenceEqualityComparer.Instance);
	static readonly Dictionary<Type, FieldInfo[]> fieldsOf = new Dictionary<Type, FieldInfo[]>();

	public GlobalDataSnapshot()
	{
		foreach (var field in typeof(GlobalData).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (field.IsLiteral)
				continue;
			object value = field.GetValue(null);
			if (!field.IsInitOnly)
				statics.Add((field, value));
			Reach(value);
		}
	}

	public void Restore()
	{
		foreach (var (field, value) in statics)
			field.SetValue(null, value);
		foreach (var held in objects)
		{
			if (held.Key is Array array)
				Array.Copy(held.Value, array, array.Length);
			else
			{
				var fields = Fields(held.Key.GetType());
				for (var i = 0; i < fields.Length; i++)
					fields[i].SetValue(held.Key, held.Value[i]);
			}
		}
	}

	static bool Held(Type type)
	{
		if (type.IsArray)
			return type.GetArrayRank() == 1;
		return type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections"
			|| type.Assembly == typeof(GlobalData).Assembly && !type.IsSubclassOf(typeof(Delegate));
	}

	static FieldInfo[] Fields(Type type)
	{
		FieldInfo[] fields;
		if (!fieldsOf.TryGetValue(type, out fields))
		{
			var all = new List<FieldInfo>();
			for (var t = type; t != null; t = t.BaseType)
				all.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			fieldsOf[type] = fields = all.ToArray();
		}
		return fields;
	}

	void Reach(object value)
	{
		Type type = value?.GetType();
		if (value == null || value is UnityEngine.Object || type.IsPrimitive || type.IsEnum)
			return;
		if (type.IsValueType)
		{
			foreach (var field in Fields(type))
				Reach(field.GetValue(value));
			return;
		}
		if (!Held(type) || objects.ContainsKey(value))
			return;
		object[] values;
		if (value is Array array)
		{
			values = new object[array.Length];
			Array.Copy(array, values, array.Length);
		}
		else
			values = Fields(type).Select(f => f.GetValue(value)).ToArray();
		objects[value] = values;
		foreach (var held in values)
			Reach(held);
	}
}

[Collection("Engine")]
[RestoresTables]
public class ConfigTableTests
{
	public static IEnumerable<object[]> RowTypes()
	{
		return typeof(DataBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(DataBase))).Select(t => new object[] { t.Name });
	}

	static DataBase RoundTrip(DataBase row, DataBase into)
	{
		var wd = new WriteData();
		row.Write(wd);
		var rd = new ReadData();
		rd.SetBuffer(wd.GetData());
		into.Read(rd);
		Assert.False(rd.CanRead());
		return into;
	}

	[Theory]
	[MemberData(nameof(RowTypes))]
	public void EveryTableRowReadsBackWhatItWrote(string typeName)
	{
		var stem = typeName.Substring(0, typeName.Length - "Data".Length);
		var table = char.ToLower(stem[0]) + stem.Substring(1);
		var row = DataBaseFactory.CreateDataBase(table) ?? DataBaseFactory.CreateDataBase(stem);
		Assert.Equal(typeName, row?.GetType().Name);
		var fields = row.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
		for (var i = 0; i < fields.Length; i++)
		{
			fields[i].SetValue(row, fields[i].FieldType == typeof(int) ? i + 1 : "v" + i);
		}
		var back = RoundTrip(row, DataBaseFactory.CreateDataBase(table) ?? DataBaseFactory.CreateDataBase(stem));
		foreach (var f in fields)
		{
			Assert.Equal(f.GetValue(row), f.GetValue(back));
		}
	}

	/// <summary>The tables that DATA has read, by name.</summary>
	public static Dictionary<string, Dictionary<int, object>> ReadTables()
	{
		return (Dictionary<string, Dictionary<int, object>>)typeof(DATA).GetField("tables", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
	}

	/// <summary>Forgets the tables that DATA has read, so that they are read again from the shipped files.</summary>
	public static void ShippedTables()
	{
		ReadTables().Clear();
	}

	// The start loads every shipped table through DATA (each row keyed by its id) with no exception, and the
	// battle guide's guide.xml is there beside them.
	[Fact]
	public void StartLoadsEveryShippedTable()
	{
		ShippedTables();
		var exceptions = new List<string>();
		Application.LogCallback log = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += log;
		try
		{
			GameSession.Run(new string[0], () =>
			{
				foreach (string file in Directory.GetFiles(ResPath.ConfigPath, "*.bytes"))
					Assert.NotEmpty((Dictionary<int, object>)DATA.GetItemsByFilename(Path.GetFileNameWithoutExtension(file)));
			});
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		Assert.Empty(exceptions);
		Assert.NotEmpty(GameTool.LoadXmlFile(Path.Combine(ResPath.ConfigPath, "guide.xml")).Children);
	}

	[Fact]
	public void UnknownTableNameGivesNull()
	{
		Assert.Null(DataBaseFactory.CreateDataBase("no_such_table"));
		Assert.Null(DataBaseFactory.CreateDataBase("Item"));
		Assert.Null(DataBaseFactory.CreateDataBase(null));
	}

	[Fact]
	public void TranslatedTextResolvesOnceAndSetValueKeepsTheKey()
	{
		var calls = 0;
		var game = LSTransfer.lsGet;
		LSTransfer.lsGet = key => { calls++; return "text of " + key; };
		try
		{
			var card = (CardData)RoundTrip(new CardData { __name = "card_name_1", __info = "" }, DataBaseFactory.CreateDataBase("card"));
			Assert.Equal(0, calls);
			Assert.Equal("text of card_name_1", card.name);
			Assert.Equal("text of card_name_1", card.name);
			Assert.Equal(1, calls);
			card.name = "Renamed";
			Assert.Equal("Renamed", card.name);
			Assert.Equal(1, calls);
			Assert.Equal("card_name_1", ((CardData)RoundTrip(card, new CardData())).__name);
		}
		finally
		{
			LSTransfer.lsGet = game;
		}
	}
}
