/*
 * Dialog listing the Rune exchange entries for one tower level, together with the player's Rune
 * and Energy totals. Initialize finds the widgets, hides the Item template and registers four
 * protocol listeners that Dispose removes. SetTowerLevel binds the level and refreshes. UpdateData
 * reads the cached exchange info from GlobalData.TowerDataMng, and UpdateBuff grows or trims a
 * pool of TowerBuffItem rows cloned from the template. Replies refresh the totals, rebind the
 * rows, mark a successful exchange on the matching row, or close the dialog after a level-up.
 */
using System;
using System.Collections.Generic;
using Obnotro.GameConfig;
using UnityEngine;

/// <summary>
/// 塔--buff界面
/// </summary>
public class TowerBuffPanel : JallavanDialogBase
{
    /// <summary>
    /// 子物体Item预设
    /// </summary>
    private GameObject itemPrefab;

    private UIScrollView scrollView;

    private UIGrid grid;

    private UILabel labelTitel;

    /// <summary>
    /// 符石数量
    /// </summary>
    private UILabel labelFuShi;


    /// <summary>
    /// 能量数量
    /// </summary>
    private UILabel labelNengLiang;

    private UILabel labelNext ;

    private UIButton buttonNext;

    /// <summary>
    /// 塔层数
    /// </summary>
    private int towerLevel;

    /// <summary>
    /// 子物体Item列表
    /// </summary>
    private List<TowerBuffItem> buffItemList = new List<TowerBuffItem>();

    protected override void Initialize()
    {
        base.Initialize();

        itemPrefab= Find("Item") as GameObject;
        scrollView = Find("ScrollView") as UIScrollView;
        grid = Find("Grid") as UIGrid;
        labelTitel = Find("Label_Titel") as UILabel;
        labelFuShi = Find("Label_FuShi") as UILabel;
        labelNengLiang = Find("Label_NengLiang") as UILabel;
        labelNext = Find("Label_Next") as UILabel;
        buttonNext = Find("Button_Next") as UIButton;

        // The template stays inactive in the hierarchy; CreateTowerBuffItem activates each clone
        // it makes.
        itemPrefab.SetActive(false);
        labelTitel.text = LS.Str("tower_fushiduihuan");
        labelNext.text = LS.Str("tower_xiayiceng");

        UIEventListener.Get(buttonNext.gameObject).onClick = OnNextClick;


        Messenger.AddListenerProtocol(20801006.ToString(), GC_TOWER_EXCHANGE_INFO);
        Messenger.AddListenerProtocol(20801018.ToString(), GC_TOWER_LEVELUP);
        Messenger.AddListenerProtocol(20801020.ToString(), GC_TOWER_RESOURCE_INFO);
        Messenger.AddListenerProtocol(20801008.ToString(), GC_TOWER_EXCHANGE_RESULT);

        // Runs with whatever towerLevel holds at this point, which is 0 for a new instance.
        // SetTowerLevel refreshes again with the bound level.
        UpdateData();

    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(20801006.ToString(), GC_TOWER_EXCHANGE_INFO);
        Messenger.RemoveListenerProtocol(20801018.ToString(), GC_TOWER_LEVELUP);
        Messenger.RemoveListenerProtocol(20801020.ToString(), GC_TOWER_RESOURCE_INFO);
        Messenger.RemoveListenerProtocol(20801008.ToString(), GC_TOWER_EXCHANGE_RESULT);
    }

    private void UpdateData()
    {
        labelFuShi.text = GlobalData.TowerDataMng.Rune.ToString();
        labelNengLiang.text = GlobalData.TowerDataMng.Energy.ToString();

        C2080_GC_TOWER_EXCHANGE_INFO data = GlobalData.TowerDataMng.GetExchangeInfo(towerLevel);
        // With no exchange info for this level, the existing rows are left as they are.
        if (data != null)
        {
            UpdateBuff(data);
        }
    }

    /// <summary>
    /// Rows are reused by index. Missing rows are created and each of the first len rows is
    /// rebound. Surplus rows are removed walking backwards, so RemoveAt never shifts an entry not
    /// yet visited. Example: 5 rows and 3 entries rebinds rows 0 to 2, then removes row 4 and then
    /// row 3.
    /// </summary>
    private void UpdateBuff(C2080_GC_TOWER_EXCHANGE_INFO data)
    {
        int len = data.exchangeKlasseList.Length;
        for (int i = 0; i < len; i++)
        {
            if (buffItemList.Count <= i)
            {
                buffItemList.Add(CreateTowerBuffItem());
            }
            buffItemList[i].SetData(towerLevel, data.exchangeKlasseList[i]);
        }
        for (int i = buffItemList.Count - 1; i >= len; i--)
        {
            // Detaching before the delayed Destroy takes the row out of the grid at once, so the
            // reposition below does not lay it out.
            buffItemList[i].transform.parent = null;
            UnityEngine.Object.Destroy(buffItemList[i].gameObject, 0.05f);
            buffItemList.RemoveAt(i);
        }
        // Makes the grid lay out its children again after rows were added or removed.
        grid.repositionNow = true;
    }

    /// <summary>
    /// 创建子物体Item
    /// </summary>
    /// <returns></returns>
    private TowerBuffItem CreateTowerBuffItem()
    {
        GameObject itemGameObject = NGUITools.AddChild(grid.gameObject, itemPrefab);
        itemGameObject.SetActive(true);
        TowerBuffItem item = NGUITools.AddMissingComponent<TowerBuffItem>(itemGameObject);
        item.Initialize();
        return item;
    }

    private void OnNextClick(GameObject go)
    {
        // At the top level the dialog closes. Otherwise, with entries still left, a confirm alert
        // runs SendNext only when the player agrees. With none left, the level-up is sent
        // directly.
        if(towerLevel >= GlobalData.TowerDataMng.MaxLevelNum)
        {
            Close();
            return;
        }
        if(GlobalData.TowerDataMng.GetExchangeCountByLevel(towerLevel) > 0) // 尚有buff未兑换
        {
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("tower_alert_content_buff"), SendNext, null, LS.Str("tower_alert_tip"));
            return;

        }
        SendNext();
    }

    private void SendNext()
    {
        TowerModel.Instance.CG_TOWER_LEVELUP(towerLevel);
    }

    public void SetTowerLevel(int level)
    {
        towerLevel = level;
        labelNext.text = towerLevel >= GlobalData.TowerDataMng.MaxLevelNum ? LS.Str("tower_wangcheng") : LS.Str("tower_xiayiceng");
        UpdateData();
    }

    private void GC_TOWER_EXCHANGE_INFO(object val)
    {
        UpdateData();
    }

    private void GC_TOWER_LEVELUP(object val)
    {
        Close();
    }

    /// <summary>
    /// Only the two totals change here. Rows are not rebound, so their bought state waits for an
    /// exchange-info or exchange-result reply.
    /// </summary>
    private void GC_TOWER_RESOURCE_INFO(object val)
    {
        labelFuShi.text = GlobalData.TowerDataMng.Rune.ToString();
        labelNengLiang.text = GlobalData.TowerDataMng.Energy.ToString();
    }

    private void GC_TOWER_EXCHANGE_RESULT(object val)
    {
        // A payload of another type casts to null and is ignored.
        C2080_GC_TOWER_EXCHANGE_RESULT resultVo = val as C2080_GC_TOWER_EXCHANGE_RESULT;
        if(resultVo != null)
        {
            // On status 0, every row whose TowerLevel equals the current level and whose Klasse
            // equals the reply's klasse plays the success tip and redraws from its own Data. Any
            // other status changes nothing.
            if(resultVo.status == 0)
            {
                int count = buffItemList.Count;
                for (int i = 0; i < count; i++)
                {
                    TowerBuffItem item = buffItemList[i];
                    if(item.TowerLevel == towerLevel && resultVo.klasse == item.Klasse)
                    {
                        item.ShowExchangeSuccess();
                        item.UpdateUI();
                    }
                }
            }
        }
    }
}
