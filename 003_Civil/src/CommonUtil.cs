/*
 * Small static helpers for UI code. They build a GameObject's hierarchy path, copy lists or arrays
 * while dropping null entries, format milliseconds as hours:minutes:seconds, put a localized
 * currency symbol before an amount, and turn a bool into 1 or 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using NUIAnimator;
using DataCenter;

/// <summary>
/// 常用函数工具
/// </summary>
public class CommonUtil
{

    /// <summary>
    /// 返回物体在场景中的层级路径
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string GetHierachyPath(GameObject obj)
    {
        string path = string.Empty;
        if (obj == null)
        {
            return path;
        }
        StringBuilder sb = new StringBuilder();
        sb.Insert(0, obj.name);
        // Each ancestor name plus '/' is inserted at the front, so a Btn under Panel under UI Root
        // builds Btn, then Panel/Btn, then UI Root/Panel/Btn. path is still empty inside the loop,
        // so nothing else is added.
        for (Transform parent = obj.transform.parent; parent != null; parent = parent.parent)
        {
            sb.Insert(0, parent.gameObject.name + "/" + path);
        }
        path = sb.ToString();
        return path;
    }

    /// <summary>
    /// 将数组类型转为List<object>
    /// </summary>
    /// <typeparam name="T">数组内容类型</typeparam>
    /// <param name="list">需要转换的数组</param>
    /// <returns>转换后的List<object>类型</returns>
    public static List<object> GetList<T>(List<T> list) where T : new()
    {
        // Null entries are skipped, and a null list yields an empty list rather than null.
        List<object> tempList = new List<object>();
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }
                tempList.Add(list[i]);
            }
        }
        return tempList;
    }

    public static List<T> GetList<T>(T[] list) where T : new()
    {
        List<T> tempList = new List<T>();
        if (list != null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }
                tempList.Add(list[i]);
            }
        }
        return tempList;
    }

    //时间毫秒转为时分秒00:00:00格式；
    public static string TimeString(long timeMilli)
    {
        // Hours do not wrap at 24. For example, 3,725,000 ms is 3725 s, which gives 1 h, 2 min and
        // 5 s, or "01:02:05"; 100 hours prints "100" because "00" only pads.
        long iSeconds = timeMilli / 1000;
        long iHours = iSeconds / 3600;
        long iMinutes = iSeconds % 3600 / 60;
        long iMiao = (iSeconds % 3600) % 60;
        StringBuilder sb = new StringBuilder();
        sb.Append(iHours.ToString("00"));
        sb.Append(":");
        sb.Append(iMinutes.ToString("00"));
        sb.Append(":");
        sb.Append(iMiao.ToString("00"));
        return sb.ToString();
    }

    /// <summary>
    /// 金额加货币符号
    /// </summary>
    /// <returns></returns>
    public static string MoneyString(string money, int currencyType)
    {
        string moneyDisplay = money;
        float moneyValue = 0;
        // An amount that cannot be parsed leaves moneyValue at 0. "0.##" drops trailing zeros, so
        // "6.00" shows as 6 and "12.50" as 12.5, after the symbol looked up for the currency type.
        float.TryParse(moneyDisplay, out moneyValue);
        moneyDisplay = moneyValue.ToString("0.##");
        return LS.Str("cs_recharge_fuhao_" + currencyType) + moneyDisplay;
    }

    /// <summary>
    /// 布尔型转换成字节型
    /// </summary>
    public static byte BoolToByte(bool isTrue)
    {
        if (isTrue)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
