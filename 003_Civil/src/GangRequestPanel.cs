/*
 * Lists pending applications to the gang. Show requests them from the server, SetRequesetVO turns
 * the reply into GangRequestVo entries kept in requestList, and OnRequestView builds one
 * GangRequestItem per entry. DelRequestList removes a handled applicant. DelRequestList and
 * SetRequesetVO both keep the gang's HasApply flag matching whether any entries remain.
 */
using System.Collections.Generic;
using UnityEngine;
using Macros;
using Module.Log;

public class GangRequestPanel : JallavanDialogBase
{
    UILabel labelTitle;
    UIButton closeBtn;
    CustomItemList customList;
    GameObject prefab;
    List<object> ItemDataList = new List<object>();

    List<GangRequestVo> requestList = new List<GangRequestVo>();
	
	protected override void Initialize()
	{
        base.Initialize();
        labelTitle = Find("Label_Title") as UILabel;
        labelTitle.text = LS.Str("gang_gonghuishenqing");
        closeBtn = Find("Button_Back") as UIButton;
        customList = transform.FindChild("Panel").GetComponent<CustomItemList>();
        prefab = transform.FindChild("item").gameObject;
        UIEventListener.Get(closeBtn.gameObject).onClick = Close;
	}

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        GangController.Instance.CG_GET_APPLYES();
    }

    public void OnRequestView() 
	{
        // The typed list is converted to List<object> for CustomItemList, which calls InitItem for
        // each row with its data.
        List<object> dataList = CommonUtil.GetList<GangRequestVo>(requestList);
        customList.SetItemData(dataList, prefab, InitItem);
	}

    private void InitItem(GameObject obj, object data)
    {
        GangRequestItem gangRequestItem = ScriptManager.Instance.WrapperScriptBehaviour<GangRequestItem>(obj);
        gangRequestItem.Initialize();
        if (gangRequestItem != null)
        {
            // The back reference lets the row open its chat window under this panel.
            gangRequestItem.gangRequestPanel = this;
            gangRequestItem.OnSetItemData(data);
        }
    }

    //----------------------------------------------------------------
    // 解析公会申请列表
    //----------------------------------------------------------------
    public List<GangRequestVo> SetRequesetVO(C2035_GC_GET_APPLYES value)
    {
		// The list is rebuilt rather than merged: entries from an earlier reply are dropped, and a
		// null applyList leaves it empty with HasApply false.
		requestList.Clear();
        listApply[] applyList = value.applyList;
        if (applyList != null)
        {
            foreach (listApply application in applyList)
            {
                GangRequestVo requestVo = new GangRequestVo();

                requestVo.Id = application.playerId;
                requestVo.Name = application.name;
                requestVo.Power = application.sword;
                requestVo.Level = (int)application.level;
                requestVo.Icon = application.iconId;
                requestVo.Vip = application.vipLevel;
                requestVo.Score = application.score;

                // Fills the entry's conquarCityTypes from the stronghold list;
                // GangRequestItem.SetConquarInfo reads it later to draw icons.
                GlobalData.GangDataMng.SetConquarType(requestVo.conquarCityTypes, application.memberStrongholdList);
                requestList.Add(requestVo);
            }
        }

        GlobalData.GangDataMng.GetGangInfo().HasApply = requestList.Count > 0 ? true : false;
        return requestList;
    }

    public void DelRequestList(long playerId)
    {
        GangRequestVo applyVo;
        // i only advances when nothing was removed, so every entry with this id goes, adjacent
        // duplicates included. The view is not rebuilt here.
        for (int i = 0; i < requestList.Count; )
        {
            applyVo = requestList[i];
            if (applyVo != null && applyVo.Id == playerId)
            {
                requestList.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
        GlobalData.GangDataMng.GetGangInfo().HasApply = requestList.Count > 0 ? true : false;
    }
}
