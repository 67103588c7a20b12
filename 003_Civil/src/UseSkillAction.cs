/*
 * Guides the player to drag the general skill in slot 0 onto a set map point. RunCurAction needs
 * the UI hanging point and a skill that the player's provision can pay for; otherwise the step is
 * skipped. It then draws the track and highlight and limits the drag target while that skill is
 * dragged. A success event advances the step, while a failure or a general-skill use event re-runs
 * it. While the step runs, IsGuideGeneralSkill is set.
 */
using Civil.Const;
using SimpleJson;
using UnityEngine;
class UseSkillAction : BasicAction
{
    private const string USE_SKILL_HANGING_POINT = "USE_SKILL_HANGING_POINT";

    /// <summary>
    /// Holds the hanging-point UI object, used as the start of the track and the highlight
    /// position.
    /// </summary>
    private GameObject cardsObj;
    private Vector3 tweenPos;
    private Vector3 limitedPos = Vector3.zero;
    private DragAndDropManager mng;
    private int skillId;
    private int useProvision;

    public UseSkillAction()
    {

    }

    protected override void InitEventListeners()
    {
        base.InitEventListeners();
        Messenger.AddListener(BattleGuideEvent.START_DRAG_SKILL.ToString(), OnStartDragCard);
        Messenger.AddListener<int>(BattleEvent.USE_GENERAL_SKILL.ToString(), OnUseSkillRef);
        Messenger.AddListener<int>(BattleGuideEvent.USE_SKILL_OK.ToString(), OnUseSkillOk);
        Messenger.AddListener<int>(BattleGuideEvent.USE_SKILL_FAIL.ToString(), OnUseSkillFail);
    }

    protected override void RemoveEventListeners()
    {
        base.RemoveEventListeners();
        Messenger.RemoveListener(BattleGuideEvent.START_DRAG_SKILL.ToString(), OnStartDragCard);
        Messenger.RemoveListener<int>(BattleEvent.USE_GENERAL_SKILL.ToString(), OnUseSkillRef);
        Messenger.RemoveListener<int>(BattleGuideEvent.USE_SKILL_OK.ToString(), OnUseSkillOk);
        Messenger.RemoveListener<int>(BattleGuideEvent.USE_SKILL_FAIL.ToString(), OnUseSkillFail);
    }

    public override void Run(int guideId, JsonObject jd)
    {
        LockeOp();
        base.Run(guideId, jd);
        // Set after base.Run and cleared in OnClear, so the flag covers the whole step.
        GlobalData.SceneVo.IsGuideGeneralSkill = true;
    }

    protected override void OnClear()
    {
        base.OnClear();
        StopTrackEffect();
        cardsObj = null;
        if (mng != null)
        {
            mng.LimitedPos = Vector3.zero;
            mng = null;
        }
        // Balances the LockeOp in Run.
        UnLockeOp();
        GlobalData.SceneVo.IsGuideGeneralSkill = false;
    }

    protected override void RunCurAction()
    {
        Transform skillTsf = FindSkill();
        // checkSkillOK also stores skillId, which OnStartDragCard later matches against.
        if (skillTsf == null || !checkSkillOK(0))
        {
            RunNextAction();
            return;
        }

        cardsObj = skillTsf.gameObject;

        int tx = int.Parse(curAction["tx"].ToString());
        int tz = int.Parse(curAction["tz"].ToString());
        int width = int.Parse(curAction["width"].ToString());
        int height = int.Parse(curAction["height"].ToString());

        int twidth = int.Parse(curAction["twidth"].ToString());
        int theight = int.Parse(curAction["theight"].ToString());

        int left = int.Parse(curAction["left"].ToString());

        string content = curAction["content"].ToString();

        int audio = int.Parse(curAction["audio"].ToString());

        limitedPos = new Vector3(tx, 0, tz);

        // The target is projected with the scene camera, while the start point in GetCardPos uses
        // the UI camera.
        tweenPos = SceneManager.Instance.SceneCamera.WorldToScreenPoint(limitedPos);
        PlayTrackEffect(GetCardPos(), tweenPos, new Vector2(twidth, theight));

        ShowSelectRectEffect(cardsObj.transform.position, new Vector2(width, height), content, left == 1);
        PlayAudio(audio);
    }

    //引导技能使用 使用引导UI没有设计技能液临时添加方法
    private bool checkSkillOK(int postionIndex)
    {
        // Uses the skill in the given slot; null if the scene is not a WarInstance or the slot is
        // empty.
        MainUIActiveSkill mainUISkill = null;
        WarInstance warInstance = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
        if (warInstance != null)
        {
            mainUISkill = warInstance.mainUIBattlePanel.mainUISkillPanel.GetGeneralSkillByIndex(postionIndex);
        }
        // Fails when the skill's food cost exceeds the player's LastProvision, so a step the
        // player cannot afford is skipped.
        if (mainUISkill == null || mainUISkill.SkillVo == null || mainUISkill.SkillVo.FoodConsume > GlobalData.PlayerVo.LastProvision)
        {
            return false;
        }

        skillId = mainUISkill.SkillVo.SkillId;
        return true;
    }

    private Transform FindSkill()
    {
        // Searches under "UI Root" for the object named USE_SKILL_HANGING_POINT; returns null if
        // the root is absent.
        GameObject go = GameObject.Find("UI Root");
        if (go == null)
        {
            return null;
        }
        Transform tsf = GameTool.FindByName(go.transform, USE_SKILL_HANGING_POINT);
        return tsf;
    }

    private Vector3 GetCardPos()
    {
        if (cardsObj == null)
        {
            return Vector3.zero;
        }
        Vector3 pos = SceneManager.Instance.UICamera.WorldToScreenPoint(cardsObj.transform.position);

        return pos;
    }
    void OnStartDragCard(object skillsManager, object generalSkillDataVo)
    {
        if (skillsManager == null)
        {
            return;
        }
        // Only the guided skill is limited to the target point; any other skill has its limit
        // reset to zero.
        if (((GeneralSkillDataVO)generalSkillDataVo).SkillId == skillId)
        {
            useProvision = ((GeneralSkillDataVO)generalSkillDataVo).FoodConsume;
            this.mng = (DragAndDropManager)skillsManager;
            mng.LimitedPos = limitedPos;
        }
        else
        {
            ((DragAndDropManager)skillsManager).LimitedPos = Vector3.zero;
        }

    }
    void OnUseSkillOk(int id)
    {
        RunNextAction();
    }

    /// <summary>
    /// A failed use re-runs the current entry, redrawing the guide so the player can try again.
    /// </summary>
    void OnUseSkillFail(int id)
    {
        RunCurAction();
    }

    /// <summary>
    /// Any general-skill use event re-runs the current entry, whatever skill id it carries.
    /// </summary>
    void OnUseSkillRef(int generalSkillId)
    {
        RunCurAction();
    }
}
