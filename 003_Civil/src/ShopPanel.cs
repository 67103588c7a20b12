/*
 * Recharge shop window that shows VIP progress toward the next level and a grid of products built
 * from GlobalData.ShopData. Show either asks the server to join the shop, when data has not been
 * requested yet, or builds the grid from cached data. The SHOP_DATA broadcast also rebuilds the
 * grid, and so does regaining application focus after a short delay. Successful purchases and VIP
 * upgrade broadcasts refresh the VIP bar. Listeners are added in Initialize and removed in
 * Dispose.
 */
using UnityEngine;
using Civil.Data;
using Proto;
using System.Collections.Generic;
using Civil.Data.Vip;

public class ShopPanel : DomamolDialogBase
{
    private GameObject closeBtn;
    private GameObject vipBtn;

    private GameObject item;
    private GameObject panelTop;

    private UILabel labelShow;
    private UILabel lblLevelNow;
    private UILabel lblLevelNext;
    private UILabel progressLabel;
    private UILabel lblTips;

    private UIProgressBar progressBar;

    private CustomGrid itemList;
    private List<object> itemDataList = new List<object>();

    protected override void Initialize()
    {
        base.Initialize();
        closeBtn = Find("Button_Back") as GameObject;
        vipBtn = Find("ButtonVip") as GameObject;
        labelShow = Find("LabelString") as UILabel;
        itemList = Find("table") as CustomGrid;
        item = Find("Item") as GameObject;
        // The slider is stored as its UIProgressBar base; only value is used.
        progressBar = Find("ProgressBar") as UISlider;
        progressLabel = Find("progressLabel") as UILabel;
        panelTop = Find("PanelTop") as GameObject;
        lblLevelNow = Find("LevelNow") as UILabel;
        lblLevelNext = Find("LevelNext") as UILabel;
        lblTips = Find("LabelTips") as UILabel;
        lblTips.text = LS.Str("file_cs_recharge_chongzhitixing");
        (Find("Label_Title") as UILabel).text = LS.Str("vip_recharge_title");
        (Find("LabelBtnVip") as UILabel).text = LS.Str("vip_recharge_privilege");
        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(vipBtn).onClick = OnVipBtnClick;
        UpdateVipInfo();
        Messenger.AddListener(ShopEvent.BUY_GOODS_SUCCEED.ToString(), OnBuyGoodsSucceed);
        Messenger.AddListener(ShopEvent.SHOP_DATA.ToString(), OnEnterShop);
        Messenger.AddListener(RoleEvent.VIP_UPGRADE.ToString(), GC_VIP_UPGRADE_PUSH);
    }

    protected override void Dispose()
    {
        Messenger.RemoveListener(ShopEvent.BUY_GOODS_SUCCEED.ToString(), OnBuyGoodsSucceed);
        Messenger.RemoveListener(ShopEvent.SHOP_DATA.ToString(), OnEnterShop);       
        Messenger.RemoveListener(RoleEvent.VIP_UPGRADE.ToString(), GC_VIP_UPGRADE_PUSH);
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        // The first open sends CG_SHOP_JOIN; the grid is then filled by OnEnterShop when SHOP_DATA
        // is broadcast.
        if (!GlobalData.ShopData.IsRequest)
        {
            ShopModel.Instance.CG_SHOP_JOIN();
        }
        else
        {
            OnEnterShop();
        }
    }

    void OnCloseBtnClick(GameObject go)
    {
        base.Close();
    }

    void OnVipBtnClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.VipPanel);
    }

    /// <summary>
    /// Vips is indexed by level minus one: Vips[n-1] holds level n's ReachPay, and the bar runs
    /// from the current level's ReachPay to the next level's.
    /// </summary>
    void UpdateVipInfo()
    {
        VipManager vips = GlobalData.VipMng;
        int currentLv = vips.CurrentVipLevel;
        string str = string.Empty;
        int currentMax = 1 ;
        int minVipExp = 0;
        panelTop.SetActive(true);
        lblLevelNext.gameObject.SetActive(true);
        if (currentLv == 0)
        {
            lblLevelNow.text = currentLv.ToString();
            lblLevelNext.text = (currentLv + 1).ToString();
            // The amount still needed is level 1's ReachPay minus the recharged diamonds; the bar
            // runs from 0 to that ReachPay.
            str = LS.Str("file_cs_ShopModule_0")+"[49d718]" + (vips.Vips[0].ReachPay - GlobalData.ShopData.RechargeDiamond) + "[-]" + LS.Str("file_cs_ShopModule_1") + "VIP" + lblLevelNext.text;
            currentMax = vips.Vips[0].ReachPay;
        }
        else if (currentLv >= GameUtils.VipLevelUpperLimit)
        {
            // At or above the cap, the top panel and next-level label are hidden. currentMax stays
            // 1 and minVipExp stays 0, so the bar value below is just the recharge total on a
            // hidden panel.
            panelTop.SetActive(false);
            lblTips.transform.localPosition = new Vector3(-299, 165, 0);
            lblLevelNext.gameObject.SetActive(false);
        }
        else
        {
            VipVO nextVip;
            VipVO currentVip = vips.Vips[currentLv - 1];
            lblLevelNow.text = currentLv.ToString();
            lblLevelNext.text = (currentLv + 1).ToString();
            // The needed amount shown here comes from UpgradeVipPay on the current level's entry,
            // not from the ReachPay difference used for the bar.
            str = LS.Str("file_cs_ShopModule_0")+"[49d718]" + currentVip.UpgradeVipPay + "[-]" + LS.Str("file_cs_ShopModule_1") + "VIP" + lblLevelNext.text;
            nextVip = vips.Vips[currentLv];
            minVipExp = vips.Vips[currentLv - 1].ReachPay;
            // Example: at level 2, with ReachPay 300 at Vips[1], 1000 at Vips[2] and 500
            // recharged, current is 200 and currentMax is 700, so the bar is 0.29 and the label
            // reads "200/700".
            currentMax = nextVip.ReachPay - minVipExp;
        }
        int current = GlobalData.ShopData.RechargeDiamond - minVipExp;
        // Float division; currentMax starts at 1, so the max-level branch cannot divide by zero.
        float value = (float)current / currentMax;
        progressBar.value = value;
        progressLabel.text = "" + current + "/" + currentMax;
        labelShow.text = str;
        // Overwrites the current-level text in every branch, including the max-level one, which
        // set nothing.
        lblLevelNow.text = GlobalData.VipMng.CurrentVipLevel.ToString();
    }

    void OnEnterShop()
    {
        // Ignores broadcasts and focus events while the window is hidden.
        if (!gameObject.activeInHierarchy) return;
        itemDataList.Clear();
        ShopVo vo;
        List<ShopVo> dataList = GlobalData.ShopData.GetShopDatasByType();
        for (int i = 0, count = dataList.Count; i < count; i++)
        {
            vo = dataList[i];
            // On a local-area connection, the first product is skipped when its Product field is
            // "-"; every other product is kept only if IsShow.
            if (Application.internetReachability.Equals(NetworkReachability.ReachableViaLocalAreaNetwork) &&
                vo.Product.Equals("-") && i == 0)
            {
                continue;
            }
            if (vo.IsShow)
            {
                itemDataList.Add(vo);
            }
        }
        // With nothing to show, the grid keeps whatever it had.
        if (itemDataList.Count == 0)
        {
            return;
        }
        // A copy of the Item template is added under the grid, activated and given ShopItem, then
        // handed to SetData as the row prefab.
        GameObject itemObj = NGUITools.AddChild(itemList.gameObject, item);
        itemObj.SetActive(true);
        itemObj.AddComponent<ShopItem>();
        itemList.SetData(itemDataList, itemObj);
    }

    void GC_VIP_UPGRADE_PUSH()
    {
        UpdateVipInfo();
    }

    void OnBuyGoodsSucceed()
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ShopModule_5"));
        GlobalData.PlayerVo.isDiamondGrowthByStep = true;
        BigMapInstance instance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if(instance != null && instance.sceneEffectPanel != null)
        {
            // The diamond fly effect plays only on the big map scene.
            instance.sceneEffectPanel.sceneEffectResObtain.AddEffectMove(ObtainType.otDiamond, 0.3f);
        }
        UpdateVipInfo();
    }
    System.Collections.IEnumerator onFcus()
    {
        yield return new WaitForSeconds(0.2f);
        OnEnterShop();
    }


    /// <summary>
    /// Regaining focus waits 0.2 s in onFcus, then rebuilds the product list; losing focus does
    /// nothing.
    /// </summary>
    private void OnApplicationFocus(bool state)
    {
        if (state)
        {
            this.StartCoroutine(onFcus());
        }
    }


}
