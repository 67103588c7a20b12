/*
 * Shows the gang application dialog. Initialize looks up its widgets, wraps the list and search
 * child objects in their scripts, wires the three buttons and shows the gang coin row.
 * UpdateGangList stores the latest gangs and forwards them to the list view only while the dialog
 * is active in the hierarchy. The stored copy is what the one-key apply button later filters.
 * Closing this dialog also closes the owning gang panel, so gangPanel must be assigned before the
 * back button is used.
 */
using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Scene;
using Config;

public class GangApplyPanel : DomamolDialogBase
{
    /// <summary>
    /// Owning panel, closed together with this dialog by the back button; it is assigned from
    /// outside and never set here.
    /// </summary>
    public GangPanel gangPanel;
    public GangList gangList;

    private UILabel labelTitle;
    private UIButton closeBtn;
    private UIButton createBtn;
    private UIButton oneKeyBtn;


    private UILabel labelCreateBtn;
    private UILabel labelConsumeDiamond;
    private UILabel labelCoin;

    private GameObject gangCoin;
    private GameObject gangListObj;
    private GameObject gangSearchControlObj;

    /// <summary>
    /// Last list passed to UpdateGangList, kept even while the dialog is hidden so the one-key
    /// filter works on the latest data.
    /// </summary>
    private List<GangVo> mGangList;

#region 成员方法
    protected override void Initialize()
    {
        base.Initialize();
        labelTitle = Find("Label_Title") as UILabel;
        labelTitle.text = LS.Str("gang_title");
        closeBtn = Find("Button_Back") as UIButton;
        createBtn = Find("Button_Create") as UIButton;
        oneKeyBtn = Find("Button_OneKeyApply") as UIButton;
        labelCreateBtn = Find("LabelCreate") as UILabel;
        labelCreateBtn.text = LS.Str("gang_create");
        labelConsumeDiamond = Find("LabelConst") as UILabel;
        // The diamond cost label reads this consume table row once, at initialization, so later
        // changes to that row do not show until the dialog is rebuilt.
        ConsumeData data = (ConsumeData)DATA.GetItemInFileById("consume", 70005);
        labelConsumeDiamond.text = data.consume_diamond.ToString();
        (Find("Label_OneKeyApply") as UILabel).text = LS.Str("gang_one_key_apply");
        gangCoin = Find("GangCoin") as GameObject;
        gangListObj = Find("GangList") as GameObject;
        gangSearchControlObj = Find("Search") as GameObject;
        // Both child objects get their script behaviours through the script manager; only the list
        // is kept in a field, because UpdateGangList feeds it, while the search control is just
        // initialized.
        gangList = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<GangList>(gangListObj);
        gangList.Initialize();
        SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<GangSearchControl>(gangSearchControlObj).Initialize();
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;
        UIEventListener.Get(createBtn.gameObject).onClick = OnCreateBtnClick;
        UIEventListener.Get(oneKeyBtn.gameObject).onClick = OneKeyClick;
        GangCoin();
    }

    private void OnCloseBtnClick(GameObject go)
    {
        Close();
        gangPanel.Close();
    }

    private void OnCreateBtnClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangCreatePanel, this);
    }

    private void OneKeyClick(GameObject go)
    {
        //一键申请
        List<long> autoGangId = new List<long>();
        List<long> checkApplyGangId = new List<long>();
        // The approval rule table is copied into two dictionaries keyed by rule id, one with the
        // rows and one with isAuto parsed once from its text; bool.Parse throws on anything other
        // than true or false text.
        Dictionary<int, object> dict = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_approve_rule");
        Dictionary<int, Gang_approve_ruleData> ruleDataDict = new Dictionary<int, Gang_approve_ruleData>();
        Dictionary<int, bool> isAutoDict = new Dictionary<int, bool>();
        
        foreach (KeyValuePair<int, object> item in dict)
        {
            Gang_approve_ruleData cell = (Gang_approve_ruleData)item.Value;
            bool isAuto = bool.Parse(cell.isAuto);
            ruleDataDict.Add(item.Key, cell);
            isAutoDict.Add(item.Key, isAuto);
        }

        // A gang qualifies when the player's level reaches its rule's floorLevel and it has a free
        // seat; e.g. level 20 against floor 15 with 29/30 members qualifies, but 30/30 does not. A
        // gang whose approveRule is not in the table throws KeyNotFoundException.
        for (int i = 0; i < mGangList.Count; i++)
        {
            if (GlobalData.PlayerVo.Level >= ruleDataDict[mGangList[i].approveRule].floorLevel
                && mGangList[i].CurrentNum < mGangList[i].MaxNum)
            {
                if (isAutoDict[mGangList[i].approveRule])
                    autoGangId.Add(mGangList[i].Id);
                else
                    checkApplyGangId.Add(mGangList[i].Id);
            }
        }

        if (autoGangId.Count == 0 && checkApplyGangId.Count == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_apply_error"));
        }
        else
        {
            // Only one group is sent: auto-approving gangs win whenever any qualify, and manually
            // reviewed gangs are sent only when no auto gang qualifies.
            GangController.Instance.CG_GANG_FAST_APPLY(autoGangId.Count > 0 ? autoGangId : checkApplyGangId);
        }
    }

    public void UpdateGangList(List<GangVo> list)
    {
        mGangList = list;

        // A hidden dialog skips the list refresh, and the list stored above keeps the data for
        // later.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        gangList.UpdateGangList(list);
    }

    private void GangCoin()
    {
        // The coin row appears only for a positive balance, as the localized prefix followed by
        // the count; zero or a negative balance hides it.
        int coinNum = GlobalData.GangDataMng.gangCoin;
        if (coinNum > 0)
        {
            gangCoin.SetActive(true);
            labelCoin = Find("Label") as UILabel;
            labelCoin.text = LS.Str("gang_gonghuibi") + coinNum;
        }
        else
        {
            gangCoin.SetActive(false);
        }
    }
#endregion
}
