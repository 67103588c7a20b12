/*
 * Shows the gang's icon, level and total contribution, the cost of the next upgrade and three
 * level-up tip lines, and lets the player send a level-up request. Initialize binds the widgets,
 * sets the fixed localized texts, wires the close and level-up clicks and fills the values once
 * through SetData. Show plays the popup sound and issues CG_GET_GANG_LEVEL_INFO on the controller
 * each time the panel opens. SetData is public, so other code can call it again to redraw the
 * values.
 */
using Config;
using DestMath;
using UnityEngine;
public class GangLevelUpPanel : JallavanDialogBase
{
    UILabel lableTitle;
    GameObject closeBtn;
    UISprite spriteGangIcon;
    UILabel labelUpgradeCost;
    UILabel labelUpgradeCostNum;
    UILabel labelGangLevel;
    UILabel labelPossess;
    UILabel labelPossessNum;
    UILabel labelUpgradeProssess;
    UILabel labelTip1;
    UILabel labelTip2;
    UILabel labelTip3;
    GameObject levelUpBtn;
    UILabel labelLevelUp;

    /// <summary>
    /// Each widget is found by child name and cast with as, so the names must match children of the
    /// expected type or the assignments below get null.
    /// </summary>
    protected override void Initialize()
    {
        lableTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Back") as GameObject;
        spriteGangIcon = Find("SpriteIcon") as UISprite;
        labelUpgradeCost = Find("LabelUpgradeCost") as UILabel;
        labelUpgradeCostNum = Find("LabelUpgradeCostGangCoin") as UILabel;
        labelGangLevel = Find("LabelGangLevel") as UILabel;
        labelPossess = Find("LabelPossess") as UILabel;
        labelPossessNum = Find("LabelPossessNum") as UILabel;
        labelUpgradeProssess = Find("LabelUpgradePossess") as UILabel;
        labelTip1 = Find("LabelTip1") as UILabel;
        labelTip2 = Find("LabelTip2") as UILabel;
        labelTip3 = Find("LabelTip3") as UILabel;
        levelUpBtn = Find("LevelUpBtn") as GameObject;
        labelLevelUp = Find("LabelLeveUP") as UILabel;

        lableTitle.text = LS.Str("gang_gonghuishengji");
        labelPossess.text = LS.Str("gang_yongyou");
        labelUpgradeCost. text = LS.Str("gang_shengjixiaohao");
        labelUpgradeProssess.text= LS.Str("gang_shengjiyongyou");
        labelLevelUp.text = LS.Str("gang_upgrade");

        UIEventListener.Get(closeBtn).onClick = Close;
        UIEventListener.Get(levelUpBtn).onClick = OnLevelUpClick;

        SetData();
    }

    protected override void Show()
    {
        base.Show();

		AudioManager.Play(AudioEnum.Audio_Popup_Window);

        // The labels keep the values from the last SetData call until SetData runs again; this
        // call does not redraw them itself.
        GangController.Instance. CG_GET_GANG_LEVEL_INFO();
    }

    public void SetData()
    {
        GangMyVo vo = GlobalData.GangDataMng.GetGangInfo();
        // Without gang info the method returns before touching any label, so the labels keep their
        // previous text.
        if (vo == null)
        {
            return;
        }
        // The sprite name is a fixed prefix plus the icon id; for example, IconId 3 gives
        // "gonghui-3".
        spriteGangIcon.spriteName = "gonghui-" + vo.IconId;
        labelPossessNum.text = vo.TotalContribute.ToString();
        // The level number comes first and the localized suffix follows it; for example, level 5
        // gives "5" followed by that text.
        labelGangLevel.text = vo.Level + LS.Str("tongyidengjixianshi_1");

        Gang_levelData levelVo = GlobalData.GangDataMng.GetLevelData(vo.Level);
        // The cost shown is the exp field of the level data row for the gang's current level.
        labelUpgradeCostNum.text = levelVo.exp.ToString();

        GangLevelupVO levelupVo = GlobalData.GangDataMng.GetLevelupVo();
        // The tips are filled only when a level-up record exists; otherwise they keep their
        // earlier text.
        if (levelupVo != null)
        {
            labelTip1.text = string.Format(LS.Str("gang_leveluptip1"), levelupVo.NumDelta);
            labelTip2.text = string.Format(LS.Str("gang_leveluptip2"), levelupVo.GoodsDelta);
            labelTip3.text = string.Format(LS.Str("gang_leveluptip3"), levelupVo.MissionDelta);
        }
    }

    /// <summary>
    /// The max-level check runs here before any request is sent; a gang already at max level gets
    /// an error tooltip and no level-up call.
    /// </summary>
    void OnLevelUpClick(GameObject go)
    {
        GangMyVo vo = GlobalData.GangDataMng.GetGangInfo();

        bool isMax = GlobalData.GangDataMng.IsMaxLevel(vo.Level);
        if (isMax)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_yijingshizuigaoji"));
            return;
        }

        GangController.Instance.CG_GANG_LEVEL_UP();
    }
}
