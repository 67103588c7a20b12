/*
 * Skill tooltip. Initialize finds the labels and fills the fixed captions from localized strings.
 * UpdateSkillInfo ignores null; otherwise it fills the name, description and food cost, the type
 * (Type 0 gets one localized text, any other value the other), and the level followed by a
 * localized suffix.
 */
using System;
using Civil.Const;
using UnityEngine;

public class TooltipSkillInfo : WindowControl
{
    private UILabel SkillDec;
    private UILabel SkillLevel;
    private UILabel SkillName;
    private UILabel SkillSupply;
    private UILabel SkillType;

    private UILabel TypeLabelName;

    public override void Initialize()
    {
        SkillName = Find("NameLabel") as UILabel;
        SkillDec = Find("InfoLabel") as UILabel;
        SkillSupply = Find("Label_Cost") as UILabel;
        SkillType = Find("TypeLabel") as UILabel;
        SkillLevel = Find("LevelLabel") as UILabel;
        (Find("Label_CostName") as UILabel).text = LS.Str("strategos_skill_consume");
        (Find("TypeLabelName") as UILabel).text = LS.Str("strategos_skill_type");
    }

    public void UpdateSkillInfo(GeneralSkillDataVO skillVO)
    {
        if (skillVO == null)
            return;
        SkillName.text = skillVO.SkillName;
        SkillDec.text = skillVO.SkillInfo;
        SkillSupply.text = skillVO.FoodConsume + "";
        SkillType.text = skillVO.Type == 0 ? LS.Str("file_cs_SkillInfoManager_0") : LS.Str("file_cs_SkillInfoManager_1");
        SkillLevel.text = skillVO.Level + LS.Str("tongyidengjixianshi_1");
    }
}
