/*
 * Shows one row of the gang applicant list. Initialize caches child widgets by name and wires the
 * agree, refuse and row clicks. OnSetItemData then fills the row from a GangRequestVo and
 * remembers the applicant's roleId. Agree and refuse send that roleId to GangController with 1 or
 * 0, and a click on the row opens a chat selection window owned by gangRequestPanel. Initialize
 * must run before OnSetItemData, because every widget field is assigned there.
 */
using Civil.Data.Conq;
using System.Collections.Generic;
using UnityEngine;

public class GangRequestItem : WindowControl
{
    public GangRequestPanel gangRequestPanel;

    UIGrid conquarGrid;
    GameObject characterBtn;
    GameObject requestBtn;
    GameObject refuseBtn;
    GameObject conquarObj;
    UISprite spriteIcon;
    UISprite textureRankIcon;
    UILabel labelVIPLevel;
    UILabel labelName;
    UILabel labelLevel;
    UILabel labelAgree;
    UILabel labelRefuse;

    /// <summary>
    /// Holds the icons cloned for the current data, so they can be destroyed when the row is
    /// refilled.
    /// </summary>
    List<GameObject> conquarObjList = new List<GameObject>();

    /// <summary>
    /// Set by OnSetItemData; it is 0 until then.
    /// </summary>
    long roleId;

    public override void Initialize()
    {
        spriteIcon = transform.FindChild("CharacterIcon").GetComponent<UISprite>();
        textureRankIcon = transform.FindChild("RankIcon").GetComponent<UISprite>();
        labelName = transform.FindChild("LabelName").GetComponent<UILabel>();
        labelLevel = transform.FindChild("LabelLevel").GetComponent<UILabel>();
        labelVIPLevel = transform.FindChild("LabelVIPLevel").GetComponent<UILabel>();

        // The row's own GameObject serves as the character button.
        characterBtn = this.gameObject;
        requestBtn = transform.FindChild("BtnAgree").gameObject;
        refuseBtn = transform.FindChild("BtnRefuse").gameObject;
        labelAgree = transform.Find("BtnAgree/Label").GetComponent<UILabel>();
        labelRefuse = transform.Find("BtnRefuse/Label").GetComponent<UILabel>();
        labelAgree.text = LS.Str("common_agree");
        labelRefuse.text = LS.Str("common_refuse");

        conquarObj = transform.FindChild("ConquarIcon").gameObject;
        conquarGrid = transform.FindChild("ConquarGrid").GetComponent<UIGrid>();
        // This template icon stays hidden; SetConquarInfo clones it into the grid and activates
        // each clone.
        conquarObj.SetActive(false);

        UIEventListener.Get(characterBtn).onClick = OnClickCharacterBtn;

        UIEventListener.Get(requestBtn).onClick = RequestBtnClick;

        UIEventListener.Get(refuseBtn).onClick = RefuseBtnClick;
    }

    private void RequestBtnClick(GameObject go)
    {
        // 请求同意加入公会
        GangController.Instance.CG_HANDLE_APPLYES(roleId, 1);
    }

    private void RefuseBtnClick(GameObject go)
    {
        // 请求拒绝加入公会
        GangController.Instance.CG_HANDLE_APPLYES(roleId, 0);
    }

    public void OnSetItemData(object obj)
    {
        // Null input, or an object that is not a GangRequestVo, leaves the row as it was.
        if (obj != null)
        {
            GangRequestVo data = obj as GangRequestVo;
            if (data == null)
            {
                return;
            }
            // When the local player's Job is 0, the agree and refuse buttons are hidden; nothing
            // in this class shows them again.
            if (GlobalData.GangDataMng.GetGangInfo().Job == 0)
            {
                HideCntrolBtn();
            }

            spriteIcon.spriteName = Util.Instance.GetPlayerIcon(data.Icon);

            QualifyingVo vo = GlobalData.QualifyingMng.GetQualifyingVoByScore(data.Score);
            // When no qualifying entry matches the score, the previous rank sprite stays.
            if (vo != null)
            {
                textureRankIcon.spriteName = vo.Icon.ToString();
            }
            roleId = data.Id;
            labelName.text = data.Name;
            labelVIPLevel.text = LS.Str("gang_chengyunliebiao01") + data.Vip;
            labelLevel.text = LS.Str("gang_chengyunliebiao02") + data.Level;

            SetConquarInfo(data);
        }
    }

    private void SetConquarInfo(GangRequestVo member)
    {
        // Clones from earlier data are destroyed first, so icons do not pile up when a row is
        // refilled.
        for (int i = 0; i < conquarObjList.Count; i++) 
        {
            Destroy(conquarObjList[i]);
        }
        conquarObjList.Clear();

        // An empty list returns after clearing the old icons, without changing whether the grid is
        // active.
        if (member.conquarCityTypes.Count == 0)
        {
            return;
        }

        conquarGrid.gameObject.SetActive(true);
        // No more than three icons are made; for example, five city types give icons for indexes
        // 0, 1 and 2 only. Types other than 0, 1 and 2 get an empty sprite name.
        for (int i = 0; i < 3; i++)
        {
            if (i < member.conquarCityTypes.Count)
            {
                GameObject icon = NGUITools.AddChild(conquarGrid.gameObject, conquarObj);
                icon.SetActive(true);
                conquarObjList.Add(icon);

                UISprite sp = icon.GetComponent<UISprite>();

                int cityType = member.conquarCityTypes[i];
                switch (cityType)
                {
                    case 0:
                        sp.spriteName = "icon-chengzhan-judian-2"; break;
                    case 1:
                        sp.spriteName = "icon-chengzhan-chengmen-2"; break;
                    case 2:
                        sp.spriteName = "icon-chengzhan-gongdian-2"; break;
                    default: 
                        sp.spriteName = string.Empty; break;
                }
            }
        }

        // Asks the grid to lay out the new children on its next update.
        conquarGrid.repositionNow = true;
    }

    private void OnClickCharacterBtn(GameObject go)
    {
        ChatSelectPanel chatSelectPanel = WindowStack.Instance.OpenWindow(WindowResId.ChatSelectPanel, gangRequestPanel, false) as ChatSelectPanel;
        if (chatSelectPanel != null)
        {
            chatSelectPanel.UpdataView(roleId, labelName.text, false, gangRequestPanel);
        }
    }

    private void HideCntrolBtn()
    {
        requestBtn.SetActive(false);
        refuseBtn.SetActive(false);
    }
}
