/*
 * Reads entries of the common table by id, either as text or as an integer.
 */
using System.Collections.Generic;


[CustomLuaClass]
public class CommonValue : IDispose
{
    private Dictionary<int, string> dic = new Dictionary<int, string>();
    public override void Initialize()
    {
       
    }
    public string GetValue(int id)
    {
        var mo = DATA.GetItemInFileById("common", id);
        return mo == null? string.Empty:((CommonData)mo).val;
    }
    /// <summary>
    /// Any parse failure, including an id with no row, yields 0 instead of an exception.
    /// </summary>
    public int GetInt(int id)
    {
        try
        {
            string val = GetValue(id);
            return int.Parse(val);
        }
        catch
        {
            return 0;
        }
    }
    public override void Dispose(bool gc = false)
    {
    }
}
