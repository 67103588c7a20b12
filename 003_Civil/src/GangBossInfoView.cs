/*
 * Fills the detail area of the gang boss panel for one selected boss: HP bar and percentage,
 * level, head icon, skill icons, an attack cooldown clock and a fixed row of attack rewards. It
 * has no widgets of its own, because every lookup goes through bossPanel.Find, so bossPanel must
 * be set before Initialize, as GangBossPanel does. UpdateDate is the per-refresh entry point. It
 * switches between the fight controls and the finished view, refreshes the selected boss, and then
 * either starts the cooldown countdown or shows the remaining attack count. Boss state comes from
 * GlobalData.GangBossDataMng and static rows come from the config tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Scene;
using Config;

public class GangBossInfoView : MonoBehaviour
{
    private UILabel labelAttackCD;
    private UILabel labelBossHpTitle;
    private UILabel labelBossSkillTitle;
    private UILabel labelBossRewardTitle;
    private UILabel labelBossLevel;
    private UILabel labelBossAttackRewardDesc;
    private UILabel labelBossFinish;

    private UISprite bossHeadIcon;
    private UISprite bossSkillIcon;

    private GameObject bossSkillLayer;
    private GameObject bossAttackRewardLayer;

    private GameObject bottomCenter;
    private GameObject bottomRight;
    private GameObject bottomFinish;

    private UILabel labelSliderDesc;
    private UISlider sliderBossHp;

    /// <summary>
    /// Clones of bossSkillIcon for the current boss, destroyed and rebuilt on each ShowBossSkill
    /// call.
    /// </summary>
    private List<GameObject> bossSkillIconList = new List<GameObject>();

    /// <summary>
    /// Countdown on the cooldown label: each tick writes the remaining time, and the finish
    /// switches the label to the attack count.
    /// </summary>
    private Clock clockCdTime;

    private int selectBossId;
    public GangBossPanel bossPanel;

    public void Initialize()
    {
        this.labelAttackCD = this.Find("LabelAttackCD") as UILabel;
        this.labelBossHpTitle = this.Find("LabelBossHpTitle") as UILabel;
        this.labelBossSkillTitle = this.Find("LabelBossSkillTitle") as UILabel;
        this.labelBossRewardTitle = this.Find("LabelBossRewardTitle") as UILabel;
        this.labelBossLevel = this.Find("LabelBossLevel") as UILabel;
        this.labelBossAttackRewardDesc = this.Find("LabelBossAttackRewardDesc") as UILabel;
        this.labelBossFinish = this.Find("LabelBossFinish") as UILabel;

        this.bossHeadIcon = this.Find("BossHeadIcon") as UISprite;
        this.bossSkillIcon = this.Find("BossSkillIcon") as UISprite;

        this.bossSkillLayer = this.Find("BossSkillLayer") as GameObject;
        this.bossAttackRewardLayer = this.Find("BossAttackRewardLayer") as GameObject;

        this.bottomCenter = this.Find("BottomCenter") as GameObject;
        this.bottomRight = this.Find("BottomRight") as GameObject;
        this.bottomFinish = this.Find("BottomFinish") as GameObject;


        this.labelSliderDesc = this.Find("LabelSliderDesc") as UILabel;
        this.sliderBossHp = this.Find("SliderBossHp") as UISlider;
       

        // AddMissingComponent reuses a Clock that is already on the label, and OnFinish is set so
        // the count appears once a countdown ends.
        this.clockCdTime = NGUITools.AddMissingComponent<Clock>(this.labelAttackCD.gameObject);
        this.clockCdTime.OnFinish = OnFinshCD;

        labelBossHpTitle.text = LS.Str("gang_boss_main_label_1");
        labelBossSkillTitle.text = LS.Str("gang_boss_main_label_2");
        labelBossRewardTitle.text = LS.Str("gang_boss_main_label_3");
        labelBossAttackRewardDesc.text = LS.Str("gang_boss_main_text_1");
        labelBossFinish.text = LS.Str("gang_boss_main_text_2");
        // The reward row is built only here, and UpdateDate does not rebuild it.
        this.initAttackReward();

    }

    public void UpdateDate(int bossId)
    {
        // When every boss is dead, the centre and right bottom controls hide and the finished text
        // shows instead.
        bool isAllDie = GlobalData.GangBossDataMng.IsAllBossDie();
        this.bottomCenter.SetActive(!isAllDie);
        this.bottomRight.SetActive(!isAllDie);
        this.bottomFinish.SetActive(isAllDie);
       
        this.UpdateSelectBossInfo(bossId);        
        if (GlobalData.GangBossDataMng.BossInfo != null)
        {
            // Both times are treated as milliseconds: the difference is multiplied by 0.001 and
            // truncated to whole seconds, so 90500 ms becomes a 90-second countdown.
            long disCdTime = GlobalData.GangBossDataMng.BossInfo.attackCdEndTime - TimeManager.Instance.ServerTimeNow;
            if (disCdTime > 0)
            {
                this.clockCdTime.CountDown(CDTimer, (long)(disCdTime * 0.001f));
            }
            else
            {
                // If the cooldown is already over or exactly at zero, the clock is stopped and the
                // attack count is shown at once.
                this.clockCdTime.StopCount();
                OnFinshCD();
            }
        }
        else
        {
            // Without BossInfo, OnFinshCD writes nothing, so the label keeps its previous text.
            OnFinshCD();
        }

    }

    private void UpdateSelectBossInfo(int bossId)
    {
        listGangBoss gangBossInfo = GlobalData.GangBossDataMng.GetBossInfoById(bossId);
        // An unknown boss id leaves the previous display untouched, including selectBossId.
        if (gangBossInfo == null)
        {
            return;
        }
        this.selectBossId = bossId;
        float sliderVal = gangBossInfo.hp;
        // The bar fraction is hp/maxHp, and a non-positive maxHp shows a full bar; e.g. 2500 of
        // 10000 gives 0.25 and "25.00%", while a full bar prints "100%" without decimals.
        sliderVal = gangBossInfo.maxHp <= 0 ? 1: sliderVal / gangBossInfo.maxHp;
        
        this.sliderBossHp.value =  sliderVal;
        this.labelSliderDesc.text = sliderVal == 1 ? "100%" : (sliderVal * 100).ToString("f2") + "%";

        this.labelBossLevel.text = "Lv." + gangBossInfo.level;

        // The head icon and the skill list come from the gang_boss config row with the same id as
        // the selected boss.
        Gang_bossData bossData = DATA.GetItemInFileById("gang_boss", bossId) as Gang_bossData;

        this.bossHeadIcon.spriteName = bossData.icon.ToString();

        // Skills are a comma-separated list of baseSkill ids; an empty value or "-" skips
        // ShowBossSkill entirely.
        if (!String.IsNullOrEmpty(bossData.skills) && !bossData.skills.Equals("-"))
        {
            this.ShowBossSkill(bossData.skills.Split(','));
        }
    }

    private void ShowBossSkill(string[] skillIds)
    {
        // Old icons are destroyed after a short delay and the list is cleared before new clones
        // are added.
        for (int i = 0; i < bossSkillIconList.Count; i++)
        {
            GameObject.DestroyObject(bossSkillIconList[i], 0.05f);
        }
        bossSkillIconList.Clear();

        // Icons run left to right with a 5-unit gap; e.g. a 40-wide template gives x positions 0,
        // 45 and 90.
        float diffVal = this.bossSkillIcon.width + 5;
        for (int i = 0; i < skillIds.Length; i++)
        {
            GameObject skillIconObj = NGUITools.AddChild(this.bossSkillLayer, this.bossSkillIcon.gameObject);
            bossSkillIconList.Add(skillIconObj);
            skillIconObj.transform.localPosition = new Vector3(diffVal * i, 0, 0);
            skillIconObj.SetActive(true);

            // Each entry is parsed with int.Parse, so the skill list must hold integer ids, and
            // the skill's id is handed to the tooltip manager on the icon.
            BaseSkillData skillData = DATA.GetItemInFileById("baseSkill", int.Parse(skillIds[i])) as BaseSkillData;
            skillIconObj.GetComponent<UISprite>().spriteName = skillData.skillicon.ToString();

            ItemToolTipsItemManager itemToolTipsItemManager = NGUITools.AddMissingComponent<ItemToolTipsItemManager>(skillIconObj);
            itemToolTipsItemManager.SetItemModuleId(skillData.id, 2, 1);
        }
    }

    /// <summary>
    /// Receives the remaining seconds from the clock and shows them in HMS format in red.
    /// </summary>
    private void CDTimer(long val)
    {
        string strTime = GameUtils.GetStringHourTime((int)val, GameUtils.FormatTimeType.HMS);
        this.labelAttackCD.text = Util.Instance.GetStringColor(strTime, ColorType.Red);
    }

    private void OnFinshCD()
    {      
        if (GlobalData.GangBossDataMng.BossInfo != null)
        {
            CommonData data = DATA.GetItemInFileById("common", 2062005) as CommonData;

            // The label reads "(left/max)" with the left count in green; the max comes from a
            // common config row and is blank if that row is missing.
            this.labelAttackCD.text = "(" + Util.Instance.GetStringColor(GlobalData.GangBossDataMng.BossInfo.leftCount.ToString(), ColorType.Green) + "/" + (data == null ? string.Empty : data.val) + ")";
        } 
    }

    /// <summary>
    /// Every widget lookup is delegated to the owning panel.
    /// </summary>
    private UnityEngine.Object Find(string name)
    {
        return this.bossPanel.Find(name);
    }

    private void initAttackReward()
    {
        // The reward row reads a comma-separated list of item ids from a common config row; a
        // missing row leaves the layer empty.
        CommonData commonData = DATA.GetItemInFileById("common", 2062006) as CommonData;
        if (commonData == null)
        {
            return;
        }
        string[] total = commonData.val.Split(',');

        // Each item sits 120 units right of the previous one, starting at x = 0, and is created
        // with count 1 and type 0.
        float offSetX = 120;
        for (int i = 0; i < total.Length; i++)
        {
            GameObject obj = Civil.CommonItem.CivilCommonItem.CreateCommonItem(int.Parse(total[i]), 1, 0);
            obj.transform.parent = bossAttackRewardLayer.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(i * offSetX, 0, 0);
        }
    }
}
