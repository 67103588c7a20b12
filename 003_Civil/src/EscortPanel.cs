/*
 * Runs the escort dialog. OnEnable requests fresh escort data. Initialize caches widgets, binds
 * four stage buttons (keys 1 to 4) and a preview model in a coroutine, and subscribes
 * UpdateEscortData to three escort events that Dispose unsubscribes. Each refresh feeds stage data
 * to the buttons and recomputes remaining attempts and cooldown, which drive the escort button,
 * the clock and the sweep backdrop colour. SetReward handles stage selection. Escort opens the
 * lineup window with FightCallFun as the fight-start callback, while sweep sends CG_ESCORT_SWEEP
 * after local checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Civil;
using Civil.Sound;
using CustomLitJson;
using Config;







public class EscortPanel : JallavanDialogBase
{
    /// <summary>
    /// freeTimes minus used attempts, set in UpdateData. Both the escort and sweep paths need it
    /// above zero.
    /// </summary>
    int leftTimes;

    /// <summary>
    /// Opening level of the last stage passed to SetReward.
    /// </summary>
    int currentOpenLevel;

    /// <summary>
    /// escortBattleModelId of the selected stage. It is the key into EscortDic and the id for
    /// sweep-level lookups.
    /// </summary>
    int currentId;

    /// <summary>
    /// 1-based key of the selected button. It stays 0 until the first SetReward.
    /// </summary>
    int currentIndex;

    int freeTimes;

    // cd时间
    long endTimes;

    // 按钮数组
    GameObject[] itemList;

    // 展示列表
    GameObject itemParentObj;

    // 关闭
    UIButton buttonClose;

    // 开始护送
    UIButton buttonEscort;

    // 快速完成
    GameObject btnSweep;

    // 物料父节点
    Transform spriteContainer;

    // 模型展示
    UITexture textureBg;

    UISprite spriteBg;

    // 护送剩余次数
    UILabel labelTimes;

    // cd tiem
    Clock clockCdTime;

    // 展示人物
    ReplaceWindowModel personModel;

    /// <summary>
    /// Stage buttons keyed 1 to 4, matching the keys of EscortManager.EscortData.
    /// </summary>
    Dictionary<int, EscortItem> escortItemList;

    protected override void OnEnable()
    {
        base.OnEnable();

        AudioManager.Play(AudioEnum.Aduio_Open_EscortTrade);
        //刷新护送系统数据
        EscortModel.Instance.CG_ESCORT_SYSTEM();
    }

    // Use this for initialization
    protected override void Initialize()
    {
        base.Initialize();

        spriteContainer = (Find("Sprite_Container") as GameObject).transform;
        labelTimes = Find("LabelTimes") as UILabel;
        buttonClose = Find("Button_Close") as UIButton;
        buttonEscort = Find("Button_Escort") as UIButton;
        btnSweep = Find("ButtonSweep") as GameObject;
        textureBg = Find("Texture_BG") as UITexture;
        spriteBg = Find("Button_BG") as UISprite;
        (Find("lblSweep") as UILabel).text = LS.Str("bigsail_sweep");
        (Find("LabelTitle") as UILabel).text = LS.Str("escort_title");
        (Find("Label0") as UILabel).text = LS.Str("escort_tips_1");
        (Find("Label1") as UILabel).text = LS.Str("escort_tips_2");
        (Find("Label2") as UILabel).text = LS.Str("escort_tips_3");
        (Find("Button_Label") as UILabel).text = LS.Str("escort_start");
        
        // Reuses an existing Clock on the button if there is one, instead of adding a second.
        clockCdTime = NGUITools.AddMissingComponent<Clock>(buttonEscort.gameObject);

        escortItemList = new Dictionary<int, EscortItem>();

        // The coroutine body runs synchronously up to its first yield, so the buttons are bound as
        // soon as StartCoroutine returns.
        StartCoroutine(InitEscortObj());

        UIEventListener.Get(buttonClose.gameObject).onClick = base.Close;
        UIEventListener.Get(buttonEscort.gameObject).onClick = OnEscortButton;
        UIEventListener.Get(btnSweep).onClick = OnButtonSweep;
		Messenger.AddListener(EscortEvent.ESCORT_REFRESH.ToString(), UpdateEscortData);
        Messenger.AddListener(EscortEvent.ESCORT_VIP_UPDATE.ToString(), UpdateEscortData);
        Messenger.AddListener(EscortEvent.ESCORT_UPDATE_SWEEP.ToString(), UpdateEscortData);
    }

    protected override void Dispose()
    {
        base.Dispose();
        WindowModelManager.GetInstance().RemoveModel(personModel);

		Messenger.RemoveListener(EscortEvent.ESCORT_REFRESH.ToString(), UpdateEscortData);
        Messenger.RemoveListener(EscortEvent.ESCORT_VIP_UPDATE.ToString(), UpdateEscortData);
        Messenger.RemoveListener(EscortEvent.ESCORT_UPDATE_SWEEP.ToString(), UpdateEscortData);
    }

    IEnumerator InitEscortObj()
    {
        // Scene objects Item0 to Item3 map to dictionary keys 1 to 4.
        itemList = new GameObject[4];
        for (int i = 0; i < itemList.Length; i++)
        {
            itemList[i] = Find("Item" + i) as GameObject;
            EscortItem itemVo = NGUITools.AddMissingComponent<EscortItem>(itemList[i]); ;
            itemVo.ParControl = this;
            escortItemList.Add(i + 1, itemVo);
        }
        personModel = WindowModelManager.GetInstance().AddModel<ReplaceWindowModel>(textureBg, 512, 512, 2);
        personModel.SetReplaceModelPath("Models/General/800007");
        WindowModelManager.GetInstance().StartRenderer(personModel);
        yield return null;
    }

    void OnButtonSweep(GameObject go)
    {

        bool isClick = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!isClick)
        {
            return;
        }

        // Checks run in order: cooldown, attempts, level, stage passed, sweep level. The first one
        // that fails shows its tooltip and stops the request.
        if (endTimes > 0)
        {
            string str = "escort_sweep_cd";
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        if (leftTimes <= 0)
        {
            string str = "yiji_cishuyongwan";
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        int lv = GlobalData.PlayerVo.Level;

        if (lv < currentOpenLevel)
        {
            string str = LS.Str("escort_not_level");
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        if (!IsPassbattle(currentIndex))
        {
            string str = LS.Str("escort_sweep_tongguan");
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        if (!IsPassSweepLevel(currentId))
        {
            string str = LS.Str("escort_sweep_dengjitishi");
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        EscortModel.Instance.CG_ESCORT_SWEEP(currentId);
    }

    void OnEscortButton(GameObject obj)
    {
        int lv = GlobalData.PlayerVo.Level;

        bool isClick = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!isClick)
        {
            return;
        }

        if (lv < currentOpenLevel)
        {
            string str = LS.Str("escort_not_level");
            ApplicationGlobal.tooltip.TooltipErrorMessage(str);
            return;
        }

        // When attempts are used up or a cooldown is running, the press does nothing.
        if (leftTimes > 0 && endTimes <= 0)
        {
            // The lineup window later starts the fight through this callback, which sends the
            // selected stage index.
            GlobalData.StartFightFun = FightCallFun;
            GameCommonValue.Battle = BattleType.BT_ESCOR_DUN;
            ApplicationGlobal.gameController.LastSceneWindow = WindowResId.EscortPanel;
            WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false);
        }
    }

    void FightCallFun()
    {
        EscortModel.Instance.CG_ESCORT_DUN(currentIndex);
    }

    void UpdateEscortData()
    {
        var temp = escortItemList.GetEnumerator();
        while(temp.MoveNext())
        {
            Dictionary<int, EscortVo> temps = GlobalData.EscortManager.EscortData;
            EscortItem item = temp.Current.Value;
            // EscortData must hold an entry for each key 1 to 4; the dictionary indexer throws
            // otherwise.
            item.UpdataData(temps[temp.Current.Key], temp.Current.Key);
        }
        UpdateData();
    }

    void UpdateData()
    {
        int UsedTimes = GlobalData.EscortManager.userTimes;
        this.freeTimes = GlobalData.EscortManager.freeTimes;
        // For example, freeTimes 5 and 2 used leave 3.
        leftTimes = freeTimes - UsedTimes;
        this.endTimes = GetEndTimes();

        if (endTimes > 0)
        {
            // 倒计时
            this.clockCdTime.CountDown(CDTimer, endTimes + 1);
            this.clockCdTime.OnFinish = OnFinishCD;
            this.buttonEscort.GetComponent<BoxCollider>().enabled = false;
            this.buttonEscort.SetState(UIButtonColor.State.Disabled, true);
            // A black backdrop marks sweep as unavailable and white marks it as available.
            // OnSweepState applies the same rule on selection.
            spriteBg.color = Color.black;
        }
        else
        {
            if (leftTimes > 0)
            {
                this.buttonEscort.GetComponent<BoxCollider>().enabled = true;
                this.buttonEscort.SetState(UIButtonColor.State.Normal, true);
                // Shows remaining over total, for example "(3/5)" with the 3 in green.
                labelTimes.text = "(" + Util.Instance.GetStringColor(leftTimes.ToString(), ColorType.Green) + "/" + freeTimes + ")";
                if (IsPassbattle(currentIndex) && IsPassSweepLevel(currentId))
                {
                    spriteBg.color = Color.white;
                }
                else
                {
                    spriteBg.color = Color.black;
                }
            }
            else
            {
                string str = LS.Str("yiji_cishuyongwan");
                this.labelTimes.text = Util.Instance.GetStringColor(str, ColorType.Red);
                this.buttonEscort.GetComponent<BoxCollider>().enabled = false;
                this.buttonEscort.SetState(UIButtonColor.State.Disabled, true);
                spriteBg.color = Color.black;
            }
        }
    }

    void CDTimer(long val)
    {
        string strTimes = GameUtils.GetStringHourTime((int)val, 2);
        this.labelTimes.text = Util.Instance.GetStringColor(strTimes, ColorType.Red);
    }

    long GetEndTimes()
    {
        long times = 0;
        // Integer division truncates, so 4500 becomes 4 and any value below 1000 becomes 0,
        // meaning no cooldown.
        times = GlobalData.EscortManager.cdTimes / 1000;
        return times;
    }

    void OnFinishCD()
    {
        // Zeroing endTimes lets the escort and sweep cooldown checks pass again without waiting
        // for a refresh.
        this.endTimes = 0;
        this.buttonEscort.GetComponent<BoxCollider>().enabled = true;
        this.buttonEscort.SetState(UIButtonColor.State.Normal, true);
        if (IsPassbattle(currentId) && IsPassSweepLevel(currentId))
        {
            spriteBg.color = Color.white;
        }
        labelTimes.text = "(" + Util.Instance.GetStringColor(leftTimes.ToString(), ColorType.Green) + "/" + freeTimes + ")";
    }

    bool IsPassbattle(int id)
    {
        EscortVo vo = GlobalData.EscortManager.GetEscortById(id);
        if (vo == null)
        {
            return false;
        }
        // Any value other than 1, and a missing stage, count as not passed.
        if (vo.isPass == 1) // 1 通过 0 未通过
        {
            return true;
        }
        return false;
    }

    bool IsPassSweepLevel(int id)
    {
        int level = GlobalData.PlayerVo.Level;
        int sweepLevel = GlobalData.EscortManager.GetSweepLevel(id);
        // sweepLevel must be positive, so -1 or 0 never allows sweeping. For example, level 40
        // with sweep level 35 gives true.
        if (sweepLevel > 0 && level >= sweepLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The reward preview is rebuilt only when the id changes, and the highlight moves only when
    /// the index changes. The opening level and sweep colour are updated on every call.
    /// </summary>
    public void SetReward(int Id, int idex, int openLevel)
    {
        currentOpenLevel = openLevel;
        if (currentId != Id)
        {
            currentId = Id;
            StartCoroutine(CreateRewardList(Id));
        }

        if (currentIndex != idex)
        {
            currentIndex = idex;
            OnSelect(currentIndex);
        }
        OnSweepState();
    }

    void OnSweepState()
    {
        if (endTimes > 0)
        {
            spriteBg.color = Color.black;
            return;
        }

        if (IsPassbattle(currentId) && IsPassSweepLevel(currentId))
        {
            spriteBg.color = Color.white;
            return;
        }
        spriteBg.color = Color.black;
    }

    IEnumerator CreateRewardList(int uniqueId)
    {
        Dictionary<int, Escort> EscortList = GlobalData.EscortManager.EscortDic;
        // The indexer throws if uniqueId has no entry in EscortDic.
        Escort vo = EscortList[uniqueId];
        int outPutId = vo.outputId;
        if (itemParentObj != null)
        {
            // The previous preview is destroyed before a new one is created under spriteContainer,
            // so only one set is shown.
            GameObjectUtility.DestoryGameObject(itemParentObj, false);
        }
        itemParentObj = OutputManager.Instance.CreatCenterInstancesByOutputId(spriteContainer, outPutId.ToString(), true, true, 110, 110, 3);
        yield return null;
    }

    void OnSelect(int slectId)
    {
        int itemCount = escortItemList.Count;
        // Walks keys 1 to Count, lighting only the selected button's highlight and hiding the
        // rest.
        for (int i = 1; i <= itemCount; i++)
        {
            if (i == slectId)
            {
                escortItemList[i].spriteSelect.gameObject.SetActive(true);
            }
            else
            {
                escortItemList[i].spriteSelect.gameObject.SetActive(false);
            }
        }
    }
}
