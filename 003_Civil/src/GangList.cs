/*
 * Keeps the displayed gang list and redraws it through CustomItemList, with each row filled by
 * GangItem via SetItem. Search replies arrive through SearchGang, while NewGang,
 * OtherGangDissMiss, ApplyGang and CanelApplyGang edit the stored list. All of them end in
 * UpdateGangList, which stores the list, sorts it and redraws it.
 */
using Civil.Data.Scene;
using System.Collections.Generic;
using UnityEngine;

public class GangList : WindowControl
{
	private CustomItemList custList;

	private GameObject gangItemPrefab;

	private GameObject panel;

	/// <summary>
	/// Replaced wholesale by UpdateGangList, so after a search it is the search result list itself.
	/// </summary>
	private List<GangVo> gangList = new List<GangVo>();

	public override void Initialize()
	{
		base.Initialize();
		this.custList = base.transform.FindChild("Panel").GetComponent<CustomItemList>();
		this.gangItemPrefab = base.transform.Find("gangItem").gameObject;
        this.panel = base.transform.Find("Panel").gameObject;
	}

	public void NewGang(object data)
	{
		if (data == null)
			return;
		GangVo vo = data as GangVo;
		if (vo == null)
			return;

        // A gang already present with the same Id is not added again, but the list is still
        // redrawn.
        bool isContain = false;
        if (gangList != null)
        {
            for (int i = 0; i < gangList.Count; i++)
            {
                if (gangList[i].Id == vo.Id)
                {
                    isContain = true;
                    break;
                }
            }

            if (!isContain)
                gangList.Add(vo);
            UpdateGangList(gangList);
        }
	}

    public void OtherGangDissMiss(long gangId)
    {
        if (gangList != null)
        {
            // Removes only the first GangVo with that Id and then stops, so the cached imax is
            // never used after the list shrinks.
            for (int i = 0, imax = gangList.Count; i < imax; i++)
            {
                GangVo data = gangList[i];
                if (data == null)
                    continue;

                if (data.Id == gangId)
                {
                    gangList.RemoveAt(i);
                    break;
                }
            }
            UpdateGangList(gangList);
        }
    }

	/// <summary>
	/// 更新工会的list数据
	/// </summary>
	/// <param name="data"></param>
    public void SearchGang(C2035_GC_GANG_SEARCH data)
    {
        List<GangVo> list = SearchGangVo(data);
        UpdateGangList(list);
    }
    /// <summary>
    /// Converts each non-null entry of the search reply with GangDataManager.parseGangVo, keeping
    /// their order; null entries are dropped.
    /// </summary>
    public List<GangVo> SearchGangVo(C2035_GC_GANG_SEARCH value)
    {
        List<GangVo> list = new List<GangVo>();
        listGang[] glist = value.gangList;
        for (int i = 0, imax = glist.Length; i < imax; i++)
        {
            listGang lg = glist[i];
            if (lg == null)
                continue;

            list.Add(GangDataManager.parseGangVo(lg));
        }
        return list;
    }

	/// <summary>
	/// 玩家申请加入改公会成功后回调
	/// </summary>
	/// <param name="gangId"></param>
	public void ApplyGang(long gangId)
	{
        if (gangList != null)
        {
            for (int i = 0, imax = gangList.Count; i < imax; i++)
            {
                GangVo data = gangList[i];
                if (data == null)
                    continue;

                // There is no break here, so every entry with this Id is marked; the success
                // tooltip is shown even when nothing matched.
                if (data.Id == gangId)
                {
                    data.IsRequest = true;
                }
            }
            UpdateGangList(gangList);
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_0"));
        }
	}

    public void CanelApplyGang(long id)
    {
        if (gangList != null)
        {
            for (int i = 0, imax = gangList.Count; i < imax; i++)
            {
                GangVo data = gangList[i];
                if (data == null)
                    continue;

                if (data.Id == id)
                {
                    data.IsRequest = false;
                }
            }
            UpdateGangList(gangList);
        }
    }


    /// <summary>
    /// The list passed in is sorted in place by CompareApply and then reversed, giving applied
    /// gangs first, then higher Level, then higher Id. A null list is stored and passed on
    /// unsorted.
    /// </summary>
    public void UpdateGangList(List<GangVo> tempList)
    {
        gangList = tempList;
        if (tempList != null)
        {
            tempList.Sort(CompareApply);
            tempList.Reverse();
        }

        List<object> list = CommonUtil.GetList(tempList);
        custList.SetItemData(list, gangItemPrefab, SetItem);
    }

	public static void SetItem(GameObject obj, object data)
	{
		GangItem itemCtrl = obj.GetComponent<GangItem>();
		if (itemCtrl != null)
		{
			itemCtrl.OnSetItemData(data);
		}
	}


    /// <summary>
    /// Ascending order: not-applied before applied, then lower Level, then lower Id. It returns 0
    /// only when state, Level and Id are all equal.
    /// </summary>
    private int CompareApply(GangVo x, GangVo y)
    {
        int num = 0;
        if (x.IsRequest && !y.IsRequest)
        {
            num = 1;
        }
        else if (!x.IsRequest && y.IsRequest)
        {
            num = -1;
        }
        else if (x.Level > y.Level)
        {
            num = 1;
        }
        else if (x.Level < y.Level)
        {
            num = -1;
        }
        else if (x.Id > y.Id)
        {
            num = 1;
        }
        else if (x.Id < y.Id)
        {
            num = -1;
        }
        else
        {
            num = 0;
        }
        return num;
    }
}
