/*
 * Dialog for one tower dungeon, chosen by level and difficulty. It shows the rewards, the lineup
 * limit, the summed buff bonuses and the defending troops, all taken from the cached battle info
 * in GlobalData.TowerDataMng. SetDungeon stores the pair and sets the title. UpdateUI fills the
 * rest, using SetTroopData and SetBuffData, and also reruns on each battle-info reply. Entering
 * battle opens BattleLineupPanel with limits parsed from the lineup rule and stores FightCallFun
 * in GlobalData.StartFightFun. A fight reply closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obnotro.GameConfig;
using UnityEngine;

/// <summary>
/// 塔--副本界面
/// </summary>
public class TowerDungeonPanel : JallavanDialogBase
{
    /// <summary>
    /// 标题
    /// </summary>
    private UILabel labelTitle;

    private UILabel labelTitelShangZhen;

    /// <summary>
    /// 上阵限制
    /// </summary>
    private UILabel labelShangZhen;

    private UILabel labelTitelJiangLi;

    /// <summary>
    /// 碎片数量
    /// </summary>
    private UILabel labelSuiPan;

    /// <summary>
    /// 能量数量
    /// </summary>
    private UILabel labelNengLiang;

    /// <summary>
    /// 符石数量
    /// </summary>
    private UILabel labelFuShi;

    private UILabel labelTitelFuWen;

    /// <summary>
    /// 符文加成(左)
    /// </summary>
    private UILabel labelFuWenZuo;

    /// <summary>
    /// 符文加成(右)
    /// </summary>
    private UILabel labelFuWenYou;

    private UILabel labelTitelShouJun;

    private UILabel labelShengYu;

    /// <summary>
    /// 拥有能量数量标签
    /// </summary>
    private UILabel Label_HasNengLiang;

    private UIButton buttonBack;

    private UISprite spriteEnterBattle;

    /// <summary>
    /// 守军子物体
    /// </summary>
    private GameObject shouJunLayer;

    /// <summary>
    /// 副本难度
    /// </summary>
    private int dungeonDifficulty;

    /// <summary>
    /// 塔层数
    /// </summary>
    private int towerLevel;

    /// <summary>
    /// 上阵限制配置
    /// </summary>
    private Tower_lineup_ruleData lineupRule;

    /// <summary>
    /// 防守子物体列表
    /// </summary>
    private List<CommonTroopItem> troopItemList = new List<CommonTroopItem>();

    protected override void Initialize()
    {
        base.Initialize();

        labelTitle = Find("Label_Title") as UILabel;
        
        labelTitelShangZhen = Find("Label_TitelShangZhen") as UILabel;
        labelShangZhen = Find("Label_ShangZhen") as UILabel;
        
        labelTitelJiangLi = Find("Label_TitelJiangLi") as UILabel;
        labelSuiPan = Find("Label_SuiPan") as UILabel;
        labelNengLiang = Find("Label_NengLiang") as UILabel;
        labelFuShi = Find("Label_FuShi") as UILabel;
        
        labelTitelFuWen = Find("Label_TitelFuWen") as UILabel;
        labelFuWenZuo = Find("Label_FuWenZuo") as UILabel;
        labelFuWenYou = Find("Label_FuWenYou") as UILabel;
        
        labelTitelShouJun = Find("Label_TitelShouJun") as UILabel;
        labelShengYu = Find("Label_ShengYu") as UILabel;
        Label_HasNengLiang = Find("Label_HasNengLiang") as UILabel;

        spriteEnterBattle = Find("Sprite_EnterBattle") as UISprite;

        shouJunLayer = Find("ShouJunLayer") as GameObject;

        buttonBack = Find("Button_Back") as UIButton;

        UIEventListener.Get(spriteEnterBattle.gameObject).onClick = OnEnterBattleClick;
        UIEventListener.Get(buttonBack.gameObject).onClick = Close;

        labelTitelShangZhen.text = LS.Str("tower_shangzhenxianzhi");
        labelTitelJiangLi.text = LS.Str("tower_tongguanjianli");
        labelTitelFuWen.text = LS.Str("tower_fushijiacheng");
        labelTitelShouJun.text = LS.Str("tower_guankashoujun");

        labelShengYu.text = LS.Str("tower_shengyu");

        // Runs with level and difficulty both still 0. SetDungeon does not call UpdateUI, so the
        // contents are filled again only by a later UpdateUI call or a battle-info reply.
        UpdateUI();

        Messenger.AddListenerProtocol(20801004.ToString(), GC_TOWER_BATTLE_INFO);
        Messenger.AddListenerProtocol(20801012.ToString(), GC_TOWER_REQUEST_FIGHT);
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(20801004.ToString(), GC_TOWER_BATTLE_INFO);
        Messenger.RemoveListenerProtocol(20801012.ToString(), GC_TOWER_REQUEST_FIGHT);
    }

    protected override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Difficulty 2 and 3 pick their own texts; any other value, including 1, keeps the
    /// tower_jiandan text. Example: level 5 with difficulty 3 gives the tower_titel_diceng text
    /// formatted with 5, followed by the tower_lianyu text in brackets.
    /// </summary>
    public void SetDungeon(int towerLevel, int dungeonDifficulty)
    {
        this.dungeonDifficulty = dungeonDifficulty;
        this.towerLevel = towerLevel;

        string difficultString = LS.Str("tower_jiandan");
        switch (dungeonDifficulty)
        {
            case 2:
                difficultString = LS.Str("tower_kunnan");
                break;
            case 3:
                difficultString = LS.Str("tower_lianyu");
                break;
        }
        labelTitle.text = LS.StrFormat("tower_titel_diceng", towerLevel) + "(" + difficultString + ")";
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    public void UpdateUI()
    {
        // The Energy total is set before the null check, so it updates even when no battle info is
        // cached for this dungeon.
        Label_HasNengLiang.text = GlobalData.TowerDataMng.Energy.ToString();
        C2080_GC_TOWER_BATTLE_INFO data = GlobalData.TowerDataMng.GetDungeonInfo(towerLevel, dungeonDifficulty);
        if (data == null) return;

        labelSuiPan.text = data.scrap.ToString();   // 碎片
        labelNengLiang.text = data.energy.ToString(); // 能量
        labelFuShi.text = data.rune.ToString();   // 符石


        // Kept in a field because OnEnterBattleClick parses its limits. A missing id leaves it
        // null, which blocks entering battle.
        lineupRule = DATA.GetItemInFileById("tower_lineup_rule", data.lineUpRuleId) as Tower_lineup_ruleData;

        labelShangZhen.text = lineupRule == null ? string.Empty : lineupRule.desc; // 上阵描述


        SetTroopData(data);
        SetBuffData(data);

    }

    /// <summary>
    /// 设置Buff数据
    /// </summary>
    /// <param name="data"></param>
    private void SetBuffData(C2080_GC_TOWER_BATTLE_INFO data)
    {
        // Buffs are merged by attrType. Each buff id found in the tower_buff table adds its third
        // '_' field to the total for its type. The name comes from the first buff of that type,
        // and the percent flag from the last one merged. Ids absent from the table are skipped,
        // and so are values with fewer than three fields. Example: two buffs of one type with
        // values 0.1 and 0.05 give one entry totalling about 0.15.
        Dictionary<int, TowerBuff> buffMap = new Dictionary<int, TowerBuff>();
        var configData = DATA.GetItemsByFilename("tower_buff") as Dictionary<int, object>;

        for (int i = 0; i < data.buffList.Length; i++)
        {
            int buffId = data.buffList[i].buffId;
            if (configData.ContainsKey(buffId))
            {
                Tower_buffData buffData = configData[buffId] as Tower_buffData;
                string[] typeData = buffData.attributes.Split('_');
                TowerBuff buff;
                if (!buffMap.ContainsKey(buffData.attrType))
                {
                    buff = new TowerBuff() { Name = buffData.name, buffType = buffData.attrType };
                    buffMap.Add(buffData.attrType, buff);
                }
                buff = buffMap[buffData.attrType];
                if (typeData.Length >= 3)
                {
                    buff.value += float.Parse(typeData[2]);
                    buff.isPercent = StoneMatrixBagItem.IsPercent(typeData[1],typeData[0]);
                }
            }
        }

        StringBuilder rightBuff = new StringBuilder();
        StringBuilder leftBuff = new StringBuilder();
        
        // Entries alternate between columns, with even positions on the left and odd ones on the
        // right. A newline is added before every entry after the first two, so each column starts
        // its second and later entries on a new line. Example: three types A, B and C put A, a
        // newline and C on the left, and B on the right.
        int index = 0;
        var iter = buffMap.GetEnumerator();
        while (iter.MoveNext())
        {
            var buff = iter.Current.Value;
            StringBuilder sb = index % 2 == 0 ? leftBuff : rightBuff;
            if (index > 1)
            {
                sb.Append("\n");
            }
            sb.Append(buff.Name);
            sb.Append(Util.Instance.GetStringColor(buff.GetValue(), ColorType.Green));
            index++;
        }

        labelFuWenYou.text = rightBuff.ToString();
        labelFuWenZuo.text = leftBuff.ToString();
    }

    /// <summary>
    /// 防守阵营
    /// </summary>
    /// <param name="data"></param>
    private void SetTroopData(C2080_GC_TOWER_BATTLE_INFO data)
    {
        // Troop items are pooled. Missing ones are created under shouJunLayer, and each used one
        // is rebound and placed 110 units apart along x. Items past the defence count are hidden
        // rather than destroyed. Example: 3 defenders are placed at x = 0, 110 and 220.
        int len = data.defence.Length;
        int interval = 110;
        for (int i = 0; i < len; i++)
        {
            defenceList enemy = data.defence[i];
            if (i >= troopItemList.Count)
            {
                troopItemList.Add(CommonTroopItem.Create<CommonTroopItem>(shouJunLayer));        
            }
            CommonTroopItem item = troopItemList[i];
            item.SetCruciataEnemy(enemy.id).SetStar((byte)enemy.star).SetQuality((byte)enemy.quality);
            item.transform.localPosition = new UnityEngine.Vector3(interval * i, 0, 0);
        }

        for (int i = 0; i < troopItemList.Count; i++)
        {
            troopItemList[i].gameObject.SetActive(i < len);
        }
    }

    /// <summary>
    /// 进入战斗
    /// </summary>
    /// <param name="go"></param>
    private void OnEnterBattleClick(GameObject go)
    {
        if(lineupRule == null)
        {
            // 读取配置失败
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_shujubucunzai"));
            return;
        }
        // FightCallFun is stored globally for later invocation. When it runs, it reads this
        // dialog's towerLevel and dungeonDifficulty.
        GlobalData.StartFightFun = FightCallFun;

        // The battle type and the window to return to are set before the lineup window opens.
        GameCommonValue.Battle = BattleType.TowerBattle;
        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.TowerPanel;
        BattleLineupPanel battleLineupPanel = WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false) as BattleLineupPanel;

        // 拆分
        string[] counts = lineupRule.costCondition.Split(' ');
        string[] heroIDs = lineupRule.troopCondition.Split(' ');

        // troopCondition must be space-separated integers, and costCondition must hold at least
        // two of them; int.Parse throws on any other token. Example: a troopCondition of "101 102"
        // gives ids {101, 102}, and a costCondition of "3 5" passes 3 and 5 to SetLineupRule.
        int[] ids = new int[heroIDs.Length];
        for (int i = 0; i < heroIDs.Length; i++)
        {
            ids[i] = int.Parse(heroIDs[i]);
        }

        // 上阵限制 
        battleLineupPanel.SetLineupRule(ids, int.Parse(counts[0]), int.Parse(counts[1]), lineupRule.desc);
    }

    /// <summary>
    /// Sends the fight request and records the same level and difficulty in BattlBackDate.
    /// </summary>
    private void FightCallFun()
    {
        TowerModel.Instance.CG_TOWER_REQUEST_FIGHT(towerLevel, dungeonDifficulty);
        GlobalData.TowerDataMng.BattlBackDate.SetDungeon(towerLevel, dungeonDifficulty);
    }

    private void GC_TOWER_BATTLE_INFO(object val)
    {
        UpdateUI();
    }

    /// <summary>
    /// Any fight reply closes this dialog; the payload is not read.
    /// </summary>
    private void GC_TOWER_REQUEST_FIGHT(object val)
    {
        Close();
    }

    /// <summary>
    /// Running total for one attrType while SetBuffData merges buffs.
    /// </summary>
    private class TowerBuff
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;       

        /// <summary>
        /// buff类型
        /// </summary>
        public int buffType;

        public float value;

        /// <summary>
        /// 是否按百分比显示
        /// </summary>
        public bool isPercent;

        /// <summary>
        /// Percent values are multiplied by 100 and given a '%' suffix. Others are cast to int,
        /// which truncates toward zero, so 12.7 shows as 12.
        /// </summary>
        public string GetValue()
        {
            if (isPercent)
            {
                return value * 100 + "%";
            }
            return (int)value + string.Empty;
        }
    }
}
