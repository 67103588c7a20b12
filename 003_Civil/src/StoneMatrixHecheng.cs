/*
 * Drives the stone-combining window. Up to five stones of one model are placed into slots,
 * optional zhenshifen items raise the success rate, and a compose request goes to the server. Slot
 * entities live in gameObjectList, built in Initialize in the same order as mountObjs, so index i
 * of one matches index i of the other. Left-bag clicks arrive through the static ClickLeftItem and
 * fill slots via Put, and each change redraws rate and gold cost. The server reply GC_LAW_COMPOSE
 * starts a success or failure coroutine, which sets isEffect to block input, clears slots and
 * refreshes the bag once the effect time has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 符文石头合成
/// </summary>
public class StoneMatrixHecheng : WindowBase
{
    #region 成员变量
    protected GameObject gObjCaiLiao1;
    protected GameObject gObjCaiLiao2;
    protected GameObject gObjCaiLiao3;
    protected GameObject gObjCaiLiao4;
    protected GameObject gObjCaiLiao5;

    // 材料节点数组
    private GameObject[] mountObjs;
    private GameObject goldIcon;
    private GameObject effectChenggong;
    private GameObject effectShibai;

    protected GameObject gObjHeCheng;
    protected UISprite btnSpriteZhenShiFenCao;
    protected UISprite btnSpriteZhaiChuCao;
    protected UISprite spriteJingDuTiao;
    protected UISprite btnSpriteHeCheng;
    protected UISprite btnSpriteFanHui;
    private UISprite spriteEffectMount; // 效果挂载点

    private UISprite spriteZhengshifen; // 整师风道具图标

    protected UILabel lblShuZhi;
    protected UILabel lblJinDuZhi;
    protected UILabel lblHeCheng;
    protected UILabel lblFanHuiZhenFa;
    protected UILabel lblXiaoHaoZhi;

    private Animator effectAnimator;

    private StoneMatrixEntity _stoneMatrix;
    /// <summary>
    /// Five slot entities created in Initialize. A slot counts as filled when its Has is true, and
    /// every query below scans this list in index order.
    /// </summary>
    private List<StoneMatrixEntity> gameObjectList = new List<StoneMatrixEntity>();

    private int needGold = 0;
    private int curUseZhenshifen = 0; // 当前使用的整师份个数
    /// <summary>
    /// Set true while a success or failure coroutine runs; ClickLeftItemWhenHecheng and the combine
    /// button do nothing while it is set.
    /// </summary>
    public bool isEffect = false;

    private StoneMatrixFenClick fenClick = null;
    private StoneMatrixFenMinusClick minusFenClick = null;

    /// <summary>
    /// Items added or removed per second of holding a zhenshifen button, read from config in
    /// ZhenshiFenClickDeal; zero switches both buttons to single-click handlers.
    /// </summary>
    private int NumPerSecond;
    #endregion


    #region 基础方法
    /// <summary>
    /// Creates the central result entity on first use, under gObjHeCheng at 1.5 scale, so
    /// gObjHeCheng must already be found; Initialize assigns it, and nothing there reads this
    /// property.
    /// </summary>
    private StoneMatrixEntity stoneMatrix
    {
        get
        {
            if (_stoneMatrix == null)
            {
                GameObject skillTreeUI = ResourceLoader.Instantiate("UI/StoneMatrix/StoneMatrixStoneEntity", gObjHeCheng);
                skillTreeUI.transform.localScale = Vector3.one * 1.5f;
                _stoneMatrix = skillTreeUI.AddComponent<StoneMatrixEntity>();
            }
            return _stoneMatrix;
        }
    }
    /// <summary>
    /// UI初始化
    /// </summary>
    protected override void Initialize()
    {
        // Forces the window's local z to 100 while keeping x and y.
        this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, 100);
        this.gObjCaiLiao1 = this.transform.Find("cailiaojihe/GObj_cailiao1").gameObject;
        this.gObjCaiLiao2 = this.transform.Find("cailiaojihe/GObj_cailiao2").gameObject;
        this.gObjCaiLiao3 = this.transform.Find("cailiaojihe/GObj_cailiao3").gameObject;
        this.gObjCaiLiao4 = this.transform.Find("cailiaojihe/GObj_cailiao4").gameObject;
        this.gObjCaiLiao5 = this.transform.Find("cailiaojihe/GObj_cailiao5").gameObject;

        effectAnimator = trans.Find("GameObject/Effect_ZFhc").GetComponent<Animator>();
        this.btnSpriteZhenShiFenCao = this.transform.Find("Sprite_zhenshifeng/BtnSprite_ZhenshifenCao").GetComponent<UISprite>();
        this.btnSpriteZhaiChuCao = this.transform.Find("Sprite_zhenshifeng/BtnSprite_zhaichucao").GetComponent<UISprite>();
        // Must run after both zhenshifen button sprites above are found, since it attaches
        // components or click handlers to them.
        ZhenshiFenClickDeal();
        this.lblShuZhi = this.transform.Find("Sprite_zhenshifeng/Label_shuzhi").GetComponent<UILabel>();
        this.gObjHeCheng = this.transform.Find("GObj_hecheng").gameObject;
        this.spriteEffectMount = this.gObjHeCheng.transform.Find("Sprite_effectMount").GetComponent<UISprite>();

        this.spriteJingDuTiao = this.transform.Find("jingdutiao /Sprite_jingdutiao").GetComponent<UISprite>();
        this.lblJinDuZhi = this.transform.Find("jingdutiao /Label_jinduzhi").GetComponent<UILabel>();
        // The success-rate label starts at 0 before any stone is placed.
        this.lblJinDuZhi.text = LS.StrFormat("stonematrix_chenggonglv", 0);

        this.btnSpriteHeCheng = this.transform.Find("BtnSprite_hecheng").GetComponent<UISprite>();
        this.lblHeCheng = this.transform.Find("BtnSprite_hecheng/Label_hecheng").GetComponent<UILabel>();
        this.lblHeCheng.text = LS.Str("stonematrix_ZhenfaHecheng");

        this.btnSpriteFanHui = this.transform.Find("BtnSprite_fanhui").GetComponent<UISprite>();
        this.lblFanHuiZhenFa = this.transform.Find("BtnSprite_fanhui/Label_fanhuizhenfa").GetComponent<UILabel>();
        this.lblFanHuiZhenFa.text = LS.Str("stonematrix_fanhuizhenfa");

        this.lblXiaoHaoZhi = this.transform.Find("sprite_xiaohao/Label_xiaohaozhi").GetComponent<UILabel>();
        this.spriteZhengshifen = this.transform.Find("Sprite_zhenshifeng/Sprite_Zhenshifen").GetComponent<UISprite>();
        goldIcon = this.transform.Find("sprite_xiaohao").gameObject;

        UIEventListener.Get(btnSpriteHeCheng.gameObject).onClick = OnBtnSprite_hechengClick;
        UIEventListener.Get(btnSpriteFanHui.gameObject).onClick = OnBtnSprite_fanhuiClick;
        // All five slot mounts share one handler, which finds the clicked slot by comparing
        // against mountObjs.
        UIEventListener.Get(gObjCaiLiao1.gameObject).onClick = OnCaosClick;
        UIEventListener.Get(gObjCaiLiao2.gameObject).onClick = OnCaosClick;
        UIEventListener.Get(gObjCaiLiao3.gameObject).onClick = OnCaosClick;
        UIEventListener.Get(gObjCaiLiao4.gameObject).onClick = OnCaosClick;
        UIEventListener.Get(gObjCaiLiao5.gameObject).onClick = OnCaosClick;

        // 初始化材料节点
        mountObjs = new GameObject[5];
        mountObjs[0] = gObjCaiLiao1;
        mountObjs[1] = gObjCaiLiao2;
        mountObjs[2] = gObjCaiLiao3;
        mountObjs[3] = gObjCaiLiao4;
        mountObjs[4] = gObjCaiLiao5;

        // Gold cost text and icon stay hidden until UpdateConsume finds a cost.
        lblXiaoHaoZhi.text = string.Empty;
        goldIcon.SetActive(false);

        // 生成5个石块预制件，动态绑定脚本，并初始化成员变量，添加到挂载数组中
        for (int i = 0; i < 5; i++)
        {
            GameObject skillTreeUI = ResourceLoader.Instantiate("UI/StoneMatrix/StoneMatrixStoneEntity");
            StoneMatrixEntity stonematrixEntity = skillTreeUI.AddComponent<StoneMatrixEntity>();
            gameObjectList.Add(stonematrixEntity);
            // Each entity is parented to the mount with the same index, which OnCaosClick relies
            // on to map a clicked mount to its slot; it stays hidden until Put fills it.
            skillTreeUI.transform.parent = mountObjs[i].transform;
            skillTreeUI.transform.localPosition = Vector3.zero;
            skillTreeUI.transform.localScale = Vector3.one;
            skillTreeUI.gameObject.SetActive(false);
        }

        // 初始化效果
        GameObject effectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_ZFhechengcg", spriteEffectMount.transform);
        // Success and failure effects share the same offset on the effect mount and start hidden.
        effectObj.transform.localPosition = new Vector3(-33.6f, 14.86f);
        effectObj.SetActive(false);
        effectChenggong = effectObj;

        effectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_ZFhechengsb", spriteEffectMount.transform);
        effectObj.transform.localPosition = new Vector3(-33.6f, 14.86f);
        effectObj.SetActive(false);
        effectShibai = effectObj;

        // Compose results arrive on this protocol key. Dispose removes the listener by the same
        // key, so both must change together.
        Messenger.AddListenerProtocol(20641008.ToString(), GC_LAW_COMPOSE);
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListenerProtocol(20641008.ToString(), GC_LAW_COMPOSE);
    }

    protected override void Show()
    {
        base.Show();
        // Each time the window shows, the zhenshifen count is reset, and every slot and the
        // central result entity are emptied.
        SetCurNumZero();
        ClearStones();
    }
    #endregion

    #region 其他方法
    /// <summary>
    /// Opens the window with the stone matrix panel as its parameter.
    /// </summary>
    public static void ShowPanel(StoneMatrixPanel matrixPanel)
    {
        WindowStack.Instance.OpenWindow(WindowResId.StoneMatrixHechengPanel, matrixPanel);
    }

    public static void ClosePanel()
    {
        StoneMatrixHecheng panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) as StoneMatrixHecheng;
        if (panel != null)
        {
            panel.Close();
        }
    }

    /// <summary>
    /// Static entry for left-bag clicks; ignored when the window is not open.
    /// </summary>
    public static void ClickLeftItem(int modelId, int curNum)
    {
        StoneMatrixHecheng panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) as StoneMatrixHecheng;
        if (panel == null)
        {
            return;
        }
        panel.ClickLeftItemWhenHecheng(modelId, curNum);
    }

    public static void Combine()
    {
        StoneMatrixHecheng panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) as StoneMatrixHecheng;
        if (panel == null)
        {
            return;
        }
        panel.Hecheng();
    }

    /// <summary>
    /// Returns null when the window is closed or no slot is filled.
    /// </summary>
    public static int[] GetModelIds()
    {
        StoneMatrixHecheng panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) as StoneMatrixHecheng;
        if (panel == null)
        {
            return null;
        }

        return panel.GetReadyStoneIds();
    }

    /// <summary>
    /// Sends a compose request only when at least two slots are filled and gold is enough;
    /// otherwise it shows an error, or a prompt that opens the gold panel. GetNeedGold yields -1
    /// when no cost is found, so the comparison then passes for any gold of -1 or more.
    /// </summary>
    public void Hecheng()
    {
        int curGold = GlobalData.PlayerVo.gold;
        listStone[] stonelist = this.GetReadyStones();
        if (stonelist == null || stonelist.Length < 2)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_DeiLiangKe"));
            return;
        }
        if (curGold >= GetNeedGold())
        {
            // The request carries the zhenshifen count the player has set.
            int num = GetZhenshifen();
            if (stonelist != null)
            {
                CG_LAW_COMPOSE(stonelist, num);
            }
        }
        else
        {
            string msg = LS.Str("common_not_gold");
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(msg, () =>
            {
                WindowStack.Instance.OpenWindow(WindowResId.GoldenTouchPanel);
            }, LS.Str("queren_16"));
        }
    }

    /// <summary>
    /// Adds stones of one model into the slots, and refuses level 10 or higher. With all slots
    /// empty, at least two stones are needed. With all slots full, a different model with two or
    /// more replaces the whole set, while the same model reports no free slot. With some slots
    /// filled, only the same model is accepted. Example: two slots free and seven held puts two.
    /// </summary>
    private void ClickLeftItemWhenHecheng(int modelid, int curNum)
    {
        if (isEffect)
        {
            return;
        }

        Law_stone_attrData attriData = GlobalData.StoneDataMng.GetData(modelid);
        int stoneLevel = attriData.level;
        if (stoneLevel >= 10)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_ZuiGaoJiLe"));
            return;
        }
        int curItemModel = CurItemModel();
        // Number of empty slots, which is 5 when nothing is placed.
        int left = leftHoleNumb();
        if (curItemModel == 0)
        {
            if (curNum < 2)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_DeiLiangKe"));
            }
            else
            {
                HeChengZengjia(left, curNum, modelid);
            }
        }
        else
        {
            if (left < 1)
            {
                if (curItemModel != modelid)
                {
                    if (curNum < 2)
                    {
                        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_DeiLiangKe"));
                    }
                    else
                    {
                        this.ClearStones();
                        // After ClearStones all five slots are empty, so up to five are placed.
                        HeChengZengjia(5, curNum, modelid);
                    }
                }
                else
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_MeiKongLe"));
                }
                return;
            }
            if (modelid != curItemModel)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_DeiFangYiYangDe"));
                return;
            }
            HeChengZengjia(left, curNum, modelid);
        }
    }

    /// <summary>
    /// Places the smaller of the free-slot count and the held count; for example, left 3 and has 5
    /// puts 3.
    /// </summary>
    private void HeChengZengjia(int left, int has, int modelid)
    {
        if (left > has)
        {
            Put(modelid, has);
        }
        else
        {
            Put(modelid, left);
        }
    }

    /// <summary>
    /// 当前概率
    /// </summary>
    /// <returns></returns>
    private float CurRate(out float maxRate)
    {
        // Counts filled slots and takes level and type from them. It then asks StoneDataMng for
        // the base rate of making level+1 from that many stones, and adds the per-item bonus times
        // the zhenshifen count. Example: base 40 with 3 items at 5 each gives 55. maxRate comes
        // from the matching maximum lookup.
        int count = 0;
        int stoneMaxLevel = 0;
        float rateZhenshifen = float.Parse(GlobalData.CommonValue.GetValue(2064001)); // 每个整师风增加的概率
        int stoneType = 0;
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (gameObjectList[i].Has)
            {
                // Each filled slot overwrites these, so the last filled slot wins;
                // ClickLeftItemWhenHecheng places one model at a time, so all filled slots agree.
                stoneMaxLevel = gameObjectList[i].Level;
                stoneType = gameObjectList[i].StoneType;
                count++;
            }
        }
        float baseRate = GlobalData.StoneDataMng.GetPercent(stoneType, stoneMaxLevel + 1, count);
        float rate = baseRate + (float)curUseZhenshifen * rateZhenshifen;

        maxRate = GlobalData.StoneDataMng.GetMaxPercent(stoneType, stoneMaxLevel + 1, count);

        return rate;
    }

    /// <summary>
    /// 更新合成进度条
    /// </summary>
    public void UpdateRate()
    {
        float rateZhenshifen = float.Parse(GlobalData.CommonValue.GetValue(2064001));
        float maxRate = 0;
        float rate = CurRate(out maxRate);
        // The cap never exceeds 100, even if the lookup returns more.
        if (maxRate > 100)
        {
            maxRate = 100;
        }
        // When the rate overshoots the cap, the zhenshifen count drops by the whole items that the
        // excess covers, and the shown rate is clamped. Example: cap 100, rate 107, bonus 5 gives
        // excess 7, and 1.4 floors to 1 item removed.
        if (rate > maxRate)
        {
            float cha = rate - maxRate;
            float dec = cha / rateZhenshifen;
            curUseZhenshifen -= (int)Mathf.Floor(dec);
            UpdateZhenshifenGeshu();
            rate = maxRate;
        }
        // Bar width is 322 times the rate fraction, truncated; a rate of 50 gives 161.
        float fPercent = rate / 100;
        float barFilldWidth = 322; // 进度条宽度
        float progBarWidth = (int)(barFilldWidth * fPercent);
        float temp = spriteJingDuTiao.border.x + spriteJingDuTiao.border.y;
        // A width smaller than the sprite's border x plus y is drawn as a Simple sprite, otherwise
        // as Sliced.
        if (progBarWidth < temp)
        {
            spriteJingDuTiao.type = UIBasicSprite.Type.Simple;
        }
        else
        {
            spriteJingDuTiao.type = UIBasicSprite.Type.Sliced;
        }
        spriteJingDuTiao.width = (int)progBarWidth;
        lblJinDuZhi.text = LS.StrFormat("stonematrix_chenggonglv", rate);
    }

    /// <summary>
    /// Maps a stone count to a percent: 5 to 100, 4 to 80, 3 to 60, 2 to 40, and any other count to
    /// 0.
    /// </summary>
    private int GetMaxPercent(int num)
    {
        int per = 0;
        if (num == 5)
        {
            per = 100;
        }
        else if (num == 4)
        {
            per = 80;
        }
        else if (num == 3)
        {
            per = 60;
        }
        else if (num == 2)
        {
            per = 40;
        }
        return per;
    }

    /// <summary>
    /// 合成失败
    /// </summary>
    /// <param name="num">几个材料</param>
    public void HechengFail(int num)
    {
        // Plays the failure sound and animation, then waits in a coroutine for the animator's
        // current-state length before removing num stones.
        AudioManager.Play(AudioEnum.StoneMatrix_503);
        effectAnimator.Play("Effect_ZFhcsb");
        this.StartCoroutine(WaitHechengFail(this.effectAnimator.GetCurrentAnimatorStateInfo(0).length, num));
    }

    /// <summary>
    /// Waits the effect time plus one second with isEffect set, then removes num filled stones
    /// starting from the highest slot index. Example: slots 0 to 3 filled and num 2 clears slots 3
    /// and 2. The model id is read before removal so the loss message can still name the stone.
    /// </summary>
    IEnumerator WaitHechengFail(float t, int num)
    {
        this.isEffect = true;
        yield return new WaitForSeconds(t + 1);

        // 从后往前把石块去掉
        int count = 0;
        int curModelId = this.CurItemModel();
        for (int i = this.gameObjectList.Count - 1; i > -1; i--)
        {
            if (this.gameObjectList[i].Has)
            {
                gameObjectList[i].HeChengGetOut();
                count++;
                if (count == num)
                {
                    break;
                }
            }
        }
        // The zhenshifen used in the attempt is reset, and rate and counter are redrawn for the
        // stones left.
        this.curUseZhenshifen = 0;
        UpdateRate();
        UpdateZhenshifenGeshu();
        this.stoneMatrix.ZhenfaGetOut();
        string mname = string.Empty;
        Law_stone_attrData attriData = GlobalData.StoneDataMng.GetData(curModelId);
        // Chooses a localized suffix by runeType 0, 1 or anything else; it is appended to the
        // stone name in the loss message along with the count lost.
        if (attriData.runeType == 0)
        {
            this.name = LS.Str("stonematrix_jinghua");
        }
        else if (attriData.runeType == 1)
        {
            this.name = LS.Str("stonematrix_fuwen");
        }
        else
        {
            this.name = LS.Str("stonematrix_yinji");
        }
        mname = attriData.name + this.name;
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFormat("stonematrix_SunShiTiShi", num, mname));
        // Bag and red-dot tips are refreshed, then the animator plays its Effect_ZFhcct state
        // before input is allowed again.
        StoneMatrixPanel.RefreshLeftBag();
        Messenger.Broadcast("StoneMatrixEvent_UpdateRedTips");
        this.effectAnimator.Play("Effect_ZFhcct");
        this.isEffect = false;
    }

    /// <summary>
    /// A non-zero status counts as failure when num is positive. Status 0 with a model id is
    /// success, and status 0 without one falls back to failure when num is positive. Replies with
    /// num 0 and no model change nothing.
    /// </summary>
    private void GC_LAW_COMPOSE(object obj)
    {
        C2064_GC_LAW_COMPOSE vo = (C2064_GC_LAW_COMPOSE)obj;

        if (vo.status != 0)
        {
            if (vo.num > 0)
            {
                HechengFail(vo.num);
            }
            return;
        }

        if (vo.modelId != 0)
        {
            HechengSuccess(vo.modelId);
        }
        else
        {
            if (vo.num > 0)
            {
                HechengFail(vo.num);
            }
        }
    }

    /// <summary>
    /// 合成成功
    /// </summary>
    /// <param name="modelid"></param>
    public void HechengSuccess(int modelid)
    {
        // Mirrors the failure path with the success sound and animation, and passes the new model
        // id on to the coroutine.
        AudioManager.Play(AudioEnum.StoneMatrix_502);
        effectAnimator.Play("Effect_ZFhccg");
        this.StartCoroutine(WaitHechengSuccess(this.effectAnimator.GetCurrentAnimatorStateInfo(0).length, modelid));
    }

    /// <summary>
    /// Waits the effect time plus 0.6 seconds, then empties every slot and shows the resulting
    /// model in the central entity. The count is reset before UpdateRate, so the rate reflects the
    /// now-empty slots.
    /// </summary>
    private IEnumerator WaitHechengSuccess(float t, int modelid)
    {
        this.isEffect = true;
        yield return new WaitForSeconds(t + 0.6f);

        this.curUseZhenshifen = 0;
        for (int i = 0; i < this.gameObjectList.Count; i++)
        {
            this.gameObjectList[i].HeChengGetOut();
        }

        this.stoneMatrix.HechengGetIn(modelid);
        UpdateZhenshifenGeshu();
        UpdateRate();
        StoneMatrixPanel.RefreshLeftBag();
        Messenger.Broadcast("StoneMatrixEvent_UpdateRedTips");
        this.effectAnimator.Play("Effect_ZFhcct");
        this.isEffect = false;
    }

    /// <summary>
    /// Clamps the used zhenshifen count between 0 and the number owned and shows it as used/owned.
    /// It darkens the icon when none are owned and shows the remove button only while some are
    /// used. Example: used 7 with 5 owned becomes 5 and reads 5/5.
    /// </summary>
    public void UpdateZhenshifenGeshu()
    {
        if (curUseZhenshifen < 0)
        {
            curUseZhenshifen = 0;
        }

        int num = GlobalData.ItemDataMng.GetItemNumByModelId(500001); // 整师风个数
        if (curUseZhenshifen > num)
        {
            curUseZhenshifen = num;
        }
        lblShuZhi.text = string.Empty + curUseZhenshifen + "/" + num;

        if (num == 0)
        {
            this.spriteZhengshifen.color = Color.black;
        }
        else
        {
            this.spriteZhengshifen.color = Color.white;
        }

        if (curUseZhenshifen == 0)
        {
            this.btnSpriteZhaiChuCao.gameObject.SetActive(false);
        }
        else
        {
            this.btnSpriteZhaiChuCao.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Resets the count, then redraws the counter before the rate.
    /// </summary>
    public void SetCurNumZero()
    {
        curUseZhenshifen = 0;
        UpdateZhenshifenGeshu();
        UpdateRate();
    }

    // 清空当前状态
    public void ClearStones()
    {
        // Empties all five slots and the central result entity, but leaves the zhenshifen count
        // and the rate display as they are.
        for (int i = 0; i < this.gameObjectList.Count; i++)
        {
            this.gameObjectList[i].HeChengGetOut();
        }
        this.stoneMatrix.HeChengGetOut();
    }

    // 检查石块状态
    public void CheckStones()
    {
        // Empties any filled slot whose model the inventory now holds none of, then redraws rate,
        // counter and cost.
        int num = 0;
        for (int i = 0; i < this.gameObjectList.Count; i++)
        {
            if (this.gameObjectList[i].Has)
            {
                num = GlobalData.ItemDataMng.GetItemNumByModelId(gameObjectList[i].ItemModelId);
                if (num <= 0)
                {
                    gameObjectList[i].HeChengGetOut();
                }
            }
        }
        UpdateRate();
        UpdateZhenshifenGeshu();
        UpdateConsume();
    }

    /// <summary>
    /// Empties slots and the central entity, resets the zhenshifen count, and redraws counter and
    /// rate.
    /// </summary>
    public void InitEmpty()  //返回象限初始化空
    {
        if (gameObjectList != null)
        {
            for (int i = 0; i < gameObjectList.Count; i++)
            {
                StoneMatrixEntity stoneEntity = gameObjectList[i];
                stoneEntity.HeChengGetOut();
            }
        }

        curUseZhenshifen = 0;
        UpdateZhenshifenGeshu();
        this.stoneMatrix.HeChengGetOut();
        UpdateRate();
    }

    /// <summary>
    /// 单个石头点击时的处理，清空
    /// </summary>
    private void OnCaosClick(GameObject obj)
    {
        // The mount at index i owns slot entity i, so a click empties just that slot; rate, cost
        // and bag are refreshed afterwards.
        for (int i = 0; i < mountObjs.Length; i++)
        {
            if (obj == mountObjs[i])
            {
                gameObjectList[i].HeChengGetOut();
            }
        }
        UpdateRate();
        UpdateConsume();
        StoneMatrixPanel.RefreshLeftBag();
    }

    public int GetZhenshifen()
    {
        return curUseZhenshifen;
    }

    /// <summary>
    /// Model ids of filled slots in slot order, or null rather than an empty array when none are
    /// filled.
    /// </summary>
    public int[] GetReadyStoneIds()
    {
        List<int> ids = new List<int>();
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (gameObjectList[i].Has)
            {
                ids.Add(gameObjectList[i].ItemModelId);
            }
        }
        if (ids.Count > 0)
        {
            return ids.ToArray();
        }
        return null;
    }

    /// <summary>
    /// Builds one listStone per filled slot for the compose request; the result is null when none
    /// are filled, which Hecheng treats as fewer than two.
    /// </summary>
    public listStone[] GetReadyStones()
    {
        List<listStone> listStoneS = new List<listStone>();
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (gameObjectList[i].Has)
            {
                listStone stone = new listStone();
                stone.modelId = gameObjectList[i].ItemModelId;
                listStoneS.Add(stone);
            }
        }
        if (listStoneS.Count > 0)
        {
            return listStoneS.ToArray();
        }
        return null;
    }

    /// <summary>
    /// Model of the first filled slot, or 0 when all are empty; callers read 0 as no stone placed.
    /// </summary>
    public int CurItemModel()
    {
        int curItemModel = 0;
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (gameObjectList[i].Has)
            {
                curItemModel = gameObjectList[i].ItemModelId;
                break;
            }
        }
        return curItemModel;
    }

    /// <summary>
    /// Level of the first filled slot, or 0 when all are empty.
    /// </summary>
    private int CurItemLevel()
    {
        int curItemLevel = 0;
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (gameObjectList[i].Has)
            {
                curItemLevel = gameObjectList[i].Level;
                break;
            }
        }
        return curItemLevel;
    }

    /// <summary>
    /// Counts empty slots, from 0 to 5.
    /// </summary>
    public int leftHoleNumb()
    {
        int left = 0;
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (!gameObjectList[i].Has)
            {
                left++;
            }
        }
        return left;
    }

    // 清除所有状态
    public void Clear()
    {
        // Unlike ClearStones, this leaves the central result entity as it is.
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            gameObjectList[i].HeChengGetOut();
        }
    }

    /// <summary>
    /// Shows the gold cost and its icon when GetNeedGold gives 0 or more, otherwise hides both.
    /// </summary>
    private void UpdateConsume()
    {
        int num = GetNeedGold();
        if (num > -1)
        {
            lblXiaoHaoZhi.text = num.ToString();
            goldIcon.gameObject.SetActive(true);
        }
        else
        {
            lblXiaoHaoZhi.text = string.Empty;
            goldIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Looks up the consume id for the first stone's level plus one and its runeType, then returns
    /// that entry's gold. Returns -1 when no slot is filled, the level is 0 or no consume id
    /// exists. Example: level 3 stones ask for the level 4 cost.
    /// </summary>
    public int GetNeedGold()
    {
        int stoneLevel = CurItemLevel();
        int curItemModel = CurItemModel();
        if (curItemModel == 0)
        {
            return -1;
        }
        Law_stone_attrData attriData = GlobalData.StoneDataMng.GetData(curItemModel);
        int runeType = attriData.runeType;
        if (stoneLevel == 0)
        {
            return -1;
        }
        int consumeId = GlobalData.StoneDataMng.GetConsumeId(stoneLevel + 1, runeType);
        if (consumeId > -1)
        {
            ConsumeStruct consume = GlobalData.ConsumeDataMng.GetConsumeById(consumeId);
            return consume.consume_gold;
        }
        return -1;
    }

    /// <summary>
    /// Fills empty slots in index order with the model until number are placed or the slots run
    /// out, hiding the central result each time. Because the count is checked after incrementing, a
    /// number of 0 or less never matches, so every empty slot is filled. Rate and cost are redrawn
    /// afterwards.
    /// </summary>
    public void Put(int itemmodelid, int number)
    {
        int num = 0;
        for (int i = 0; i < gameObjectList.Count; i++)
        {
            if (!gameObjectList[i].Has)
            {
                gameObjectList[i].gameObject.SetActive(true);
                StoneMatrixEntity stoneEntity = gameObjectList[i];
                stoneEntity.HechengGetIn(itemmodelid);
                this.stoneMatrix.HeChengGetOut();
                num++;
                if (num == number)
                {
                    break;
                }
            }
        }
        UpdateRate();
        UpdateConsume();
    }
    #endregion

    #region 整师份事件处理
    /// <summary>
    /// Reads NumPerSecond from config. A non-zero value attaches press-and-hold components that
    /// call back into this window, while zero wires plain one-per-click handlers instead.
    /// </summary>
    private void ZhenshiFenClickDeal()
    {
        bool normal = true;
        NumPerSecond = GlobalData.CommonValue.GetInt(2064002);
        if (NumPerSecond == 0)
        {
            normal = false;
        }
        // 加载效果，处理
        if (normal)
        {
            fenClick = btnSpriteZhenShiFenCao.gameObject.AddComponent<StoneMatrixFenClick>();
            fenClick.SetMatrixHecheng(this);

            minusFenClick = btnSpriteZhaiChuCao.gameObject.AddComponent<StoneMatrixFenMinusClick>();
            minusFenClick.SetMatrixHecheng(this);
        }
        else
        {
            UIEventListener.Get(btnSpriteZhenShiFenCao.gameObject).onClick = OnZhenshifenClick;
            UIEventListener.Get(btnSpriteZhaiChuCao.gameObject).onClick = OnBtnSprite_zhaichucaoClick;
        }
    }

    private void OnZhenshifenClick(GameObject obj)
    {
        this.ClickZhenshifenCao();
    }

    /// <summary>
    /// Holding time times NumPerSecond, truncated; 1.6 seconds at 4 per second removes 6.
    /// </summary>
    public void PressMinusZhenshiFen(float time)
    {
        int num = (int)(time * NumPerSecond);
        MinusZhenshifen(num);
    }

    public void ClickMinusZhenshifen()
    {
        MinusZhenshifen(1);
    }

    /// <summary>
    /// Refused when no stone is placed; otherwise adds time times NumPerSecond, and UpdateRate then
    /// trims any amount beyond the rate cap.
    /// </summary>
    public void PressZhenshifenCao(float time)
    {
        int stonehole = this.leftHoleNumb();
        if (stonehole == 5)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_XianFangShiTou"));
            return;
        }
        int num = (int)(time * NumPerSecond);
        if (num > this.NeedFenNum())
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_FenBuNengZaiFangLe"));
        }
        AddZhenshiFen(num);
    }

    /// <summary>
    /// Adds one item only when a stone is placed and the rate is still below the cap.
    /// </summary>
    public void ClickZhenshifenCao()
    {
        int stonehole = this.leftHoleNumb();
        if (stonehole == 5)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_XianFangShiTou"));
            return;
        }
        float maxRate = 0;
        float rate = this.CurRate(out maxRate);
        if (rate >= maxRate)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_FenBuNengZaiFangLe"));
            return;
        }
        AddZhenshiFen(1);
    }

    /// <summary>
    /// Callers may push the count out of range; UpdateZhenshifenGeshu clamps it to what is owned,
    /// and UpdateRate clamps it to the rate cap.
    /// </summary>
    public void AddZhenshiFen(int number)
    {
        curUseZhenshifen += number;
        UpdateZhenshifenGeshu();
        UpdateRate();
    }

    /// <summary>
    /// A negative result is clamped back to 0 by UpdateZhenshifenGeshu.
    /// </summary>
    public void MinusZhenshifen(int number)
    {
        curUseZhenshifen -= number;
        UpdateZhenshifenGeshu();
        UpdateRate();
    }

    private int NeedFenNum()
    {
        return 100000000;
    }

    private void OnBtnSprite_zhaichucaoClick(GameObject obj)
    {
        this.ClickMinusZhenshifen();
    }
    #endregion

    #region  合成事件处理

    /// <summary>
    /// Ignored while a result coroutine runs.
    /// </summary>
    private void OnBtnSprite_hechengClick(GameObject obj)
    {
        if (this.isEffect)
        {
            return;
        }
        this.Hecheng();
    }

    /// <summary>
    /// Returns to the main matrix view.
    /// </summary>
    private void OnBtnSprite_fanhuiClick(GameObject obj)
    {
        StoneMatrixPanel.ShowMainMatrix();
    }
    #endregion

    #region  协议的发送
    /// <summary>
    /// 合成符文石
    /// </summary>
    /// <param name="stoneList">参与合成的符文石</param>
    /// <param name="num">配置耗材的个数</param>
    public void CG_LAW_COMPOSE(listStone[] stoneList, int num)
    {
        // Sends the chosen stones and the zhenshifen count; the reply comes back through
        // GC_LAW_COMPOSE.
        C2064_CG_LAW_COMPOSE_1007 msg = new C2064_CG_LAW_COMPOSE_1007();
        msg.stoneList = stoneList;
        msg.num = num;
        NetService.Send(msg);
    }
    #endregion

    private static System.Action aaa;
}
