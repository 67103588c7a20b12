/*
 * Shows one online-time reward row: its required time, the reward items from its output table
 * entry, and a claim button whose look depends on the reward state. SetData must run after
 * Initialize, because it uses the labels and table found there. SetData reuses a pool of item
 * GameObjects across calls, growing it when needed and hiding unused ones. Clicking the button
 * sends a claim request for the reward id stored by the last SetData.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Civilization.Logic.Manager;
using Assets.Scripts.Common.Utils;

public class OnLineRwardItem : WindowControl
{
    private UILabel lbl_onLineTime;

    private UIButton go_getRewardButton;

    private UISprite spr_haveGet;

    private BoxCollider go_buttonColider;

    private UILabel lbl_getReward;

    private OnLineRewardVo m_onLineRewardVo;
    /// <summary>
    /// Table holding the reward item icons, plus the hidden "item" template that is cloned into it.
    /// </summary>
    private UITable commonItemTable;
    private GameObject commonItem;

    /// <summary>
    /// Pool of cloned item icons, kept across SetData calls.
    /// </summary>
    private List<GameObject> listCommonItem = new List<GameObject>();
    private List<GameObject> listItem = new List<GameObject>();

    public override void Initialize()
    {
        base.Initialize();
        lbl_onLineTime = (Find("lbl_onLineTime") as UILabel);
        go_getRewardButton = (Find("btn_getReward") as UIButton);
        lbl_getReward = (Find("lbl_getReward") as UILabel);
        spr_haveGet = (Find("spr_haveGet") as UISprite);
        commonItemTable = transform.FindChild("go_table").GetComponent<UITable>();
        commonItem = commonItemTable.transform.FindChild("item").gameObject;
        go_buttonColider = go_getRewardButton.GetComponent<BoxCollider>();
        // The handler is added with += and never removed, so Initialize should run only once per
        // instance.
        UIEventListener.Get(go_getRewardButton.gameObject).onClick += ClickGetRewardButton;
    }

    public void ClickGetRewardButton(GameObject _ob)
    {
        CG_RECEIVE_MONTH_CARD_REWARD();
    }
    /// <summary>
    /// 领取奖励发消息
    /// </summary>
    public void CG_RECEIVE_MONTH_CARD_REWARD()
    {
        // m_onLineRewardVo is set only in SetData, so this needs SetData to have run first.
        NetService.Send(new C2073_CG_DAILY_ONLINE_RECEIVE_REWARD_1003()
        {
            rewardId = m_onLineRewardVo.RwardId
        });
    }

    public void SetData(OnLineRewardVo OnLineRwardData)
    {
        m_onLineRewardVo = OnLineRwardData;

        Daily_online_taskData datainfo = (Daily_online_taskData)DATA.GetItemInFileById("daily_online_task", OnLineRwardData.RwardId);
        // The required time is built from two localized strings, with onlineTime / 60 passed into
        // the second one as its format argument.
        lbl_onLineTime.text = LS.Str("zaixianjiangli_04") + string.Format(LS.Str("zaixianjiangli_05"), (datainfo.onlineTime / 60).ToString());

        OutputDataVO md = GlobalData.OutputDataMng.GetNewOutPut(datainfo.outputId.ToString());

        // On the first call, one icon is created for each output entry and filled at once.
        if (listCommonItem.Count==0)
        {
            for (int i = 0; i < md.NewOwnLists.Count; i++)
            {
                GameObject itemObj = NGUITools.AddChild(commonItemTable.gameObject, commonItem);
                CommonItem item = NGUITools.AddMissingComponent<CommonItem>(itemObj);
                itemObj.SetActive(true);
                ItemVo _itemVo = GlobalData.ItemDataMng.GetItemData(md.NewOwnLists[i].outputid);
                item.SetItemData(_itemVo, md.NewOwnLists[i].Number, true);
                listCommonItem.Add(itemObj);
            }
        }
        else
        {
            // On later calls, the pool is first grown to the entry count. For example, a pool of 3
            // with 5 entries adds 2 blank icons.
            if (listCommonItem.Count <= md.NewOwnLists.Count)
            {
                for (int i = listCommonItem.Count, ic = md.NewOwnLists.Count; i < ic; i++)
                {
                    GameObject itemObj = NGUITools.AddChild(commonItemTable.gameObject, commonItem);
                    CommonItem item = NGUITools.AddMissingComponent<CommonItem>(itemObj);
                    itemObj.SetActive(true);
                    listCommonItem.Add(itemObj);
                }
            }
            // Each pooled icon with a matching entry is filled and shown, and any extra is hidden.
            // For example, a pool of 5 with 2 entries hides the last 3.
            for (int i = 0; i < listCommonItem.Count; i++)
            {
                if (i < md.NewOwnLists.Count)
                {
                    listCommonItem[i].SetActive(true);
                    ItemVo _itemVo = GlobalData.ItemDataMng.GetItemData(md.NewOwnLists[i].outputid);
                    listCommonItem[i].GetComponent<CommonItem>().SetItemData(_itemVo, md.NewOwnLists[i].Number, true);
                }
                else
                {
                    listCommonItem[i].SetActive(false);
                }
            }

        }
        // Repositioning lays out only the active icons after the set has changed.
        commonItemTable.Reposition();

        // State 0 shows the button disabled, with its collider turned off so it cannot be clicked.
        // State 1 makes it clickable. Any other state hides the button and shows the "have got"
        // sprite.
        if (OnLineRwardData.State == 0)
        {
            spr_haveGet.gameObject.SetActive(false);
            go_getRewardButton.gameObject.SetActive(true);
            go_getRewardButton.SetState(UIButtonColor.State.Disabled, true);
            lbl_getReward.text = LS.Str("file_cs_WeekItem_1");
            go_buttonColider.enabled = false;
        }
        else if (OnLineRwardData.State == 1)
        {
            spr_haveGet.gameObject.SetActive(false);
            go_getRewardButton.gameObject.SetActive(true);
            go_getRewardButton.SetState(UIButtonColor.State.Normal, true);
            lbl_getReward.text = LS.Str("file_cs_FirstRechargeManager_2");
            go_buttonColider.enabled = true;
        }
        else
        {
            spr_haveGet.gameObject.SetActive(true);
            go_getRewardButton.gameObject.SetActive(false);
        }

    }
}
