/*
 * Search box for gangs. The search button sends the trimmed text as a search request, or asks for
 * the full gang list when the text is empty. Submitting the input handles only the empty case,
 * requesting the full list, and does nothing for other text.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.utils;
using UnityEngine;

public class GangSearchControl : WindowControl
{
    private UIInput input;

    private UIButton searchBtn;

    private UILabel labelInputMsg;

    List<object> gangDataList = new List<object>();
    public override void Initialize()
    {
        base.Initialize();
        this.input = this.Find("Input_Msg") as UIInput;
        input.activeTextColor = GameColorUtils.YellowColor;
        this.searchBtn = this.Find("Button_Search") as UIButton;
        this.labelInputMsg = this.Find("Label") as UILabel;
        labelInputMsg.text = LS.Str("gang_input_name");
        UIEventListener.Get(searchBtn.gameObject).onClick = OnSearchBtnClick;
        UIEventListener.Get(input.gameObject).onSubmit = OnWriteDone;
    }

    void OnWriteDone(GameObject go)
    {
        string inputString = input.value.Trim();
        if (string.IsNullOrEmpty(inputString))
        {
            GangPanel.RequestGangList();
        }
    }

    void OnSearchBtnClick(GameObject go)
    {
        // Because the text is trimmed, input of only spaces counts as empty and requests the full
        // list.
        string inputString = input.value.Trim();
        if (string.IsNullOrEmpty(inputString))
        {
            GangPanel.RequestGangList();
        }
        else
        {
            GangController.Instance.CG_GANG_SEARCH(inputString);
        }
    }
}
