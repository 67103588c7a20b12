using System.Collections.Generic;
using System.IO;

/// <summary>
/// Config tables, each read on first use from ResPath.ConfigPath/&lt;table&gt;.bytes: the rows one after
/// another, each as its own Write wrote it. Rows are keyed by their id field.
/// </summary>
public class DATA
{
	private static readonly Dictionary<string, Dictionary<int, object>> tables = new Dictionary<string, Dictionary<int, object>>();

	/// <summary>
	/// The Dictionary&lt;int, object&gt; of a table's rows; empty when its file is absent, null for a name
	/// that names no table.
	/// </summary>
	public static object GetItemsByFilename(string fileName)
	{
		return Load(fileName);
	}

	/// <summary>
	/// The row with that id, or null.
	/// </summary>
	public static object GetItemInFileById(string fileName, int id)
	{
		Dictionary<int, object> rows = Load(fileName);
		object row;
		return rows != null && rows.TryGetValue(id, out row) ? row : null;
	}

	/// <summary>
	/// Whether the table's file has been read.
	/// </summary>
	public static bool IsConfigLoaded(string fileName)
	{
		return Load(fileName) != null && File.Exists(TablePath(fileName));
	}

	private static string TablePath(string fileName)
	{
		return Path.Combine(ResPath.ConfigPath, fileName + ".bytes");
	}

	private static Dictionary<int, object> Load(string fileName)
	{
		Dictionary<int, object> rows = null;
		if (fileName == null || tables.TryGetValue(fileName, out rows))
		{
			return rows;
		}
		if (DataBaseFactory.CreateDataBase(fileName) != null)
		{
			rows = new Dictionary<int, object>();
			string path = TablePath(fileName);
			ReadData rd = new ReadData();
			rd.SetBuffer(File.Exists(path) ? File.ReadAllBytes(path) : null);
			while (rd.CanRead())
			{
				DataBase row = DataBaseFactory.CreateDataBase(fileName);
				row.Read(rd);
				rows[(int)row.GetType().GetField("id").GetValue(row)] = row;
			}
		}
		tables[fileName] = rows;
		return rows;
	}
}

public class ErrorInfo
{
	/// <summary>
	/// The errorCode table's tip for a status; a status missing from the table reads as its number.
	/// </summary>
	public static string GetInfo(int status)
	{
		ErrorCodeData data = DATA.GetItemInFileById("errorCode", status) as ErrorCodeData;
		return data == null ? status.ToString() : data.tip;
	}

	/// <summary>A refused reply (a status other than 0) shows its tip; true when refused.</summary>
	public static bool Refused(int status)
	{
		if (status != 0)
			ApplicationGlobal.tooltip.TooltipErrorMessage(GetInfo(status));
		return status != 0;
	}
}
