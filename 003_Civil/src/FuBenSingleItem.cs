/*
 * Drives one tile in the instance collection list. UpdateInfoData takes a server FuBenItem, looks
 * up its FuBenLocalItem row by fuBenId in GlobalData.FuBenCollectManager.FuBenLocalList, and fills
 * the icon, category sprite, name and hint. CheckIsOpen turns the row's type and function id into
 * a function-open state, which both greys out the tile and gates clicks. A positive server cdTime
 * starts a Clock countdown whose ticks and finish rewrite the hint, and the isCdTime flag shared
 * with the click handler tells whether that countdown is running. Clicks do nothing until
 * UpdateInfoData has stored fuBenData and set isOpen.
 */
using UnityEngine;
public class FuBenSingleItem : WindowControl
{
    /// <summary>
    /// Set only by UpdateInfoData from CheckIsOpen; while it is false the click handler returns at
    /// once.
    /// </summary>
    bool isOpen = false;
    /// <summary>
    /// True means no countdown is running: UpdateInfoData sets it true, sets it false when it
    /// starts a countdown, and OnFinishCD sets it back to true.
    /// </summary>
    bool isCdTime = false;
    UISprite fuBneIcon;    
    UISprite fuBenType;    
    UILabel fuBenName;
    UILabel fuBenHint;

    /// <summary>
    /// Added to the tile in UpdateInfoData only when the local row has a positive fuBenCdTime.
    /// </summary>
    Clock clockTime;

    FuBenItem fuBenData;

    /// <summary>
    /// Passed as the parent window when opening each target window.
    /// </summary>
    public FuBenCollectPanel fuBenCollectPanel;    
    public override void Initialize()
    {
        fuBneIcon = transform.Find("FuBenIcon").GetComponent<UISprite>();
        fuBenType = transform.Find("FuBenType").GetComponent<UISprite>();
        fuBenName = transform.Find("FuBenName").GetComponent<UILabel>();
        fuBenHint = transform.Find("FuBenHint").GetComponent<UILabel>();
        // The click is on the tile's own GameObject, whose BoxCollider UpdateInfoData turns off
        // for locked entries.
        UIEventListener.Get(gameObject).onClick += OnClickGoToPlacel;        
    }

    void OnClickGoToPlacel(GameObject go)
    {
        // Locked entries are refused here as well as by the disabled collider.
        if (!isOpen)
            return;

        if (fuBenData == null)
            return;
        FuBenLocalItem fuBenLocalItem = GlobalData.FuBenCollectManager.FuBenLocalList[fuBenData.fuBenId]; //获取在本地缓存数据表中的数据
        if (fuBenLocalItem == null)
        {
            return;
        }
        //副本冷却中
        if (!isCdTime && fuBenLocalItem.fuBenType == 1 && fuBenData.maxCount > 0)
        {
            string tipStr = LS.Str("yiji_lengquezhong");
            ApplicationGlobal.tooltip.TooltipErrorMessage(tipStr);
            return;
        }
        // Routing is by local type, then by fuBenFunctionId. Ids not listed, and types other than
        // 1 and 2, open nothing. These ids match the cases that CheckIsOpen checks.
        switch (fuBenLocalItem.fuBenType)
        {
            case 1://战斗类
                switch (fuBenLocalItem.fuBenFunctionId)
                {
                    case 2: //十字军试炼
                        // The result is cast to CruciataPanel, and ShowPanel is called after the
                        // window is open.
                        CruciataPanel cruciataPanel = WindowStack.Instance.OpenWindow(WindowResId.CruciataPanel, fuBenCollectPanel, true) as CruciataPanel;
                        cruciataPanel.ShowPanel();
                        break;
                    case 51://进入翻帆行动面板
                        WindowStack.Instance.OpenWindow(WindowResId.BigSailPanel, fuBenCollectPanel, true);
                        break;
                    case 55://挖钻石面板
                        WindowStack.Instance.OpenWindow(WindowResId.ScoopDiamondPanel, fuBenCollectPanel, true);
                        break;
                    case 56://歌莉娅神殿
                        WindowStack.Instance.OpenWindow(WindowResId.PyramidMapPanel, fuBenCollectPanel, true);
                        break;
                    case 57://斗技场
                        WindowStack.Instance.OpenWindow(WindowResId.ColosseumPanel, fuBenCollectPanel, true);
                        break;
                    case 58://护送
                        WindowStack.Instance.OpenWindow(WindowResId.EscortPanel, fuBenCollectPanel, true);
                        break;                    
                    case 65://镇恶
                        WindowStack.Instance.OpenWindow(WindowResId.CruciataShadowPanel, fuBenCollectPanel, true);
                        break;
                    case 66://千重阶
                        // Tower battle-return data is reset before the tower window opens.
                        GlobalData.TowerDataMng.BattlBackDate.Reset();
                        WindowStack.Instance.OpenWindow(WindowResId.TowerPanel, fuBenCollectPanel, true);
                        break;
                }
                break;
            case 2://购物类
                switch (fuBenLocalItem.fuBenFunctionId)
                { 
                    case 50: //狄斯商店
                        // The store type is set before the store window opens.
                        GlobalData.StoresBaseVO.CurrentType = StoreBaseVO.StoreType.StoreNormal;
                        WindowStack.Instance.OpenWindow(WindowResId.StorePanel, fuBenCollectPanel, true);
                        break;
                    case 61:
                        WindowStack.Instance.OpenWindow(WindowResId.VipShopPanel, fuBenCollectPanel, true);
                        break;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 更新面板显示数据
    /// </summary>
    /// <param name="fuBenItemData"></param>
    public void UpdateInfoData(FuBenItem fuBenItemData)
    {
        if (fuBenItemData == null)
            return;
        // The hint is shown again on every update because a shop entry may have hidden it on an
        // earlier call.
        fuBenHint.gameObject.SetActive(true);
        fuBenData = fuBenItemData;

        //读取在本地数据表
        FuBenLocalItem fuBenLocalItem = GlobalData.FuBenCollectManager.FuBenLocalList[fuBenData.fuBenId];
        // With no local row the tile keeps its previous visuals, but fuBenData already points at
        // the new item.
        if (fuBenLocalItem == null)
        {
            return;
        }
        // AddMissingComponent reuses an existing Clock on the tile, so repeated updates do not
        // stack clocks.
        if (fuBenLocalItem.fuBenCdTime > 0)
        {
           clockTime = NGUITools.AddMissingComponent<Clock>(gameObject);
             
        }
        if (fuBenLocalItem.fuBenType == 1)//战斗类
        {
            fuBenType.spriteName = "icon_yijiwanfa-zhandou";
        }
        else if (fuBenLocalItem.fuBenType == 2) //商店类
        {
            fuBenType.spriteName = "icon_yijiwanfa-shangdian";            
        }
        fuBenName.text = fuBenLocalItem.fuBenName;
        fuBneIcon.spriteName = fuBenLocalItem.fuBenIconName;

        // The open state is recomputed on every update, so a function unlocked since the last call
        // enables the tile.
        isOpen = CheckIsOpen(fuBenData); //检测等级是否开启
        if (!isOpen) //等级不足
        {
            // Locked tiles get a black icon, no collider, and the row's fuBenInfo text in red as
            // the hint.
            fuBneIcon.color = Color.black;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            string str = fuBenLocalItem.fuBenInfo;
            fuBenHint.text = Util.Instance.GetStringColor(str, ColorType.Red);
            
        }
        else
        { 
            fuBneIcon.color = Color.white;
            gameObject.GetComponent<BoxCollider>().enabled = true;
            // Server cdTime is in milliseconds, and integer division drops the remainder: 65400
            // becomes 65, and the countdown then runs from 66.
            long cdTime = fuBenData.cdTime/1000;
            isCdTime = true;
            if (cdTime > 0)
            {
                isCdTime = false;
                // CDTimer receives each remaining value and OnFinishCD fires at the end; the left
                // count is not shown while the countdown runs.
                clockTime.CountDown(CDTimer,cdTime+1);
                clockTime.OnFinish = OnFinishCD;
            }
            else
            {
                // Example: leftCount 3 and maxCount 5 give "(3/5)" with the 3 in green.
                if (fuBenData.leftCount > 0)
                {
                    string leftCount = fuBenData.leftCount.ToString();
                    fuBenHint.text = "(" + Util.Instance.GetStringColor(leftCount, ColorType.Green) + "/" + fuBenData.maxCount + ")";
                }
                else
                {
                    // With no uses left, a capped combat entry shows a red used-up message and an
                    // uncapped shop entry hides its hint. Any other case leaves the hint text from
                    // before.
                    if (fuBenLocalItem.fuBenType == 1 && fuBenData.maxCount > 0)
                    {
                        string finishCount = LS.Str("yiji_cishuyongwan");
                        fuBenHint.text = Util.Instance.GetStringColor(finishCount, ColorType.Red);
                    }
                    else if (fuBenLocalItem.fuBenType == 2 &&
                             fuBenLocalItem.fuBenMaxCount == 0)
                    {
                        fuBenHint.gameObject.SetActive(false);
                    }
                }
            }
        }

    }
    /// <summary>
    /// CD倒计时
    /// </summary>
    /// <param name="val"></param>
    private void CDTimer(long val)
    {
        // val is the remaining time passed in by the Clock; it is formatted by GetStringHourTime
        // with a second argument of 2 and shown in red.
        string cdStr = GameUtils.GetStringHourTime((int) val, 2);
        fuBenHint.text = Util.Instance.GetStringColor(cdStr, ColorType.Red);
    }
    /// <summary>
    /// 结束冷却时间，显示副本剩余次数
    /// </summary>
    private void OnFinishCD()
    {
        // Clears the cooldown state so clicks on capped combat entries are allowed again. It then
        // shows the same "(left/max)" hint as UpdateInfoData, using the leftCount stored at update
        // time.
        isCdTime = true;
        string leftCount = fuBenData.leftCount.ToString();
        fuBenHint.text = "(" + Util.Instance.GetStringColor(leftCount, ColorType.Green) + "/" + fuBenData.maxCount + ")";
    }
    /// <summary>
    /// 检测功能是否开启
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    bool CheckIsOpen(FuBenItem data)
    {
        // Stays false for any type or function id not matched below, so such entries are shown as
        // locked.
        bool flag = false;
        int fubenId = data.fuBenId;
        // Looks up the same local row as the caller, so a missing row also yields locked.
        FuBenLocalItem fuBenLocalItem = GlobalData.FuBenCollectManager.FuBenLocalList[fubenId];
        if (fuBenLocalItem == null)
            return false;
        switch (fuBenLocalItem.fuBenType)
        {
            case 1://战斗类
                switch (fuBenLocalItem.fuBenFunctionId)
                {
                    case 2: //十字军试炼
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.CraciataSystem);
                        break;
                    case 51://进入翻帆行动面板
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.BigSailSystem);
                        break;
                    case 55://矿场
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.KFPlayDiamond);
                        break;
                    case 56://歌莉娅神殿
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.KFPlayGolia);
                        break;
                    case 57://斗技场
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.GladiatorSys);
                        break;
                    case 58://护送
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.EscortSystem);
                        break;
                    case 65://镇恶
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.Chenya);
                        break;
                    case 66://千重阶
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.Tower);
                        break;
                }
                break;
            case 2://购物类
                switch (fuBenLocalItem.fuBenFunctionId)
                {
                    case 50: //普通商店
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.FuBenStoreSys);
                        break;
                    case 61:
                        flag = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.VipShopSys);
                        break;
                }
                break;
            default:
                break;
        }

        return flag;
    }
   
}
