/*
 * Holds three skill slots: slot 0 is active and slots 1 and 2 are passive, each wrapped onto its
 * prefab and initialized. INIT_GENERAL fills the slots, END_SKILL_DRAG fades the dragged button,
 * and DEL_GENERAL is re-broadcast as REBACK_GENERALSKILL for the active slot to match by id.
 */
using Civil.Const;
using Civil.Data.General;
using UnityEngine;

public class MainUISkillPanel : WindowControl
{
    private MainUISkillInterface[] _skills;

    public override void Initialize()
    {
        this._skills = new MainUISkillInterface[3];
        var s0 = Find("GeneralSkillPrefab0") as GameObject;
        _skills[0] = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<MainUIActiveSkill>(s0, "");
        var s1 = Find("GeneralSkillPrefab1") as GameObject;
        _skills[1] = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<MainUIPassiveSkill>(s1, "");
        var s2 = Find("GeneralSkillPrefab2") as GameObject;
        _skills[2] = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<MainUIPassiveSkill>(s2, "");

        _skills[0].Initialize();
        _skills[1].Initialize();
        _skills[2].Initialize();

        Messenger.AddListener<object>(BattleEvent.INIT_GENERAL.ToString(), OnInitGeneralMsg);
        Messenger.AddListener(SkillEvent.END_SKILL_DRAG.ToString(), UseGeneralSkill);
        Messenger.AddListener<int>(BattleEvent.DEL_GENERAL.ToString(), RebackGeneralSkill);
    }

    /// <summary>
    /// Returns null for an index out of range and for passive slots, where the as cast fails.
    /// </summary>
    public MainUIActiveSkill GetGeneralSkillByIndex(int postionIndex)
    {
        if (this._skills != null && postionIndex >= 0 && postionIndex < this._skills.Length)
            return this._skills[postionIndex] as MainUIActiveSkill;
        return null;
    }

    /// <summary>
    /// val must be a C2004_GC_INIT_GENERAL, because any other type makes vo null. The general id is
    /// broadcast first, then each hole fills the slot at its Position; only Position 0 gets the
    /// talent flag that enables MainUIActiveSkill's cooldown countdown. A Position outside 0 to 2
    /// throws IndexOutOfRangeException.
    /// </summary>
    void OnInitGeneralMsg(object val)
    {
        if (val == null)
            return;
        var vo = val as C2004_GC_INIT_GENERAL;
        var generalId = vo.generalId;
        Messenger.Broadcast<int>(BattleEvent.GENERAL_BASICS_DATA_INITD.ToString(), generalId);
        for (var i = 0; i < vo.fightGeneralList.Length; i++)
        {
            var skillVOGroup = vo.fightGeneralList[i];
            var skillVo = new GeneralSkillHoleVO();
            skillVo.SetSkillHoleData(skillVOGroup);
            this._skills[skillVo.Position].InitGeneralSkillPrefab(skillVo.Skill, skillVo.IsOpen, skillVo.Position == 0);
        }
    }

    private void RebackGeneralSkill(int skillId)
    {
        Messenger.Broadcast<int>(SkillEvent.REBACK_GENERALSKILL.ToString(), skillId);
    }

    /// <summary>
    /// manager is the MainUIActiveSkill that sent END_SKILL_DRAG; its root fades from alpha 0.2
    /// back to 1.
    /// </summary>
    private void UseGeneralSkill(object skillVo, object manager)
    {
        TweenAlpha.Begin(((MainUIActiveSkill)manager).SkillSprite, 0.2f, 1f);
    }

    public override void Dispose()
    {
        Messenger.RemoveListener<object>(BattleEvent.INIT_GENERAL.ToString(), OnInitGeneralMsg);
        Messenger.RemoveListener(SkillEvent.END_SKILL_DRAG.ToString(), UseGeneralSkill);
        Messenger.RemoveListener<int>(BattleEvent.DEL_GENERAL.ToString(), RebackGeneralSkill);
    }
}
