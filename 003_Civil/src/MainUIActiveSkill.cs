/*
 * Runs the single active general-skill button in the battle UI. Initialize finds the child widgets
 * and subscribes to Messenger events, and Dispose removes the same listeners. Pressing the icon
 * shows a tooltip and broadcasts BEGIN_SKILL_DRAG. While the icon is held, FixedUpdate follows the
 * pointer. On release, the code either broadcasts END_SKILL_DRAG or restores the skill, depending
 * on how far the pointer moved. A USE_GENERALSKILL event for this skill's id starts a cooldown
 * that FixedUpdate counts down into the fill and the label. Nothing responds to presses until
 * InitGeneralSkillPrefab has assigned skillVo.
 */
using Civil.Const;
using Civil.Modules.Battle.Misc;
using UnityEngine;

public class MainUIActiveSkill : MainUISkillInterface, ICheckOutArea
{
    /// <summary>
    /// effect glows while an open, unused skill is held down; effect1 glows when OnCheckSkill finds
    /// the skill affordable.
    /// </summary>
    private GameObject effect;
    private GameObject effect1;
    /// <summary>
    /// followPos is sampled in FixedUpdate only while isSelect is set; startPos is taken at press.
    /// Their distance decides drop versus cancel (more than 50) and CheckOutArea (more than 100).
    /// </summary>
    private Vector3 followPos;
    private UILabel food_label;
    private bool isOpen;
    private bool isSelect;
    /// <summary>
    /// Set from the state argument of InitGeneralSkillPrefab; the cooldown countdown in FixedUpdate
    /// runs only when this is true.
    /// </summary>
    private bool isTalent;
    /// <summary>
    /// True from UseSkill until the countdown passes zero or RebackSkill clears it; while true,
    /// presses only show a cooldown warning.
    /// </summary>
    private bool isUse;

    private GameObject root;
    private UISprite skillSprite;
    private GeneralSkillDataVO skillVo;
    private Vector3 startPos;
    private UISprite lockedIcon3;
    private UILabel label_time;
    float lastTime;
    bool time_lock;
    /// <summary>
    /// Remaining cooldown in seconds; default_time is the full length used as the fill denominator,
    /// and UseSkill overwrites its initial 40.
    /// </summary>
    float time;
    float default_time = 40;

    public GeneralSkillDataVO SkillVo
    {
        get { return skillVo; }
    }

    public GameObject SkillSprite
    {
        get { return root; }
    }

    public bool IsUse
    {
        get { return isUse; }
    }

    /// <summary>
    /// Blocks presses and suppresses the affordability glow when the current battle data has lockOp
    /// 1, except during the general-skill guide.
    /// </summary>
    private bool IsLock
    {
        get
        {
            return GlobalData.SceneVo.CurrentBattleData != null && GlobalData.SceneVo.CurrentBattleData.lockOp == 1 && !GlobalData.SceneVo.IsGuideGeneralSkill;
        }
    }

    public bool IsTalent
    {
        get { return isTalent;}
    }

    /// <summary>
    /// For example, start (0,0) and follow (60,90) are about 108 apart, so this returns true.
    /// </summary>
    public bool CheckOutArea()
    {
        return Vector3.Distance(startPos, followPos) > 100;
    }

    public override void Initialize()
    {
        root = Find("root") as GameObject;
        skillSprite = Find("Sprite_Icon") as UISprite;
        food_label = Find("food_label") as UILabel;
        lockedIcon3 = Find("Locked_Icon3") as UISprite;
        label_time = Find("Label_Time") as UILabel;
        effect1 = Find("Effect_UIjinengts") as GameObject;
        effect = Find("Effect_UIjineng") as GameObject;
        // The argument is ignored; this call just hides both effects before the first assignment.
        HideEffects(0);
        UIEventListener.Get(skillSprite.gameObject).onPress = OnPress;
        Messenger.AddListener(BattleEvent.CHECK_SKILL_STATUS.ToString(), OnCheckSkill);
        Messenger.AddListener<int>(SkillEvent.USE_GENERALSKILL.ToString(), UseSkill);
        Messenger.AddListener<int>(SkillEvent.REBACK_GENERALSKILL.ToString(), RebackSkill);
        Messenger.AddListener(SkillEvent.UPDATE_ALPHA.ToString(), ShadeAlpha);
        Messenger.AddListener<int>(BattleEvent.BATTLE_STATUS_CHANGE.ToString(), HideEffects);
        // The number is a protocol id routed to OnBattleTip.
        Messenger.AddListenerProtocol(20041061.ToString(), OnBattleTip);

    }

    /// <summary>
    /// Acts only on tips with type 1 and status 0 once a skill is assigned; it passes the child
    /// BattleTalkLayer and the skill's food cost to the guide talk controller.
    /// </summary>
    private void OnBattleTip(object agr)
    {
        C2004_GC_BATTLE_TIP tip = (C2004_GC_BATTLE_TIP)agr;
        if (tip.type != 1)
            return;
        if (tip.status != 0)
            return;

        if (this.skillVo == null)
            return;

        Transform BattleTalkLayer = this.transform.FindChild("BattleTalkLayer");
        SingletonMono<GuideBattleTalkController>.Instance.AddBattlTalk(BattleTalkLayer, tip, this.skillVo.FoodConsume);
    }

    /// <summary>
    /// Also the BATTLE_STATUS_CHANGE handler, so the status value is ignored; only effect is
    /// null-checked, and effect1 is assumed to be found with it.
    /// </summary>
    void HideEffects(int arg1)
    {
        if (effect != null)
        {

            effect.SetActive(false);
            effect1.SetActive(false);
        }
    }

    /// <summary>
    /// curent carries the food amount as a boxed int. For example, food 30 against a cost of 25
    /// lights effect1 if the skill is open, not locked and not cooling down.
    /// </summary>
    void OnCheckSkill(object curent, object arg2)
    {
        if (this.skillVo != null && effect1 != null && isOpen)
        {
            this.effect1.SetActive(!this.IsLock && !this.isUse && (int)curent >= this.skillVo.FoodConsume);
        }
    }

    /// <summary>
    /// Each step subtracts fixedDeltaTime. The fill is time/default_time, and the label is
    /// floor(time)+1, so 3.4 seconds shows "4". Once time drops below 0 the cooldown ends and the
    /// glow is re-evaluated against the last provision value.
    /// </summary>
    protected override void FixedUpdate()
    {
        if (isTalent && isUse)
        {
            time -= Time.fixedDeltaTime;
            lockedIcon3.fillAmount = time / default_time;
            label_time.text = (Mathf.FloorToInt(time) + 1).ToString();
            if (time < 0)
            {
                isUse = false;
                label_time.text = string.Empty;

                this.OnCheckSkill((int)GlobalData.PlayerVo.LastProvision, 0);
            }
        }

        if (isSelect)
        {
            followPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y);
        }
    }

    /// <summary>
    /// Releasing Fire1 anywhere ends the drag, even when the release is not delivered to the icon's
    /// own press handler.
    /// </summary>
    protected override void Update()
    {
        if (isSelect && Input.GetButtonUp("Fire1"))
        {
            OnPress(this.gameObject, false);
        }
    }

    /// <summary>
    /// Returns early with no skill or while SceneManager.LockedOP is set. Under guide or lock it
    /// cancels any in-progress selection. Otherwise a press starts a drag (or warns during
    /// cooldown), and a release either drops the skill or restores it.
    /// </summary>
    private void OnPress(GameObject go, bool state)
    {
        if (skillVo == null)
            return;

        if (SceneManager.LockedOP)
        {
            return;
        }

        var isGuide = GlobalData.SceneVo.HasBattleGuide;
        // && binds tighter than ||, so this reads (isGuide && !IsGuideGeneralSkill) || IsLock.
        if (isGuide && !GlobalData.SceneVo.IsGuideGeneralSkill || IsLock)
        {
            if (isSelect)
            {
                ApplicationGlobal.tooltip.CloseBattleTooltip();
                RebackSkill(this.skillVo.SkillId);
                Messenger.Broadcast("clear_skill_state");
                effect.SetActive(false);
            }
            isSelect = false;
            return;
        }

        isSelect = state;
        if (effect != null && isOpen)
        {
            effect.SetActive(state && !isUse);
        }
        if (state)
        {
            ApplicationGlobal.tooltip.TooltipSkillInfo(skillVo, this.transform.position);

            if (isUse)
            {
                showWarning(SkillsError.TALENT_CD);
                isSelect = false;
                return;
            }
            startPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y);
            Messenger.Broadcast(SkillEvent.BEGIN_SKILL_DRAG.ToString(),
                skillVo, this);
        }
        else {
            ApplicationGlobal.tooltip.CloseBattleTooltip();
            if (isUse)
                return;
            // For example, start (100,100) and follow (130,140) are exactly 50 apart, which is not
            // greater than 50, so the drag is cancelled and the skill restored.
            if (Vector3.Distance(startPos, followPos) > 50)
            {
                Messenger.Broadcast(SkillEvent.END_SKILL_DRAG.ToString(),
                    skillVo, this);
            }
            else {

                RebackSkill(this.skillVo.SkillId);
                Messenger.Broadcast("clear_skill_state");
            }
        }
    }

    
    private void showWarning(string msg)
    {
        ApplicationGlobal.tooltip.TooltipErrorMessage(msg);
    }

    /// <summary>
    /// A null vo hides the icon and leaves the earlier skill data in place. Otherwise the object is
    /// renamed to the skill id, a closed skill is tinted black, and the cooldown display is reset.
    /// </summary>
    public override void InitGeneralSkillPrefab(GeneralSkillDataVO vo, bool IsOpen = false, bool state = false)
    {
        if (vo == null)
        {
            skillSprite.gameObject.SetActive(false);
            return;
        }
        skillSprite.gameObject.SetActive(true);
        skillVo = vo;
        skillSprite.spriteName = getAtlasName(skillVo.IconId);
        food_label.text = vo.FoodConsume.ToString();
        isTalent = state;
        name = skillVo.SkillId.ToString();
        isOpen = IsOpen;
        skillSprite.color = IsOpen ? Color.white : Color.black;
        lockedIcon3.fillAmount = 0f;
        label_time.text = string.Empty;
    }

    /// <summary>
    /// Ignores ids for other skills. The difference between Skillcd and server time is scaled by
    /// 0.001, so a difference of 30000 gives 30 seconds; copying it into default_time makes the
    /// fill start at 1.
    /// </summary>
    private void UseSkill(int skillId)
    {
        if (skillVo == null || skillId != skillVo.SkillId)
            return;

        isUse = true;
        time = (GameCommonValue.Skillcd - TimeManager.Instance.ServerTimeNow) * 0.001f;
        default_time = time;
    }

    /// <summary>
    /// Each call shows default_time - lastTime, then advances lastTime by one and refills. For
    /// example, with default_time 40 and lastTime 39 it shows "1" and leaves fill 0; the next call
    /// finds 0, cancels this invoke and hides the lock icon.
    /// </summary>
    void OnUpdateLockIcon()
    {
        var tempTime = default_time - lastTime;
        if (tempTime == 0)
        {
            CancelInvoke("OnUpdateLockIcon");
            lockedIcon3.gameObject.SetActive(false);
            label_time.text = string.Empty;
            return;
        }
        label_time.text = (default_time - lastTime).ToString();
        lastTime++;
        lockedIcon3.fillAmount = (default_time - lastTime) / default_time;

    }

    /// <summary>
    /// Clears the cooldown flag for the matching skill id, fades root from alpha 0.2 to 1 and
    /// reactivates the object; time itself is left as is.
    /// </summary>
    private void RebackSkill(int skillId)
    {
        if (skillVo == null || skillId != skillVo.SkillId)
            return;

        isUse = false;
        ShadeAlpha(0.2f, 1f);
        gameObject.SetActive(true);
    }

    private string getAtlasName(int id)
    {
        return id.ToString();
    }

    /// <summary>
    /// Also the UPDATE_ALPHA handler, so both arguments must be boxed floats, because unboxing an
    /// int as float throws InvalidCastException.
    /// </summary>
    void ShadeAlpha(object start,object end)
    {
        TweenAlpha.Begin(root,(float) start, (float) end);
    }

    public override void Dispose()
    {
        Messenger.RemoveListener(BattleEvent.CHECK_SKILL_STATUS.ToString(), OnCheckSkill);
        Messenger.RemoveListener<int>(SkillEvent.USE_GENERALSKILL.ToString(), UseSkill);
        Messenger.RemoveListener<int>(SkillEvent.REBACK_GENERALSKILL.ToString(), RebackSkill);
        Messenger.RemoveListener(SkillEvent.UPDATE_ALPHA.ToString(), ShadeAlpha);
        Messenger.RemoveListener<int>(BattleEvent.BATTLE_STATUS_CHANGE.ToString(), HideEffects);
        Messenger.RemoveListenerProtocol(20041061.ToString(), OnBattleTip);		
    }
}
