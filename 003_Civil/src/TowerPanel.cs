/*
 * Runs the main tower window: a vertical strip of DungeonNum floors around the current level, the
 * resource counts, the star box and a level progress bar. Show lays out the floors, refreshes the
 * labels and requests the tower state. The server's GC_TOWER_SYSTEM reply either sets the floors
 * around the current level or, after a newly passed floor, runs PlayPassEffect, which scrolls the
 * strip down one floor with the grid tween. When the tween ends, OnFinished moves the top floor to
 * the bottom, one level past the others, and re-sorts the floors. Other protocol replies refresh
 * single floors or the labels, and a claimed star box opens a chest panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Config;

public class TowerPanel : JallavanDialogBase
{
	#region Field
    // 上层下层动画
	private TweenPosition gridTweenPosition;
	private GameObject grid;
	private GameObject item;
	private UISprite spriteStarBox;
	private UIButton buttonExchange;
	private UIButton buttonBack;
	private UISlider progressBar;
	private UISprite barBackground;
	private UISprite barBackFore;

    // 炼金兑换 星星计数 点数
	private UILabel labelDuiHuan;
	private UILabel labelSuiPian;
	private UILabel labelNengLiang;
	private UILabel labelStarNum;
	private UILabel labelFuShi;
	private GameObject boxEffect;

    // 炼金塔的标题
    private UILabel labelTitle;
    private GameObject markLevel;
    
    /// <summary>
    /// DelayRunNext ignores scroll requests until this time, so a running tween cannot be restarted
    /// midway.
    /// </summary>
    private float nextCanTweenPositionTime;
    /// <summary>
    /// The tween's configured delay. DelayRunNext adds extra delay to it and OnFinished restores
    /// it.
    /// </summary>
    private float gridTweenDelay;
    /// <summary>
    /// Set only by the first fog-of-war message. Until then GC_TOWER_SYSTEM just shows the levels
    /// and never animates a pass.
    /// </summary>
    private bool canPlayPassEffect = false;

	private List<TowerLevelFloor> levelFloorList = new List<TowerLevelFloor>();
	private int itemHight = 400;

    // 显示的层数
    private int DungeonNum = 4;
	#endregion

	#region Function
	protected override void Initialize()
	{
		base.Initialize();

		this.gridTweenPosition = Find("GirdTweenPosition") as TweenPosition;
		this.grid = Find("Grid") as GameObject;
		this.item = Find("Item") as GameObject;
		this.buttonExchange = Find("Button_Exchange") as UIButton;
		this.buttonBack = Find("Button_Back") as UIButton;
		this.progressBar = Find("ProgressBar") as UISlider;
		this.barBackground = Find("BarBackground") as UISprite;
		this.barBackFore = Find("BarBackFore") as UISprite;
        this.spriteStarBox = Find("Sprite_StarBox") as UISprite;
		this.labelDuiHuan = Find("Label_DuiHuan") as UILabel;
		this.labelSuiPian = Find("Label_SuiPian") as UILabel;
		this.labelNengLiang = Find("Label_NengLiang") as UILabel;
		this.labelStarNum = Find("Label_StarNum") as UILabel;
		this.labelFuShi = Find("Label_FuShi") as UILabel;
        this.labelTitle = Find("Label_Title") as UILabel;
        this.markLevel = Find("MarkLevel") as GameObject;
		
		this.labelDuiHuan.text = LS.Str("tower_duihuan");
		this.labelTitle.text = LS.Str("tower_digong");

		// Floor spacing comes from the template's height and replaces the default of 400.
		this.itemHight = item.GetComponent<UIWidget>().height;
		gridTweenPosition.SetOnFinished(OnFinished);
		this.gridTweenDelay = gridTweenPosition.delay;
		UIEventListener.Get(this.buttonExchange.gameObject).onClick = this.OnExchangeClick;
        UIEventListener.Get(this.spriteStarBox.gameObject).onClick = this.OnStarBoxClick;
		UIEventListener.Get(this.buttonBack.gameObject).onClick = this.Close;


		// The last floor reuses the template itself rather than a clone. Each floor starts at
		// level i, and Show re-sorts their positions later.
		for(int i = levelFloorList.Count; i < DungeonNum; i++)
		{
			GameObject floor = (i == DungeonNum - 1)? item: NGUITools.AddChild(grid, item);
			TowerLevelFloor cell = floor.AddMissingComponent<TowerLevelFloor>();
			cell.Initialize();
			cell.SetTowerLevel(i);
			this.levelFloorList.Add(cell);
		}

        InitMarkLevel();

        // 上层动画效果
        ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_biao",barBackFore.gameObject);
        
		// Every listener added here is removed in Dispose, so the two lists must change together.
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_SYSTEM).ToString(), GC_TOWER_SYSTEM);
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_RESOURCE_INFO).ToString(), GC_TOWER_RESOURCE_INFO);
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_LEVELUP).ToString(), GC_TOWER_LEVELUP); // 推进层数
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_REWARD_INFO).ToString(), GC_TOWER_REWARD_INFO); // 层和难度的奖励信息
        Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_STAR_TREASURE).ToString(), GC_TOWER_STAR_TREASURE); // 星星宝箱
        Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_REWARD_RESULT).ToString(), GC_TOWER_REWARD_RESULT);// 关卡（通关）和难度奖励
        Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_EXCHANGE_RESULT).ToString(), GC_TOWER_EXCHANGE_RESULT); // 兑换奖励
        Messenger.AddListener("bm_fog_of_war_first_time", OnOpenFogFirst );
	}

    protected override void Dispose()
    {
        base.Dispose();
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_SYSTEM).ToString(), GC_TOWER_SYSTEM);
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_RESOURCE_INFO).ToString(), GC_TOWER_RESOURCE_INFO);
		
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_LEVELUP).ToString(), GC_TOWER_LEVELUP); // 推进层数
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_REWARD_INFO).ToString(), GC_TOWER_REWARD_INFO); // 层和难度的奖励信息
        Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_STAR_TREASURE).ToString(), GC_TOWER_STAR_TREASURE); // 星星宝箱
        Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_REWARD_RESULT).ToString(), GC_TOWER_REWARD_RESULT);// 关卡（通关）和难度奖励
        Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_EXCHANGE_RESULT).ToString(), GC_TOWER_EXCHANGE_RESULT); // 兑换奖励
        Messenger.RemoveListener("bm_fog_of_war_first_time", OnOpenFogFirst);
    }

    // 标志等级，根据配置
    private void InitMarkLevel()
    {
        // Config row 2066001 holds a comma-separated list of levels. Each entry gets a cloned
        // marker placed at that level's bar position.
        CommonData data = DATA.GetItemInFileById("common", 2066001) as CommonData;
        if (data == null)
            return;

        string levelData = data.val;
        string[] split = levelData.Split(',');
        // The bar runs vertically, so its height is the length. Example: with MaxLevelNum 51,
        // level 26 gives BarValue 0.5 and a marker half the height down.
        int uiWidth = barBackground.height;
        markLevel.SetActive(true);
        for (int i = 0; i < split.Length; i++)
        {
            GameObject icon = NGUITools.AddChild(markLevel.transform.parent.gameObject, markLevel);
            icon.transform.FindChild("Label").GetComponent<UILabel>().text = split[i].ToString();
            int level = 1;
            int.TryParse(split[i], out level);
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, -uiWidth * BarValue(level), 0);
        }
        // Hides the template after cloning so that only the placed markers show.
        markLevel.SetActive(false);
    }
    

    protected override void Show()
    {
        base.Show();
        //初始化当前层并按钮
        SortDungeon();
        UpdateUI();

        // 同步炼金塔信息
        TowerModel.Instance.CG_TOWER_SYSTEM();
    }

    void UpdateUI()
    {
        this.labelFuShi.text = GlobalData.TowerDataMng.Rune.ToString();
        this.labelNengLiang.text = GlobalData.TowerDataMng.Energy.ToString();
        this.labelSuiPian.text = GlobalData.TowerDataMng.Scrap.ToString();

        // 星星
        Tower_starData starData = CanOpenSatrBox();
        // Shows "have/needed" for the next box, such as 12/30, or only the count when no next box
        // row exists.
        this.labelStarNum.text = GlobalData.TowerDataMng.Star + ((starData != null) ? "/" + starData.star : string.Empty );

        // 星星宝箱的特效
        bool isCanOpenSatrBox = starData != null && starData.star <= GlobalData.TowerDataMng.Star;
        // Creates the effect the first time a box can be opened; after that it is only toggled.
        if (isCanOpenSatrBox && boxEffect == null)
            boxEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_xiaoxiangzi", spriteStarBox.gameObject);
        if (boxEffect != null)
            boxEffect.SetActive(isCanOpenSatrBox);
    }

    //层改变时根据当前层设置各层的层数
	private void SetCurLevel(int curLevel)
	{
		for(int i = 0, l = levelFloorList.Count; i < l; i++)
        {
            // Index i gets curLevel + i - 1, so index 0 shows the level above and index 1 the
            // current level. Example: curLevel 5 with 4 floors gives 4, 5, 6 and 7.
            levelFloorList[i].SetTowerLevel(curLevel + i - 1);	
        }

		// 进度条
		progressBar.value = BarValue(curLevel);
	}

	// 按顺序排列各层的位置和深度
	private void SortDungeon()
	{
		TowerLevelFloor floor = null;
		for(int i = 0, l = levelFloorList.Count; i < l; i++)
		{
			floor = levelFloorList[i];
			// Index i sits at y = -itemHight * (i - 1), so index 0 is one slot above the origin
			// and the current level at index 1 is at the origin.
			floor.transform.localPosition =  new Vector3(0, -itemHight * (i - 1), 0) ;
			// Depth l - i draws earlier entries over later ones.
			floor.SetBgDepth(l - i);
			floor.UpdateUI();
		}
	}

    void OnStarBoxClick(GameObject go)
    {
        Tower_starData starData = CanOpenSatrBox();
        if (starData == null)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_baoxianglingwan"));
            return;
        }
        // With too few stars it only previews the box reward list. Otherwise it claims box
        // StarBoxId + 1.
        if (starData.star > GlobalData.TowerDataMng.Star)
        {
            ActivityRewardPanel panel = WindowStack.Instance.OpenWindow(WindowResId.ActivityRewardPanel, this, false) as ActivityRewardPanel;
                panel.SetOutputId(starData.outputId, LS.Str("tower_baoxiangjianli"), false);
        }
        else
        {
            TowerModel.Instance.CG_TOWER_STAR_TREASURE(GlobalData.TowerDataMng.StarBoxId + 1);
        }
    }

	// 算力，炼金兑换界面
	private void OnExchangeClick(GameObject go)
	{
		WindowStack.Instance.OpenWindow(WindowResId.TowerShopPanel, WindowStack.Instance.CurrentTopWindow, false);
	}

	// 移动第一排地下城到第二排地下城
	private void MoveToNextDungenon()
	{
		if(!HasNextDungenon())
			return;

		gridTweenPosition.ResetToBeginning();
		gridTweenPosition.PlayForward();
		// Blocks further scrolls until the tween's delay and duration plus 0.05 s have passed.
		nextCanTweenPositionTime = Time.time + gridTweenPosition.delay + gridTweenPosition.duration + 0.05f;
	}

	private bool HasNextDungenon()
	{
		// No scroll when the floor at index 1 is already at or past LastLevel.
		if(levelFloorList.Count < 0 || levelFloorList[1].TowerLevel >= GlobalData.TowerDataMng.LastLevel)
			return false;
		
		return true;
	}

	private void OnFinished()
	{
        // 动画播放结束后还原初始状态
		gridTweenPosition.delay = gridTweenDelay;
		if(HasNextDungenon())
		{
            //播放完毕后把当前层重置为下一层
			TowerLevelFloor floor = levelFloorList[0];
			// Moves the top floor to the end with its level raised by the count. Example: floors
			// 4, 5, 6 and 7 become 5, 6, 7 and 8.
			floor.SetTowerLevel(floor.TowerLevel + levelFloorList.Count);
			levelFloorList.Add(floor);
			levelFloorList.RemoveAt(0);
		}

		progressBar.value = BarValue(levelFloorList[1].TowerLevel);
		// Resets the grid to its origin while SortDungeon moves every floor up one slot, so the
		// view matches the tween's end position.
		grid.transform.localPosition = Vector3.zero;
		SortDungeon();
	}

	private float BarValue(int level)
	{
		// Maps level 1 to 0 and MaxLevelNum to 1, linear in between.
		return (float)(level - 1) / (GlobalData.TowerDataMng.MaxLevelNum - 1);
	}

	// 能打开当前可以打开的星星宝箱
    // 根据宝箱当前的id号如果等于数之表的已领取的值当前打开宝箱的值是已领取值加上1
	private Tower_starData CanOpenSatrBox()
	{
		// The next box is the tower_star row keyed StarBoxId + 1. It returns null when no such row
		// exists.
		Dictionary<int, object> starData = DATA.GetItemsByFilename("tower_star") as Dictionary<int, object>;
        if (starData.ContainsKey(GlobalData.TowerDataMng.StarBoxId + 1))
            return starData[GlobalData.TowerDataMng.StarBoxId + 1] as Tower_starData;
        return null;
	}

    private void DelayRunNext(float delay = 0)
    {
        // Ignored while a previous scroll is still in progress.
        if (nextCanTweenPositionTime > Time.time)
            return;
        // 当前层设置为上一层
        SetCurLevel(GlobalData.TowerDataMng.CurLevel - 1);
        // 数值是要播放的时间间隔
        gridTweenPosition.delay = gridTweenDelay + delay;
        MoveToNextDungenon();
    }

    void OnOpenFogFirst()
    {
        canPlayPassEffect = true;
        StartCoroutine(PlayPassEffect(1f));
    }

    IEnumerator PlayPassEffect(float delay = 0)
    {
        // Waits one frame before reading the battle-return data.
        yield return null;
        TowerBattleBackData battlBackDate = GlobalData.TowerDataMng.BattlBackDate;
        if (!battlBackDate.IsNewPassLevelFloor())
            yield break;

        bool isNewPassDungeon = battlBackDate.IsNewPassDungeon();

        // For a newly passed dungeon, the scroll waits an extra 1.5 s so the card's 1.2 s crown
        // effect plays first.
        DelayRunNext(isNewPassDungeon ? delay + 1.5f : delay);

        if (isNewPassDungeon)
        {
            // 0 - 2 地下城
            yield return new WaitForSeconds(delay);
            for (int i = 0; i < levelFloorList.Count; i++)
            {
                levelFloorList[i].PlayPassEffect();
            }
        }

        // Clears the battle-return data so the same pass is not replayed.
        battlBackDate.Reset();
    }

    void UpdateFlorr(int level)
    {
        for (int i = 0; i < levelFloorList.Count; i++)
        {
            if (levelFloorList[i].TowerLevel == level)
            {
                levelFloorList[i].UpdateUI();
            }
        }
    }
   
    // 炼金塔系统
    void GC_TOWER_SYSTEM(object val)
	{
        // 当前已经过层, 移动
        if (GlobalData.TowerDataMng.BattlBackDate.IsNewPassLevelFloor() && canPlayPassEffect)
        {
            StartCoroutine(PlayPassEffect());
        }
        else // 之前没有过层，展示
        {
            SetCurLevel(GlobalData.TowerDataMng.CurLevel);
        }

        UpdateUI();
        // 再次发送关卡信息
        TowerModel.Instance.RequestLevelInfo(GlobalData.TowerDataMng.CurLevel);
	}

	// 炼金系统资源信息
	void GC_TOWER_RESOURCE_INFO(object val)
	{
		UpdateUI();
	}

	// 推进层数
	void GC_TOWER_LEVELUP(object val)
	{
		C2080_GC_TOWER_LEVELUP data = val as C2080_GC_TOWER_LEVELUP;

		//成功推进层数
        // 如果是前进推进，请请求服务端，服务端返回GC_TOWERSYSTEM更新界面
        if (data.status == 0 && data.level != data.nextLevel)
        {
            //发送当前层的协议，协议会返回刷新打开新层
            TowerModel.Instance.RequestLevelInfo(GlobalData.TowerDataMng.CurLevel);
            DelayRunNext();
        }
	}

    // 更新层和难度的信息
	void GC_TOWER_REWARD_INFO(object val)
	{
		C2080_GC_TOWER_REWARD_INFO data = val as C2080_GC_TOWER_REWARD_INFO;
		if(data.status == 0)
            UpdateFlorr(data.level);
	}

    // 层和难度的奖励
	void GC_TOWER_REWARD_RESULT(object val)
	{
		C2080_GC_TOWER_REWARD_RESULT data = val as C2080_GC_TOWER_REWARD_RESULT;
        if (data.status == 0)
            UpdateFlorr(data.level);
	}

	//  兑换奖励
	void GC_TOWER_EXCHANGE_RESULT(object val)
	{
		C2080_GC_TOWER_EXCHANGE_RESULT data = val as C2080_GC_TOWER_EXCHANGE_RESULT;
        if (data.status == 0)
            UpdateFlorr(data.level);
	}

    // 星星宝箱 领取成功后显示奖励面板
    void GC_TOWER_STAR_TREASURE(object val)
    {
        C2080_GC_TOWER_STAR_TREASURE data = val as C2080_GC_TOWER_STAR_TREASURE;
        // Reuses an open chest panel if there is one, otherwise opens a new one, then fills it
        // with the rewards.
        if (data != null && data.status == 0)
        {
            UpdateUI();
            OpenTreasureChestsPanel chestPanel = WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) as OpenTreasureChestsPanel;
            if (chestPanel == null)
                chestPanel = WindowStack.Instance.OpenWindow(WindowResId.OpenTreasureChestsPanel, this, false) as OpenTreasureChestsPanel;
            chestPanel.SetRewardListData(TreasureChestType.TOWER_STARBOX, data.rewardList);
        }
    }
	#endregion
}
