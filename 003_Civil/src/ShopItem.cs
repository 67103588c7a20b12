/*
 * Renders one recharge product row inside a CustomGrid and starts payment when the row is tapped.
 * Awake builds the row from its child widgets plus an added common item whose icon and quality
 * sprites are used. OnSetItemData fills the row from a ShopVo. OnItemClick checks the VIP
 * requirement, points the scene's resource-obtain effect at this row, then calls the SDK Pay with
 * the product's price and id.
 */
using System;
using UnityEngine;
using Civil.CommonItem;
using Object = UnityEngine.Object;

public class ShopItem : BaseCustomItem
{
    private GameObject CommonItem;
    private UILabel labelDesc;
    private UILabel labelConsume;
    private UILabel labelAddition;
    private UILabel labelName;
    private UILabel label_recommend;
    private UISprite spriteBg;

    private UISprite spriteQuality;
    private UISprite spriteIcon;

    private ShopVo Item;

    protected override void Awake()
    {
        base.Awake();
        labelName = Find("Label_GoodsName") as UILabel;
        labelDesc = Find("Label_Desc") as UILabel;
        labelConsume = Find("Label_Consume") as UILabel;
        labelAddition = Find("Label_Addition") as UILabel;
        spriteBg = Find("Sprite_jiage") as UISprite;
        labelAddition.text = LS.Str("ex_recharge_hanguoshuangbeishuoming");
        CommonItem = CivilCommonItem.AddCommonItem(transform.gameObject, new Vector2(-172, 0));
        spriteIcon = CommonItem.transform.FindChild("Sprite_Icon").GetComponent<UISprite>();
        spriteQuality = CommonItem.transform.FindChild("Sprite_Quality").GetComponent<UISprite>();
        // The quality frame is set once here and never changed by OnSetItemData, so it is the same
        // for every row.
        spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(5);
        UIEventListener.Get(gameObject).onClick += OnItemClick;

        // The common item's own BoxCollider is removed, leaving the click listener registered on
        // this row's gameObject.
        BoxCollider bCollider = CommonItem.GetComponent<BoxCollider>();
        if (bCollider != null)
        {
            Destroy(bCollider);
        }
    }

    private void OnItemClick(GameObject go)
    {
        bool canClick = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(1f);
        if (canClick == false)
        {
            return ;
        }
        // go is the row itself, so this normally returns the existing ShopItem, whose data was set
        // by the grid.
        ShopItem shopItem = NGUITools.AddMissingComponent<ShopItem>(go);
        if (shopItem == null || shopItem.data == null)
        {
            return;
        }
        ShopVo shopVo = shopItem.data as ShopVo;
        // A product above the player's current VIP level shows an error tooltip and stops before
        // any payment.
        if (shopVo.VipLev > GlobalData.VipMng.CurrentVipLevel)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ShopItem_0"));
            return;
        }
        BigMapInstance instance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        HomesteadInstance sInstance = ApplicationGlobal.gameController.GetSceneInstance() as HomesteadInstance;
        // Only one scene receives the obtain point; on the big map it also requires a
        // sceneEffectPanel.
        if(instance != null && instance.sceneEffectPanel != null)
        {
            instance.sceneEffectPanel.sceneEffectResObtain.obtainResPoint = transform.position;
        }
        else if (sInstance != null)
        {
            sInstance.sceneEffectPanel.sceneEffectResObtain.obtainResPoint = transform.position;
        }
        SingletonMono<SDKClass>.GetInstance().Pay(shopVo.MoneyConst, shopVo.Id);
    }

    public override void OnSetItemData(int index, object obj)
    {
        transform.localScale = Vector3.one;
        base.OnSetItemData(index, obj);
        Item = obj as ShopVo;
        // data is filled by base.OnSetItemData, so the scale is reset even when the row receives
        // no data.
        if (data == null)
        {
            return;            
        }
        // state is true while these goods have never been bought (count below 1); only then are
        // the description and spriteBg shown.
        bool state = GlobalData.ShopData.GetBuyGoodsCount(Item.goodsId) < 1;
        labelDesc.text = state ? LS.Str("ex_sc_recharge_info_1") : string.Empty;
        spriteBg.gameObject.SetActive(state);
        // The atlas is switched before the sprite name is set, so the name is looked up in the
        // recharge atlas.
        SpriteProxy.SetSpriteProxy(spriteIcon, ResPath.RechargeIconAtlas);
        spriteIcon.spriteName = Item.Icon.ToString();
        labelName.text = Item.Name;
        labelConsume.text = CommonUtil.MoneyString(Item.MoneyConst, Item.currencyType);
    }
}
