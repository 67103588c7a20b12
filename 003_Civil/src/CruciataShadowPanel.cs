using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UIModule.Bag.DataModel;

/// <summary>
/// The war-god dungeons (its file is not in the first commit): asks for the top info when shown and lists every stage
/// of GlobalData.CruciataGodDataMng with the first commit's stage items, under the tokens left. The items' events: a
/// challenge goes through the lineup, whose start sends the fight; with no tokens the token shop opens, its price items
/// (recharge, the token item, the token packs) whose buy opens the recharge shop, uses the token item or buys the pack.
/// The token's icon shows the token item's tooltip (which counts the bag's items of its itemId as the model). The model's
/// replies redraw it.
/// </summary>
public class CruciataShadowPanel : JallavanDialogBase
{
	/// <summary>The token item, as the price item names it.</summary>
	private const int TokenItem = 110091;
	private static readonly CruciataShadowEvent[] replies = { CruciataShadowEvent.gc_GET_WAR_TOP_INFO, CruciataShadowEvent.gc_WAR_GOD_BUY_TOKEN,
		CruciataShadowEvent.gc_WAR_GOD_BUY_DUNGEON, CruciataShadowEvent.gc_WAR_GOD_SWEEP, CruciataShadowEvent.gc_WAR_GOD_SEEK_HELP, CruciataShadowEvent.gc_WAR_GOD_GET_DUNGEON_BOX };
	private UILabel labelToken;
	private UIListContent stages;
	private UIListContent prices;
	private GameObject shop;
	private CruciataShadowTooltip tooltip;

	protected override void Initialize()
	{
		base.Initialize();
		labelToken = Find("LabelToken") as UILabel;
		stages = (Find("Grid") as UIGrid).GetComponent<UIListContent>();
		stages.ComType = typeof(UICruciataShadowItem);
		stages.ItemRenderer = ResourceLoader.Load("UI/CruciataShadow/CruciataShadowItem") as GameObject;
		stages.eventHandler = OnItemEvent;
		shop = Find("Shop") as GameObject;
		prices = (Find("Shop/ShopGrid") as UIGrid).GetComponent<UIListContent>();
		prices.ComType = typeof(UICruciataShadowPriceItem);
		prices.ItemRenderer = ResourceLoader.Load("UI/CruciataShadow/CruciataShadowPriceItem") as GameObject;
		prices.eventHandler = OnItemEvent;
		tooltip = ResourceLoader.Instantiate("UI/CruciataShadow/CruciataShadowTooltip", gameObject).AddComponent<CruciataShadowTooltip>();
		tooltip.Initialize();
		tooltip.Hide();
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Shop/Button_CloseShop") as UIButton).gameObject).onClick = go => shop.SetActive(false);
		UIEventListener.Get((Find("SpriteToken") as UISprite).gameObject).onClick = go => tooltip.Show(new ItemVo(TokenItem) { itemId = TokenItem });
		foreach (CruciataShadowEvent reply in replies)
			Messenger.AddListener(reply.ToString(), Refresh);
	}

	protected override void Dispose()
	{
		foreach (CruciataShadowEvent reply in replies)
			Messenger.RemoveListener(reply.ToString(), Refresh);
	}

	protected override void Show()
	{
		base.Show();
		CruciataShadowModel.Instance.CG_GET_WAR_TOP_INFO();
	}

	private void Refresh()
	{
		labelToken.text = GlobalData.CruciataGodDataMng.BaseData.tokenCount.ToString();
		ListCollection list = new ListCollection();
		list.AddRange(GlobalData.CruciataGodDataMng.Stages);
		stages.DataProvider = list;
		if (shop.activeSelf)
			ShowShop();
	}

	private void OnItemEvent(string name, object data)
	{
		if (name == CruciataShadowEvent.ShowTeamUI.ToString())
			Fight((CruciataGodFuBenVO)data);
		else if (name == CruciataShadowEvent.ShowShopUI.ToString())
			ShowShop();
		else if (name == CruciataShadowEvent.BuyCount.ToString())
			Buy((CruciataPriceVO)data);
	}

	private void Fight(CruciataGodFuBenVO stage)
	{
		GlobalData.StartFightFun = () => CruciataShadowModel.Instance.CG_WAR_GOD_FIGHT(stage.dungeonId);
		GameCommonValue.Battle = BattleType.CruciataShaowWar;
		ApplicationGlobal.gameController.LastSceneWindow = WindowResId.CruciataShadowPanel;
		WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false);
	}

	/// <summary>Row 1 the recharge, row 2 the token item, then one row for each token pack (index = pack id + 2).</summary>
	private void ShowShop()
	{
		shop.SetActive(true);
		ListCollection list = new ListCollection { new CruciataPriceVO { index = 1 }, new CruciataPriceVO { index = 2 } };
		List<int> packs = new List<int>(((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_token_count")).Keys);
		packs.Sort();
		foreach (int pack in packs)
			list.Add(new CruciataPriceVO { index = pack + 2 });
		prices.DataProvider = list;
	}

	private void Buy(CruciataPriceVO price)
	{
		if (price.index == 1)
		{
			WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
		}
		else if (price.index == 2)
		{
			ItemVo token = GlobalData.ItemDataMng.items.Find(item => item.itemModelId == TokenItem);
			if (token != null)
				BagDataModel.Instance.CG_USE(token.itemId, 1);
		}
		else if (ConsumeUtil.CheckDiamondAndTipRecharge(price.cost))
		{
			CruciataShadowModel.Instance.CG_WAR_GOD_BUY_TOKEN(price.index - 2);
		}
	}
}
