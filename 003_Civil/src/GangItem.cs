/*
 * One row in a list of gangs. OnCreate, run from Awake, caches the row's labels, sprites and
 * request button; OnSetItemData then fills them from a GangVo and decides whether the button or a
 * tip is shown. Clicking the button sends an application, cancels one, or, while the other-gang
 * panel is open, asks to leave the current gang and apply to this one. Each of these uses the
 * stored GangVo's Id.
 */
using Civil.Data.Scene;
using UnityEngine;

public class GangItem : MonoBehaviour
{
    private UISprite spriteIcon;
    private UILabel labelName;
    private UILabel labelLevel;
    private UILabel labelNum;
    private UILabel gangTips;
    /// <summary>
    /// Set only by OnSetItemData; OnBtnClick reads its Id, IsRequest and member counts.
    /// </summary>
    private GangVo data;

    private UILabel labelChairman;
    private UILabel labelChairmanName;
    private UILabel labelChairmanLevel;

    private UIButton requestBtn;
    private UISprite spRequest;
    private UILabel labelRequest;


    void Awake()
    {
        OnCreate();
    }

    public void OnCreate()
    {
        this.spriteIcon = base.transform.FindChild("SpriteIcon").GetComponent<UISprite>();
		this.labelName = base.transform.FindChild("GangName").GetComponent<UILabel>();
		this.labelLevel = base.transform.FindChild("GangLevel").GetComponent<UILabel>();
        this.labelNum = base.transform.FindChild("GangMemberNum").GetComponent<UILabel>();
        this.gangTips = base.transform.FindChild("GangTips").GetComponent<UILabel>();

        this.labelChairman = base.transform.FindChild("LabelBoss").GetComponent<UILabel>();
        labelChairman.text = LS.Str("gang_huizhang");
        this.labelChairmanName = base.transform.FindChild("LabelBossName").GetComponent<UILabel>();
		this.labelChairmanLevel = base.transform.FindChild("LabelBossLevel").GetComponent<UILabel>();


        this.requestBtn = base.transform.FindChild("Button_Request").GetComponent<UIButton>();
		this.spRequest = this.requestBtn.transform.FindChild("Background").GetComponent<UISprite>();
		this.labelRequest = this.requestBtn.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(requestBtn.gameObject).onClick = OnBtnClick;
    }

    /// <summary>
    /// Null or non-GangVo data is ignored, and the row keeps whatever it showed before.
    /// </summary>
    public void OnSetItemData(object obj)
    {
        if (obj == null)
            return;
        GangVo vo = obj as GangVo;
        if (vo == null)
            return;
        this.data = vo;
        // Icon ids above 10 are reset to 1 on the GangVo object itself, so the caller's object
        // keeps the corrected id.
        if (vo.IconId > 10)
        {
            vo.IconId = 1;
        }
        this.spriteIcon.spriteName = "gonghui-" + vo.IconId.ToString();
        this.labelName.text = vo.Name;
        this.labelNum.text = string.Format("{0}/{1}", vo.CurrentNum, vo.MaxNum);



        this.labelChairmanName.text = vo.ChairmanName;
        this.labelLevel.text = vo.Level + LS.Str("tongyidengjixianshi_1");
        this.labelChairmanLevel.text = vo.ChairmanLevel + LS.Str("tongyidengjixianshi_1");

        // The UIButton component's enabled flag follows IsRequest, while the sprite and label
        // below switch between their two looks.
        requestBtn.enabled = vo.IsRequest;

        if (vo.IsRequest)
        {
            spRequest.spriteName = "bth-b";
        }
        else
        {
            spRequest.spriteName = "bth-a";
        }

        labelRequest.text = vo.IsRequest ? LS.Str("file_cs_GangItem_1") : LS.Str("file_cs_GangItem_2");


        // While the other-gang panel is open the label shows the switch text, matching the branch
        // OnBtnClick takes for a gang not yet applied to.
        if (WindowStack.Instance.GetWindow(WindowResId.GangOtherPanel) != null)
        {
            labelRequest.text = LS.Str("gang_job_hopper");
        }


        // The first matching case wins: a full gang hides the button, then approveRule 5, 4, 3 or
        // 2 hides it when the player's level is below 50, 40, 30 or 20. For example, rule 3 with a
        // level-25 player shows the level-30 tip; otherwise the button shows and the tip hides.
        if (vo.CurrentNum >= vo.MaxNum)
        {
            gangTips.gameObject.SetActive(true);
            requestBtn.gameObject.SetActive(false);
            gangTips.text = LS.Str("gang_full_member");
        }
        else if (vo.approveRule == 5 && GlobalData.PlayerVo.Level < 50)
        {
            gangTips.gameObject.SetActive(true);
            requestBtn.gameObject.SetActive(false);
            gangTips.text = LS.Str("gang_lv_need_50");
        }
        else if (vo.approveRule == 4 && GlobalData.PlayerVo.Level < 40)
        {
            gangTips.text = LS.Str("gang_lv_need_40");
            gangTips.gameObject.SetActive(true);
            requestBtn.gameObject.SetActive(false);
        }
        else if (vo.approveRule == 3 && GlobalData.PlayerVo.Level < 30)
        {
            gangTips.gameObject.SetActive(true);
            requestBtn.gameObject.SetActive(false);
            gangTips.text = LS.Str("gang_lv_need_30");
        }
        else if (vo.approveRule == 2 && GlobalData.PlayerVo.Level < 20)
        {
            gangTips.gameObject.SetActive(true);
            requestBtn.gameObject.SetActive(false);
            gangTips.text = LS.Str("gang_lv_need_20");
        }
        else
        {
            gangTips.gameObject.SetActive(false);
            requestBtn.gameObject.SetActive(true);
        }
        // Applied last, so it overrides every case above: when the current gang's chairman name
        // equals the player's name, both button and tip are hidden.
        if (GlobalData.GangDataMng.GetGangInfo().ChairmanName == GlobalData.PlayerVo.playerName)
        {
            gangTips.gameObject.SetActive(false);
            requestBtn.gameObject.SetActive(false);
        }
    }

    void OnBtnClick(GameObject go)
    {
        if (!data.IsRequest)
        {
            if (WindowStack.Instance.GetWindow(WindowResId.GangOtherPanel) != null)
            {
                OnChangeGang(go);
            }
            else
            {
                // The apply request is sent even for a full gang; the tooltip then comes from the
                // row's cached member counts.
                GangController.Instance.CG_APPLY_GANG(data.Id);
                if (data.CurrentNum >= data.MaxNum)
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_tishi01"));
                }

            }
        }
        else
        {
            GangController.Instance.CG_CANCEL_APPLY_GANG(data.Id);
        }
    }

    void OnChangeGang(GameObject obj)
    {
        // The exit-and-apply request is sent only from the confirm action of the two-button
        // dialog.
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("gang_tuichugonghuits"), () =>
        {
            GangController.Instance.CG_GANG_EXIT_AND_APPLY(data.Id);
        }, LS.Str("queren_19"));
    }
}
