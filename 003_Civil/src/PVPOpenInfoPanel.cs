/*
 * Shows a list of PVP entrances and opens the window for whichever one is clicked. Initialize
 * looks up the widgets and hides the template item, and Show asks PVPOpenInfoController for open
 * info. SetPVPOpenInfoData rebuilds one item per entry and names each one "order_type". The click
 * handler reads the type back from that name, asks the item and then the function-open state
 * whether entry is allowed, and opens the matching window with this panel as its parent.
 */
using System.Collections.Generic;
using Civil.Data;
using UnityEngine;
using VP;

/// <summary>
/// pvp开放等级面板
/// </summary>
public class PVPOpenInfoPanel : JallavanDialogBase
{
    // 标题
    private UILabel labelTitle;
    // 关闭按钮
    private UIButton closeBtn;
    // 预制体
    private GameObject entranceItem;
    // 滚动容器
    private UIScrollView scrollView;
    // 滚动容器重排序
    private UIGrid grid;
    // 入口列表
    private Dictionary<int, PVPEntranceItem> entranceItemDic;

    // pvp活动类型
    public enum PVPType
    {
        /// <summary>
        /// The numeric values 0, 1 and 2 must match pvpType in the data, because the click handler
        /// casts the parsed type straight to this enum.
        /// </summary>
        Qualifying,
        Contest,
        FairPlaying
    }


    protected override void Initialize()
    {
        base.Initialize();

        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Back") as UIButton;
        entranceItem = Find("Item") as GameObject;
        scrollView = Find("ScrollView") as UIScrollView;
        grid = Find("Grid") as UIGrid;

        labelTitle.text = LS.Str("fairplay_11");

        entranceItemDic = new Dictionary<int, PVPEntranceItem>();

        UIEventListener.Get(closeBtn.gameObject).onClick = OnClosePanel;
        // The template stays hidden and is only cloned, so it never shows as an entrance itself.
        entranceItem.SetActive(false);

    }

    protected override void Dispose()
    {
        base.Dispose();
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_First_Window);
        // Opening the panel always sends a new request, so the list is rebuilt on each show rather
        // than reused.
        PVPOpenInfoController.Instance.CG_GET_PVP_OPEN_INFO();
    }


    /// <summary>
    /// 设置pvp开放等级信息
    /// </summary>
    /// <param name="data"></param>
    public void SetPVPOpenInfoData(C2077_GC_GET_PVP_OPEN_INFO data)
    {
        // Items from an earlier call are destroyed first, so calling this again replaces the list
        // instead of appending to it.
        foreach (var pair in entranceItemDic)
        {
            if (pair.Value != null)
            {
                NGUITools.Destroy(pair.Value.gameObject);
            }
        }
        entranceItemDic.Clear();

        for (int i = 0; i < data.pvpList.Length; i++)
        {
            int type = data.pvpList[i].pvpType;
            GameObject go = NGUITools.AddChild(grid.gameObject, entranceItem);
            // The name carries the type after the underscore for the click handler, e.g. order 3
            // and type 1 give "3_1", which parses back to 1, Contest.
            go.name = GetSortOrder(type) + "_" + type;
            go.SetActive(true);
            PVPEntranceItem item = go.AddMissingComponent<PVPEntranceItem>();
            item.SetPVPEntranceItemData(data.pvpList[i]);
            UIEventListener.Get(go).onClick = OnEntranceItemClick;

            // Keyed by type, so each pvpType in the list must be unique, since Add throws on a
            // repeated key.
            entranceItemDic.Add(type, item);
            grid.repositionNow = true;
        }
    }


    /// <summary>
    /// pvp活动入口被点击
    /// </summary>
    /// <param name="go"></param>
    private void OnEntranceItemClick(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        // Takes the part after the first underscore as the type; see the naming in
        // SetPVPOpenInfoData.
        int index = int.Parse(go.name.Split('_')[1]);
        // A type with no item skips the item check and still reaches the switch, where an unknown
        // value falls to default and opens nothing.
        if (entranceItemDic.ContainsKey(index))
        {
            if (!entranceItemDic[index].CheckOpenInfo())
            {
                return;
            }
        }
        switch ((PVPType)index)
        {
            case PVPType.Qualifying:
                if (!IsFunctionOpen(EFunctions.Qualifying))
                {
                    return;
                }

                GlobalData.QualifyingMng.isMusic = true;
                WindowStack.Instance.OpenWindow(WindowResId.QualifyingPanel, this);
                break;
            case PVPType.FairPlaying:
                if (!IsFunctionOpen(EFunctions.FairPlay))
                {
                    return;
                }
                WindowStack.Instance.OpenWindow(WindowResId.FairPlayingPanel, this);
                break;
            case PVPType.Contest:
                if (!IsFunctionOpen(EFunctions.ContestHall))
                {
                    return;
                }
                WindowStack.Instance.OpenWindow(WindowResId.ContestHallPanel, this);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 功能是否开启
    /// </summary>
    /// <param name="efunctions"></param>
    /// <returns></returns>
    bool IsFunctionOpen(EFunctions efunctions)
    {
        // When the function is closed, the player sees the not-open tooltip and no window opens.
        if (!GlobalData.FunctionOpenVO.GetState(efunctions))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(efunctions));
            return false;
        }
        return true;
    }

    /// <summary>
    /// 获取排序顺序
    /// </summary>
    /// <returns></returns>
    private int GetSortOrder(int type)
    {
        // Scans the whole fair_pvp_open table and returns the order of the first row whose pvpType
        // matches; a type with no row gets order 0.
        var dic = (Dictionary<int, object>)DATA.GetItemsByFilename("fair_pvp_open");
        
        foreach (var item in dic)
        {
            Fair_pvp_openData vo = (Fair_pvp_openData)item.Value;
            if (vo.pvpType == type)
            {
                return vo.order;
            }
        }

        return 0;
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    /// <param name="go"></param>
    private void OnClosePanel(GameObject go)
    {
        Close();
    }
}
