/*
 * Builds the gang feast purchase panel with two offers, one per row of the gang_feast table (ids 1
 * and 2). Initialize reads each row's diamond cost and reward outputs into the GJ and HH widgets.
 * It leaves both buy buttons disabled, subscribes to the feast-info reply and then requests that
 * info. When the reply arrives, GC_GET_FEAST_INFO turns on each button only if purchases remain
 * and the player's VIP level meets that row's vipLv. Clicking a button sends a buy request with
 * the matching feast id.
 */
using UnityEngine;
using System.Collections.Generic;

public class GangShengYanPanel : JallavanDialogBase
{
    const string close_buttonName = "Button_Back"; //关闭
    const string help_buttonName = "Button_Help"; //帮助

    const string gjgangMoney_labelName = "GJGangMoneyNum"; //帮会金币
    const string gjcontribute_labelName = "GJGangContributeNum"; //帮会贡献
    const string gjopenTips_labelName = "GJVIPOpenText"; //使用条件
    const string gjopenConsume_spriteName = "GJDiamondIcon"; //价格标签
    const string gjopenConsume_LabelName = "GJDiamondNum"; //价格
    const string gjopenBtn_buttonName = "GJButtonOpen"; //购买

    const string hhgangMoney_labelName = "HHGangMoneyNum"; //帮会金币
    const string hhcontribute_labelName = "HHGangContributeNum"; //帮会贡献
    const string hhopenTips_labelName = "HHVIPOpenText"; //使用条件
    const string hhopenConsume_spriteName = "HHDiamondIcon"; //价格标签
    const string hhopenConsume_LabelName = "HHDiamondNum"; //价格
    const string hhopenBtn_buttonName = "HHButtonOpen"; //购买

    UIButton closeBtn;
    UIButton helpBtn;
        
    UILabel gaoJiGangMoneyNum;
    UILabel gaoJiGangContributeNum;
    UILabel gaoJiOpenTips;
    UILabel gaoJiBtnDiamondNum;
    UISprite gaoJiBtnDiamondSprite;
    UIButton gaoJiOpenBtn;

    UILabel haoHuaGangMoneyNum;
    UILabel haoHuaGangContributeNum;
    UILabel haoHuaOpenTips;
    UILabel haoHuaBtnDiamondNum;
    UISprite haoHuaBtnDiamondSprite;
    UIButton haoHuaOpenBtn;

    /// <summary>
    /// Rows 1 and 2 of gang_feast. They are kept after Initialize so that GC_GET_FEAST_INFO can
    /// compare their vipLv with the player's current VIP level.
    /// </summary>
    Gang_feastData ptsyFeast;
    Gang_feastData hhsyFeast;

    protected override void Initialize()
    {
        base.Initialize();

        // Row 1 feeds the GJ widgets and row 2 the HH widgets. Each row's consumeId selects the
        // diamond price, and its outputId selects the reward list shown on the panel.
        ptsyFeast = (Gang_feastData)DATA.GetItemInFileById("gang_feast", 1);
        ConsumeData ptsyConsumeData = (ConsumeData)DATA.GetItemInFileById("consume", ptsyFeast.consumeId);
        List<OutputDataBaseVO> ptsyGangOutPut = GlobalData.OutputDataMng.GetNewOutPut(ptsyFeast.outputId.ToString()).NewOwnLists;

        hhsyFeast = (Gang_feastData)DATA.GetItemInFileById("gang_feast", 2);
        ConsumeData hhConsumeData = (ConsumeData)DATA.GetItemInFileById("consume", hhsyFeast.consumeId);
        List<OutputDataBaseVO> hhGangOutPut = GlobalData.OutputDataMng.GetNewOutPut(hhsyFeast.outputId.ToString()).NewOwnLists;

        ((UILabel)Find("GJOpenerAwardText")).text = LS.Str("gang_sy_opener_award");
        ((UILabel)Find("GJAllPlayerAwardText")).text = LS.Str("gang_sy_all_award");
        ((UILabel)Find("GJPhysicalRedBagText")).text = LS.Str("gang_ptsy_red_packet");
        ((UILabel)Find("GJOpenShengYan")).text = LS.Str("gang_sy_open_sy");

        ((UILabel)Find("HHOpenerAwardText")).text = LS.Str("gang_sy_opener_award");
        ((UILabel)Find("HHAllPlayerAwardText")).text = LS.Str("gang_sy_all_award");
        ((UILabel)Find("HHPhysicalRedBagText")).text = LS.Str("gang_hhsy_red_packet");
        ((UILabel)Find("HHOpenShengYan")).text = LS.Str("gang_sy_open_sy");

        closeBtn = (UIButton)Find(close_buttonName);
        helpBtn = (UIButton)Find(help_buttonName);
        gaoJiGangMoneyNum = (UILabel)Find(gjgangMoney_labelName);
        gaoJiGangContributeNum = (UILabel)Find(gjcontribute_labelName);
        gaoJiBtnDiamondSprite = (UISprite)Find(gjopenConsume_spriteName);
        gaoJiBtnDiamondNum = (UILabel)Find(gjopenConsume_LabelName);
        gaoJiOpenTips = (UILabel)Find(gjopenTips_labelName);
        gaoJiOpenBtn = (UIButton)Find(gjopenBtn_buttonName);

        // Entry 0 of the output list is shown as gang money and entry 1 as contribution, so each
        // feast's output list must hold at least two entries.
        gaoJiGangMoneyNum.text = ptsyGangOutPut[0].Number;
        gaoJiGangContributeNum.text = ptsyGangOutPut[1].Number;
        gaoJiBtnDiamondNum.text = ptsyConsumeData.consume_diamond.ToString();
        gaoJiOpenTips.text = string.Empty;

        haoHuaGangMoneyNum = (UILabel)Find(hhgangMoney_labelName);
        haoHuaGangContributeNum = (UILabel)Find(hhcontribute_labelName);
        haoHuaBtnDiamondNum = (UILabel)Find(hhopenConsume_LabelName);
        haoHuaBtnDiamondSprite = (UISprite)Find(hhopenConsume_spriteName);
        haoHuaOpenTips = (UILabel)Find(hhopenTips_labelName);
        haoHuaOpenBtn = (UIButton)Find(hhopenBtn_buttonName);

        haoHuaGangMoneyNum.text = hhGangOutPut[0].Number;
        haoHuaGangContributeNum.text = hhGangOutPut[1].Number;
        haoHuaBtnDiamondNum.text = hhConsumeData.consume_diamond.ToString();
        haoHuaOpenTips.text = string.Empty;

        // Both open buttons share OpenShengYan, which tells them apart by GameObject name.
        UIEventListener.Get(closeBtn.gameObject).onClick = this.ClosePanel;
        UIEventListener.Get(helpBtn.gameObject).onClick = this.OpenHelp;
        UIEventListener.Get(gaoJiOpenBtn.gameObject).onClick = this.OpenShengYan;
        UIEventListener.Get(haoHuaOpenBtn.gameObject).onClick = this.OpenShengYan;

        // Both buttons start disabled with their tips hidden. Only the server reply handled in
        // GC_GET_FEAST_INFO can enable them.
        gaoJiOpenBtn.isEnabled = false;
        haoHuaOpenBtn.isEnabled = false;
        gaoJiOpenTips.enabled = false;
        haoHuaOpenTips.enabled = false;

        // The listener is added before the request is sent, so the reply is handled by this panel.
        // It is removed only in ClosePanel.
        Messenger.AddListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GC_GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);

        GangController.Instance.CG_GET_FEAST_INFO();
    }

    private void OpenHelp(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangShengYanHelpPanel,this, false);
    }

    private void ClosePanel(GameObject go)
    {
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        Messenger.RemoveListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GC_GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);
        Close();
    }

    private void OpenShengYan(GameObject go)
    {
        // The two checks are independent. The GJ button sends feast id 1 and the HH button sends
        // 2, matching the gang_feast rows loaded in Initialize.
        if (go.name == gaoJiOpenBtn.name)
        {
            GangController.Instance.CG_GANG_BUY_FEAST(1);
        }
        if (go.name == haoHuaOpenBtn.name)
        {
            GangController.Instance.CG_GANG_BUY_FEAST(2);
        }       
    }

    private void GC_GET_FEAST_INFO(C2035_GC_GET_FEAST_INFO data)
    {
        // With no purchases left, both sides show the no-times tip and hide the price. The early
        // return skips the VIP checks, so the buttons keep their current isEnabled state, which is
        // false after Initialize.
        if (data.buyCount <= 0)
        {
            gaoJiOpenTips.text = LS.Str("gang_sy_no_times");
            gaoJiOpenTips.enabled = true;
            gaoJiBtnDiamondSprite.enabled = false;
            gaoJiBtnDiamondNum.enabled = false;

            haoHuaOpenTips.text = LS.Str("gang_sy_no_times");
            haoHuaOpenTips.enabled = true;
            haoHuaBtnDiamondSprite.enabled = false;
            haoHuaBtnDiamondNum.enabled = false;

            return;
        }

        //高级生宴开启条件
        if (GlobalData.VipMng.CurrentVipLevel < ptsyFeast.vipLv)
        {
            gaoJiOpenBtn.isEnabled = false;
            gaoJiOpenTips.text = LS.Str("gang_ptsy_vip_lower");
            gaoJiOpenTips.enabled = true;
            gaoJiBtnDiamondSprite.enabled = false;
            gaoJiBtnDiamondNum.enabled = false;
        }
        else
        {
            gaoJiOpenBtn.isEnabled = true;
            gaoJiOpenTips.text = string.Empty;
            gaoJiOpenTips.enabled = false;
            gaoJiBtnDiamondSprite.enabled = true;
            gaoJiBtnDiamondNum.enabled = true;
        }

        //豪华生宴开启条件
        if (GlobalData.VipMng.CurrentVipLevel < hhsyFeast.vipLv)
        {
            haoHuaOpenBtn.isEnabled = false;
            haoHuaOpenTips.text = LS.Str("gang_hhsy_vip_lower");
            haoHuaOpenTips.enabled = true;
            haoHuaBtnDiamondSprite.enabled = false;
            haoHuaBtnDiamondNum.enabled = false;
        }
        else
        {
            haoHuaOpenBtn.isEnabled = true;
            haoHuaOpenTips.text = string.Empty;
            haoHuaOpenTips.enabled = false;
            haoHuaBtnDiamondSprite.enabled = true;
            haoHuaBtnDiamondNum.enabled = true;
        }
    }
}
