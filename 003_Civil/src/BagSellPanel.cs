/*
 * Shows a quantity dialog for using or selling one bag item; BagPanel opens it and fills it
 * through UpdateView. The click handlers read item and type, so UpdateView must run before any
 * button is pressed. The quantity num starts at the full stack and changes with the minus, add and
 * max buttons. The confirm button sends num with the item id, and the dialog closes when the
 * matching success event arrives, first playing a currency flight effect for gold or diamond.
 */
using Assets.Scripts.Model;
using Assets.Scripts.UIModule.Bag.DataModel;
using Assets.Scripts.utils;
using Assets.Scripts.UIModule.Stone;
using Assets.Scripts.Utils.defines;
using Assets.Scripts.Utils.Script;
using Assets.Scripts.utils.res;
using UnityEngine;

public class BagSellPanel : JallavanDialogBase
{
    #region Texts
    UILabel labelTitle;
    UILabel labelName;
    UILabel labelSellCount;
    UISprite spriteGetMoney;
    UILabel labelGetMoney;
    UILabel labelBtn;
    UILabel labelitemMaxnum;
    UILabel labelItemGet;
    #endregion

    UISprite spriteIcon;
    UISprite spriteIconBg;
    UISprite spriteFrame;
    UISprite backGround2;
    UISprite spriteFuwenIcon;
    GameObject btnMinus;
    GameObject btnAdd;
    GameObject btnMax;
    GameObject btnSell;
    /// <summary>
    /// Set by UpdateView and read by every click handler and success callback.
    /// </summary>
    ItemVo item;
    OperationType type;

    #region 出售界面
    /// <summary>
    /// 出售数量
    /// </summary>
    int num = 1;


    /// <summary>
    /// Handlers are added with +=, and the two success listeners registered here are removed in
    /// Dispose.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();

        allowMaskClick = true;

        labelTitle = Find("lblTitle") as UILabel;
        labelName = Find("lblName") as UILabel;
        labelSellCount = Find("lblSellNum") as UILabel;
        labelBtn = Find("lblSell") as UILabel;
        labelitemMaxnum = Find("lblMax") as UILabel;
        labelItemGet = Find("lblGetTip") as UILabel;

        labelGetMoney = Find("lblGetMoney") as UILabel;
        spriteGetMoney = Find("spriteGetMoney") as UISprite;

        spriteIcon = Find("spriteItemIcon") as UISprite;
        spriteIconBg = Find("spriteItemQuality") as UISprite;
        spriteFrame = Find("spriteFrame") as UISprite;
        backGround2 = Find("spriteBack") as UISprite;
        spriteFuwenIcon = Find("spriteFuwenIcon") as UISprite;
        btnMinus = Find("goMinus") as GameObject;
        btnAdd = Find("goAdd") as GameObject;
        btnMax = Find("goMax") as GameObject;
        btnSell = Find("btnSell") as GameObject;

        spriteFrame.gameObject.SetActive(true);
        spriteFuwenIcon.gameObject.SetActive(false);
        backGround2.gameObject.SetActive(false);

        labelitemMaxnum.text = LS.Str("bag_item_maxnum");
        labelItemGet.text = LS.Str("bag_item_get");


        UIEventListener.Get(btnMinus).onClick += ClickHandler;
        UIEventListener.Get(btnAdd).onClick += ClickHandler;
        UIEventListener.Get(btnMax).onClick += ClickHandler;
        UIEventListener.Get(btnSell).onClick += ClickSellHandler;

        Messenger.AddListener(BagEvent.SELL_ITEM_SUCCESSED.ToString(), SellCallBack);
        Messenger.AddListener(BagEvent.USE_ITEM_SUCCESSED.ToString(), UseCallBack);
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(BagEvent.SELL_ITEM_SUCCESSED.ToString(), SellCallBack);
        Messenger.RemoveListener(BagEvent.USE_ITEM_SUCCESSED.ToString(), UseCallBack);
    }

    /// <summary>
    /// Minus stops at 1 and add stops at the stack size item.numb; any other sender, the max
    /// button, jumps straight to item.numb. Example: with numb 5 and num 5, add returns unchanged
    /// and minus makes num 4.
    /// </summary>
    private void ClickHandler(GameObject go)
    {
        if (btnMinus == go)
        {
            if (num <= 1)
                return;
            num--;
        }
        else if (btnAdd == go)
        {
            if (num >= item.numb)
                return;
            num++;
        }
        else
        {
            num = item.numb;
        }

        UpdatePrice();
    }

    /// <summary>
    /// Reward sprite names, indexed by money_type when selling and by use_effect_type when using;
    /// entries 0 and 1 match BagPanel's gold and diamond sprites.
    /// </summary>
    private static string[] moneyType2SprName = new string[]
    {
             "icon-gold coin", "icon-diamond", "icon-physical strength", "icon-beibao-kakun"
            , "icon-beibao-junxie", "icon-beibao-jiangling",
            "icon-beibao-jiangjunzhuangbei", "icon-beibao-zhenshi", "icon-beibao-cailiao"
            , "icon-beibao-vip", "icon-zhanshen-zhaomu-1"                //战神招募通用钻石ID
    };

    /// <summary>
    /// Sends the use or sell request with the chosen count. The dialog stays open until the
    /// matching success event runs SellCallBack or UseCallBack.
    /// </summary>
    private void ClickSellHandler(GameObject go)
    {
        if (type == OperationType.USE)
        {
            BagDataModel.Instance.CG_USE(item.itemId, num);
        }
        else if (type == OperationType.SELL)
        {
            if (!GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.EF_112))
            {
                AudioManager.Play(AudioEnum.Audio_Tips_Window);
                ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(Civil.Data.EFunctions.EF_112));
            }
            else
                BagDataModel.Instance.CG_SELL(item.itemId, num);
        }
    }

    /// <summary>
    /// The total shown is unit value times num, so sell_price 20 with num 3 shows 60; a unit value
    /// of zero or less leaves the label blank.
    /// </summary>
    private void UpdatePrice()
    {
        labelSellCount.text = num + "/" + item.numb;
        labelGetMoney.text = string.Empty; ;

        if (type == OperationType.SELL && item.sell_price > 0)
        {
            labelGetMoney.text = (item.sell_price * num).ToString();
        }
        else if (type == OperationType.USE && item.use_effect_num > 0)
        {
            labelGetMoney.text = (item.use_effect_num * num).ToString();
        }
    }

    /// <summary>
    /// A null item is ignored, leaving earlier state in place. Otherwise num defaults to the whole
    /// stack, the title and button texts are set per operation, and the reward sprite and icon
    /// layers are chosen the same way as in BagPanel's detail pane.
    /// </summary>
    public void UpdateView(ItemVo itemVo, OperationType operaType)
    {
        if (itemVo == null)
            return;
        num = itemVo.numb;
        type = operaType;
        item = itemVo;

        labelGetMoney.text = string.Empty;
        if (type == OperationType.SELL)
        {
            if (item.sell_price > 0)
            {
                labelGetMoney.text = (item.sell_price * num).ToString();
            }

            labelBtn.text = LS.Str("file_cs_BagSellModule_0");
            labelTitle.text = LS.Str("file_cs_BagSellModule_1");
        }
        else if (type == OperationType.USE)
        {
            if (item.use_effect_num > 0)
            {
                labelGetMoney.text = (item.use_effect_num * num).ToString();
            }

            labelBtn.text = LS.Str("file_cs_BagSellModule_2");
            labelTitle.text = LS.Str("file_cs_BagSellModule_3");
        }

        spriteGetMoney.spriteName = string.Empty;
        if (operaType == OperationType.SELL)
        {
            spriteGetMoney.spriteName = moneyType2SprName[item.money_type];
        }
        else if (operaType == OperationType.USE)
        {
            spriteGetMoney.spriteName = moneyType2SprName[item.use_effect_type];
        }

        labelSellCount.text = num + "/" + item.numb;
        string prefix = "[" + GameColorUtils.GetColorByQuality((byte)item.quality) + "]";
        labelName.text = prefix + item.name + "[-]";
        spriteIcon.spriteName = item.icon.ToString();//设置图片
        spriteIconBg.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, item.type);

        if (Util.Instance.IsArmFrameLackByType(item.type))//是道具
        {
            spriteFrame.gameObject.SetActive(true);
            spriteFrame.gameObject.SetActive(false);
            backGround2.gameObject.SetActive(false);
        }
        else if (item.type == 13)
        {
            var stoneData = GlobalData.StoneDataMng.GetData(item.itemModelId);
            string remark = string.Empty;
            spriteIcon.spriteName = StoneMatrixBagItem.BgSprite(stoneData.level, stoneData.runeType, out remark);
            string[] attrDes = stoneData.attributes.Split('_');
            string icoName = attrDes[0];
            spriteFuwenIcon.spriteName = StoneMatrixBagItem.RemarkSprite(remark, icoName);
            spriteFrame.gameObject.SetActive(false);
            spriteFuwenIcon.gameObject.SetActive(true);
            backGround2.gameObject.SetActive(true);
        }
        else
        {
            spriteFrame.gameObject.SetActive(false);
            spriteFuwenIcon.gameObject.SetActive(false);
            backGround2.gameObject.SetActive(false);
        }
        SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
    }

    #region   出售成功后像副本加经验一样的特效
    /// <summary>
    /// The sell currency type is cast to SellObtainType to pick the effect.
    /// </summary>
    private void SellCallBack()
    {
        AddSellSucceedEffect((SellObtainType)item.money_type);
    }

    /// <summary>
    /// Exp and store-gold rewards show a message and close without an effect; other reward types go
    /// through AddSellSucceedEffect.
    /// </summary>
    private void UseCallBack()
    {
        if (item.use_effect_type == (int)SellObtainType.sotExp || item.use_effect_type == (int)SellObtainType.sotStoreGold)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BagModule_6"));
            this.Close();
            return;
        }
        AddSellSucceedEffect((SellObtainType)item.use_effect_type);
    }
    /// <summary>
    /// Only gold and diamond start an effect, launched from the reward sprite's position; the
    /// dialog closes in every case.
    /// </summary>
    public void AddSellSucceedEffect(SellObtainType sellMoneyType)
    {
        switch ((SellObtainType)sellMoneyType)
        {
            case SellObtainType.sotGold:
                AddSceneEffect(spriteGetMoney.transform.position, ObtainType.otGold);
                break;
            case SellObtainType.sotDiamond:               
                AddSceneEffect(spriteGetMoney.transform.position, ObtainType.otDiamond);
                break;

            default:                
                break;
        }      
        this.Close();
    }

    /// <summary>
    /// Runs only when the current scene is a BigMapInstance with an effect panel; in any other
    /// scene it does nothing.
    /// </summary>
    public void AddSceneEffect(Vector3 startPos, ObtainType obtainType)
    {
        BigMapInstance instance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (instance != null && instance.sceneEffectPanel != null)
        {
            SceneEffectResObtain sceneEffectResObtain = instance.sceneEffectPanel.sceneEffectResObtain;
            sceneEffectResObtain.obtainResPoint = startPos;
            sceneEffectResObtain.AddEffectMove(obtainType, 0.3f);
        }
    }
    #endregion
}
#endregion
