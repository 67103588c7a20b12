/*
 * Holds dungeon data from two sources: a static table loaded once into FuBenLocalDic keyed by
 * dungeon id, and the player's counts and cooldowns from the server in FuBenList. Initialize must
 * run before SetFuBenData, because it creates FuBenList and fills the dictionary that the sort
 * reads. SetFuBenData rebuilds FuBenList from the message and orders it by each dungeon's
 * fuBenIndex from the static table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 副本类型管理器(主要管理当前玩家当前副本的类型及进入副本次数限制等信息)
/// </summary>
public class FuBenCollectManager:IDispose
{
	//当前副本列表
	private List<FuBenItem> FuBenList;		
	//本地副本类型数据
	private Dictionary<int,FuBenLocalItem> FuBenLocalDic;

	public FuBenCollectManager (){}
	// manager 自动初始化
	public override void Initialize ()
	{
		// FuBenList is recreated on every Initialize, but the static table is loaded only while
		// the dictionary does not yet exist.
		FuBenList = new List<FuBenItem>();

		if(FuBenLocalDic==null){
		    FuBenLocalDic = new Dictionary<int,FuBenLocalItem>();
		    InitLocalData();
		}
	}

	#region 数据接口方法
	/// <summary>
	/// 得到数据的副本类型列表
	/// </summary>
	public Dictionary<int,FuBenLocalItem> FuBenLocalList{
		get{return FuBenLocalDic;}
	}

    /// <summary>
    /// 网络数据中的副本类型列表
    /// </summary>
    public List<FuBenItem> FuBenDataList{
		get{return FuBenList;}
	}
	#endregion

	/// <summary>
	/// 初始化本地副本类型数据
	/// </summary>
	private void InitLocalData()
	{
        Dictionary<int, System.Object> tempFuben = (Dictionary<int, System.Object>)DATA.GetItemsByFilename("fuben");
        foreach (KeyValuePair<int, System.Object> li in tempFuben)
        {
            FubenData tb = (FubenData)li.Value;
			FuBenLocalItem fuben = new FuBenLocalItem();
			fuben.ParseFuBenXML(tb);
			// Dictionary.Add throws if two table rows share an id.
			FuBenLocalDic.Add(fuben.fuBenId,fuben);
		}
	}

	/// <summary>
	/// 设置副本网络数据
	/// </summary>
	/// <param name="data">Data.</param>
	public void SetFuBenData(C2067_GC_GET_FUBEN_INFO data)
	{
		FuBenList.Clear ();

        for (int i = 0, icout = data.fubenList.Length; i < icout; i++)
        {
            listFuben dData = data.fubenList[i];
			FuBenList.Add(ParseFubenData(dData));
		}
        FuBenDataSort(FuBenList);
	}

	//排序
    private void FuBenDataSort(List<FuBenItem> dataList) {
        // Selection-style sort by ascending fuBenIndex: for each position xi, later items with a
        // smaller index are swapped in, and fuBenId1 follows the swapped-in item so later
        // comparisons use it. Example with indices 3,1,2: xi=0 swaps 3 and 1 giving 1,3,2, then 1
        // is not greater than 2; xi=1 swaps 3 and 2 giving 1,2,3.
        for (int i = dataList.Count, xi = 0; xi < i; xi++) {
            // An id missing from FuBenLocalDic throws KeyNotFoundException; the empty catch ends
            // the inner pass for that position and the loop continues with the next one.
            try
            {
                int fuBenId1 = dataList[xi].fuBenId;
                for (int xj = xi + 1; xj < i; xj++)
                {
                    int fuBenId2 = dataList[xj].fuBenId;
                    if (FuBenLocalDic[fuBenId1].fuBenIndex > FuBenLocalDic[fuBenId2].fuBenIndex)
                    {
                        FuBenItem _temp = dataList[xj];
                        dataList[xj] = dataList[xi];
                        dataList[xi] = _temp;
                        fuBenId1 = fuBenId2;
                    }
                }
            }
            catch { }
        }
    }

	private FuBenItem ParseFubenData(listFuben fubenData)
	{
		return new FuBenItem{
            fuBenId = fubenData.id,
            leftCount = fubenData.leftCount,
            maxCount = fubenData.maxCount,
            cdTime = fubenData.cdTime
		};
	}

    /// <summary>
    /// Only the server list is cleared; the static table stays loaded for the next Initialize.
    /// </summary>
    public override void Dispose(bool gc=false) { FuBenList.Clear(); }
}

public class FuBenItem
{
    /// <summary>
    /// 副本ID（具体副本ID）
    /// </summary>
    public int fuBenId { get; set; }
    
    /// <summary>
    /// 剩余次数
    /// </summary>
    public int leftCount { get; set; }

    /// <summary>
    /// 最大次数
    /// </summary>
    public int maxCount { get; set; }

    /// <summary>
    /// cd时间
    /// </summary>
    public long cdTime { get; set; }

}

public class FuBenLocalItem
{
    /// <summary>
    /// 副本ID（具体副本ID）
    /// </summary>
    public int fuBenId { get; set; }

	/// <summary>
	/// 副本类型
	/// </summary>
	public int fuBenType { get; set; }

    /// <summary>
    /// 副本排序ID
    /// </summary>
    public int fuBenIndex { get; set; }

	/// <summary>
	/// 副本名称
	/// </summary>
	public string fuBenName{ get; set; }

	/// <summary>
	/// 副本描述信息
	/// </summary>
	public string fuBenInfo{ get; set; }

	/// <summary>
	/// 副本图标
	/// </summary>
	public string fuBenIconName{ get; set; }

	/// <summary>
	/// 副本入口ID
	/// </summary>
	public int fuBenFunctionId{ get; set; }

	/// <summary>
	/// 副本重置cd时间（副本的重置时长）
	/// </summary>
	public int fuBenCdTime{ get; set; }

	/// <summary>
	/// 副本的最大可进入次数
	/// </summary>
	public int fuBenMaxCount{ get; set; }

	/// <summary>
	/// 解析副本表xml数据
	/// </summary>
	public void ParseFuBenXML(FubenData data){
        fuBenId = data.id;
        fuBenType = data.type;
        fuBenIndex = data.index;
        fuBenName = data.name;
        fuBenInfo = data.info;
        fuBenIconName = data.icon;
        fuBenFunctionId = data.funtionId;
        fuBenCdTime = data.cdTime;
        // The maximum entry count comes from the table's freeCount field.
        fuBenMaxCount = data.freeCount;
    }
}
