using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class BagTests
{
	// Config rows read their names through LSTransfer, which the start hands to LS.
	public BagTests()
	{
		LS.Init();
	}

	static ItemVo InBag(int modelId, int numb)
	{
		ItemVo item = GlobalData.ItemDataMng.GetItemData(modelId);
		item.numb = numb;
		return item;
	}

	// The bag's tabs list the items of one type, or all of them (-1); counts add up over stacks; an
	// item takes its names, price and use/sell flags from its "item" row.
	[Fact]
	public void BagTabsFilterByTypeAndCountsAddUp()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, type = 1, quality = 3, sell = "1", use = "0", sell_price = 20 };
		rows[502] = new ItemData { id = 502, type = 13, sell = "", use = "1" };
		var bag = new ItemDataManager();
		bag.items.AddRange(new[] { InBag(501, 2), InBag(502, 1), InBag(501, 5) });

		Assert.Equal(3, bag.GetItems(-1).Count);
		Assert.Equal(new[] { 502 }, bag.GetItems((int)ItemType.stone).ConvertAll(i => i.itemModelId));
		Assert.Empty(bag.GetItems((int)ItemType.gift));
		Assert.Equal(7, bag.GetItemNumByModelId(501));
		Assert.Equal(0, bag.GetItemNumByModelId(999));

		ItemVo sword = bag.GetItems(1)[0];
		Assert.True(sword.sell);
		Assert.False(sword.use);
		Assert.Equal(20, sword.sell_price);
		Assert.False(bag.GetItems(13)[0].sell);
		Assert.Equal(sword.name + "x2", sword.GetShortDescription());
		rows.Remove(501);
		rows.Remove(502);
	}

	[Fact]
	public void StoneDataIsTheStonesRowOrNull()
	{
		Assert.Null(new StoneDataManager().GetData(123456));
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("law_stone_attr");
		rows[700] = new Law_stone_attrData { id = 700, level = 2, runeType = 1 };
		var stones = new StoneDataManager();
		Assert.Equal(1, stones.GetData(700).runeType);
		Assert.True(stones.attrDic.ContainsKey(700));
		rows.Remove(700);
	}

	// An output row "id:type:min:max,...": type 1 an item, a range shown "min-max", a fixed 0 shown empty,
	// "0" entries skipped; the item's name and quality come from its row.
	[Fact]
	public void OutputRowsListTheirRewards()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, quality = 4 };
		var output = new OutputDataVO();
		output.XmlData(new New_outputData { id = 12, output_item = "501:1:2:5,0,501:1:0:0" });
		Assert.Equal("12", output.NewOutId);
		Assert.Equal(2, output.NewOwnLists.Count);
		Assert.Equal(OutputType.ITEM, output.NewOwnLists[0].ItemType);
		Assert.Equal("2-5", output.NewOwnLists[0].Number);
		Assert.Equal("", output.NewOwnLists[1].Number);
		Assert.Equal(4, output.NewOwnLists[0].Quality);
		rows.Remove(501);
	}

	// The server's reward messages reach the reward totals: an output becomes amounts, new items and one
	// summary line (zero amounts stay out of it, an empty one gives none); an output reward keeps its source and
	// becomes its items, a reward of an unknown type dropped.
	[Fact]
	public void RewardMessagesSumUpForDisplay()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501 };
		string name = GlobalData.ItemDataMng.GetItemData(501).name;
		var seen = new List<string>();
		OutputTotalVO total = GlobalData.OutputDataMng.OutputTotal;
		ProtocolAction output = msg => seen.Add(total.Gold + "|" + string.Join(",", total.newItemList.ConvertAll(i => i.numb)) + "|" + total.AwardString);
		ProtocolAction reward = msg => seen.Add(total.Source + "|" + string.Join(",", total.newItemList.ConvertAll(i => i.itemModelId + "x" + i.numb)));
		Messenger.AddListenerProtocol(C2001_GC_OUTPUT.CmdKey.ToString(), output);
		Messenger.AddListenerProtocol(C2001_GC_OUTPUT_REWARD.CmdKey.ToString(), reward);
		try
		{
			GameSession.Home(new[] {
				"push 20010115 gold=50 outputItemList[0].itemModelId=501 outputItemList[0].numb=3",
				"push 20010144 source=7 rewardList[0].type=1 rewardList[0].id=501 rewardList[0].count=4 rewardList[1].type=11 rewardList[1].id=9",
				"push 20010115" }, (server, bigMap) => GameSession.TickUntil(() => seen.Count == 3));
		}
		finally
		{
			Messenger.RemoveListenerProtocol(C2001_GC_OUTPUT.CmdKey.ToString(), output);
			Messenger.RemoveListenerProtocol(C2001_GC_OUTPUT_REWARD.CmdKey.ToString(), reward);
			rows.Remove(501);
		}
		Assert.Equal(new[] {
			"50|3|" + LS.Str("file_cs_GameLabelConstant_7") + LS.Str("file_cs_GameLabelConstant_3") + "x50," + name + "x3",
			"7|501x4",
			"0||" }, seen);
	}

	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	// An item icon shows the item's sprite, quality frame and count; holding it shows its tooltip.
	[Fact]
	public void AnItemIconShowsItsItemAndATooltipWhileHeld()
	{
		Resources.folder = Views();
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, icon = 77, quality = 4, __name = "axe" };
		AwardVo shown = null;
		Callback<AwardVo> show = vo => shown = vo;
		Messenger.AddListener<AwardVo>(AwardEvent.AwardTooltipShow.ToString(), show);
		GameObject icon = Civil.CommonItem.CivilCommonItem.CreateCommonItem(501, 3, 1);
		try
		{
			Assert.Equal("77", icon.transform.Find("Sprite_Icon").GetComponent<UISprite>().spriteName);
			Assert.Equal(Util.Instance.GetItemFrameSpriteNameByQualityV6(4), icon.transform.Find("Sprite_Quality").GetComponent<UISprite>().spriteName);
			Assert.Equal("3", icon.transform.Find("Label_Num").GetComponent<UILabel>().text);
			UICamera.Notify(icon, "OnPress", true);
			Assert.Equal(LSTransfer.Get("axe"), shown.Name);
			Assert.Equal(4, shown.Quality);
			GameObject unknown = Civil.CommonItem.CivilCommonItem.CreateCommonItem(999, 1, 1);
			Assert.Null(unknown.GetComponent<ItemToolTipsItemManager>());
			Object.DestroyImmediate(unknown);
		}
		finally
		{
			Messenger.RemoveListener<AwardVo>(AwardEvent.AwardTooltipShow.ToString(), show);
			Object.DestroyImmediate(icon);
			rows.Remove(501);
		}
	}

	// An item's sources grouped by kind, the kinds that can be gone to first.
	[Fact]
	public void AnItemsSourcesListOpenKindsFirst()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("output_goto");
		rows[1] = new Output_gotoData { id = 1, item_id = 501, type = 1, function_id = 3 };
		rows[2] = new Output_gotoData { id = 2, item_id = 501, type = 6, function_id = 14 };
		rows[3] = new Output_gotoData { id = 3, item_id = 502, type = 6, function_id = 19 };
		var sources = new OutputGoToManager();
		sources.Initialize();
		rows.Remove(1);
		rows.Remove(2);
		rows.Remove(3);
		Assert.Equal(new[] { (OutputGoToType)6, (OutputGoToType)1 }, sources.GetDataByItemId(501).GetGoToType());
		Assert.Single(sources.GetDataByItemId(502).GetGoToTypeList((OutputGoToType)6));
		Assert.Null(sources.GetDataByItemId(503));
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	// The material panel shows the item and its owned count; its compose button hides it and runs
	// the caller's action.
	[Fact]
	public void TheMaterialPanelsComposeButtonRunsTheCallersAction()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, quality = 2, __name = "ore", __info = "" };
		var go = new GameObject("MaterialInfo");
		foreach (var name in new[] { "Sprite_MaterialInfo_Icon", "Sprite_MaterialInfo_Frame0", "Sprite_Icon_BG", "Sprite_MaterialInfo_BG" }) Child<UISprite>(go, name);
		foreach (var name in new[] { "Label_MaterialInfo_Name", "Label_MaterialInfo_Own", "Label_MaterialInfo_Info", "Label_MaterialInfo_Arr" }) Child<UILabel>(go, name);
		Child<UILabel>(Child<UIButton>(go, "Button_MaterialInfo_Compound").gameObject, "Label");
		Child<UISprite>(go.transform.Find("Sprite_MaterialInfo_Icon").gameObject, "Sprite_Fuwen_Icon");
		var info = go.AddComponent<ItemToolTipsMaterialInfo>();
		int composed = 0;
		try
		{
			info.UpdateInfo(501, 0, () => composed++);
			Assert.True(go.activeSelf);
			UICamera.Click(go.transform.Find("Button_MaterialInfo_Compound").gameObject);
			Assert.Equal(1, composed);
			Assert.False(go.activeSelf);
		}
		finally
		{
			Object.DestroyImmediate(go);
			rows.Remove(501);
		}
	}

	// A cost row lists its consume_item rows by id; an unknown id has no cost.
	[Fact]
	public void ACostListsItsItemRows()
	{
		var costs = (Dictionary<int, object>)DATA.GetItemsByFilename("consume");
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("consume_item");
		costs[9] = new ConsumeData { id = 9, consume_gold = 100, consume_item = "31,32" };
		items[31] = new Consume_itemData { id = 31, item_model_id = 501, number = 4 };
		try
		{
			ConsumeStruct cost = GlobalData.ConsumeDataMng.GetConsumeById(9);
			Assert.Equal(100, cost.consume_gold);
			Assert.Equal(new List<int> { 31, 32 }, cost.consume_items);
			Assert.Equal(4, GlobalData.ConsumeDataMng.GetConsumeItemById(31).number);
			Assert.Null(GlobalData.ConsumeDataMng.GetConsumeItemById(32));
			Assert.Null(GlobalData.ConsumeDataMng.GetConsumeById(10));
		}
		finally
		{
			costs.Remove(9);
			items.Remove(31);
		}
	}

	static string Item(int index, int itemId, int modelId, int numb)
	{
		return $" backpackList[{index}].itemId={itemId} backpackList[{index}].itemModelId={modelId} backpackList[{index}].numb={numb}";
	}

	// The home screen's bag button opens the server's container on all items in a 400-slot grid; a tab
	// lists only the items of its type; a tab whose type holds an item marked for a tip shows its red dot.
	[Fact]
	public void TheBagsTabsShowTheItemsOfTheirType()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, type = 1, sell = "1", use = "0", sell_price = 20, __name = "axe" };
		rows[502] = new ItemData { id = 502, type = 0, sell = "", use = "1", use_tips = 1 };
		try
		{
			GameSession.Home(new[] { "push 20231002" + Item(0, 1, 502, 4) + Item(1, 2, 501, 2) }, (server, bigMap) =>
			{
				UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("BagButton"));
				var panel = WindowStack.Instance.GetWindow(WindowResId.BagPanel);
				var grid = (CustomGrid)panel.Find("gridTable");
				Assert.Equal(400, grid.GetDataLength());
				Assert.Equal("4", grid.GetItem(0).transform.Find("Label_Num").GetComponent<UILabel>().text);
				Assert.Equal(501, ((ItemVo)grid.GetItem(1).data).itemModelId);
				Assert.True(((GameObject)panel.Find("goTip2")).activeSelf);
				Assert.False(((GameObject)panel.Find("goTip4")).activeSelf);

				TowerTests.Click(panel, "tabBtn4");
				Assert.Equal(501, ((ItemVo)grid.GetItem(0).data).itemModelId);
				Assert.Null(grid.GetItem(1).data);
				Assert.Contains(LSTransfer.Get("axe"), ((UILabel)panel.Find("lblIconName")).text);
				panel.Close();
			});
		}
		finally
		{
			rows.Remove(501);
			rows.Remove(502);
		}
	}

	// Item sources: the panel shows the item's progress and a row per kind of source, the open kind
	// first; of the war-god forts the last three stay, an unlocked one pushing out the oldest; a locked one tips why,
	// an open one goes to its screen (the store's route).
	[Fact]
	public void TheSourcePanelListsPlacesAndTipsWhyALockedOneIsShut()
	{
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[501] = new ItemData { id = 501, quality = 2, __name = "axe" };
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("output_goto");
		for (int i = 1; i <= 4; i++)
			rows[i] = new Output_gotoData { id = i, item_id = 501, type = 5, target_id = 70 + i, __target_name = "fort" + i, __function_name = "forts" };
		rows[5] = new Output_gotoData { id = 5, item_id = 501, type = 6, function_id = 14, __function_name = "suite" };
		rows[6] = new Output_gotoData { id = 6, item_id = 501, type = 1, function_id = 50, __target_name = "shop", __function_name = "store" };
		GlobalData.OutputGoToMng = GlobalData.Initialized(new OutputGoToManager());
		GlobalData.CruciataVO.forts[74] = new FortData { id = 74, state = FortState.opened };
		try
		{
			GameSession.Run(new string[0], () =>
			{
				var panel = (OutputGotoPanel)WindowStack.Instance.OpenWindow(WindowResId.OutputGotoPanel);
				panel.ShowPanel(501, "3/10");
				Assert.Equal(0.3f, ((UISlider)panel.Find("Temp_ProgressBar")).value, 3);
				OutputGoToItem[] kinds = panel.GetComponentsInChildren<OutputGoToItem>();
				Assert.Equal(new[] { "suite", "forts", "store" }, System.Array.ConvertAll(kinds, k => k.transform.Find("Label_Name").GetComponent<UILabel>().text));
				OutputGoToPlace[] forts = kinds[1].GetComponentsInChildren<OutputGoToPlace>();
				UILabel[] names = System.Array.ConvertAll(forts, f => f.transform.Find("Label_Name").GetComponent<UILabel>());
				Assert.Equal(new[] { "fort2", "fort3", "fort4" }, System.Array.ConvertAll(names, n => n.text));
				Assert.Equal(Color.green, names[2].color);
				Assert.Equal(Color.white, names[0].color);
				UICamera.Click(forts[0].gameObject);
				Assert.Equal(LS.Str("function_goto_03") + "fort2", ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
				UICamera.Click(kinds[2].GetComponentInChildren<OutputGoToPlace>().gameObject);
				Assert.IsType<StorePanel>(WindowStack.Instance.GetWindow(WindowResId.StorePanel));
				WindowStack.Instance.CloseWindow(WindowResId.StorePanel);
				panel.Close();
			});
		}
		finally
		{
			items.Remove(501);
			for (int i = 1; i <= 6; i++)
				rows.Remove(i);
			GlobalData.OutputGoToMng = GlobalData.Initialized(new OutputGoToManager());
			GlobalData.CruciataVO.forts.Remove(74);
		}
	}

	// Use and sell open the quantity dialog on the selected item and send the count chosen; the server's
	// success closes the dialog. The server's count change redraws the slot, its added item fills the next slot,
	// and its removed item leaves the grid.
	[Fact]
	public void UseAndSellGoThroughTheQuantityDialogAndTheGridFollowsTheBag()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, type = 0, sell = "1", use = "1", sell_price = 20 };
		try
		{
			GameSession.Home(new[] {
				"push 20231002" + Item(0, 77, 501, 5),
				"on 20231010 20231003 itemId=77 numb=1",
				"on 20231010 20231004" + Item(0, 78, 501, 2),
				"on 20231010 20231011",
				"on 20231008 20231005 itemId=77",
				"on 20231008 20231009" }, (server, bigMap) =>
			{
				var sent = new List<string>();
				server.Received += f => { if (System.BitConverter.ToInt16(f, 0) == 2023) lock (sent) sent.Add(System.BitConverter.ToInt16(f, 2) + ":" + System.BitConverter.ToInt64(f, 4) + "x" + System.BitConverter.ToInt32(f, 12)); };
				var bag = WindowStack.Instance.OpenWindow(WindowResId.BagPanel);
				var grid = (CustomGrid)bag.Find("gridTable");
				// Clicking the same tab twice within a second keeps the first slot selected for use.
				TowerTests.Click(bag, "tabBtn1");
				TowerTests.Click(bag, "tabBtn1");
				TowerTests.Click(bag, "btnUse");
				var dialog = (BagSellPanel)WindowStack.Instance.GetWindow(WindowResId.BagSellPanel);
				TowerTests.Click(dialog, "goMinus");
				Assert.Equal("4/5", ((UILabel)dialog.Find("lblSellNum")).text);
				// Max picks the whole stack.
				TowerTests.Click(dialog, "goMax");
				Assert.Equal("5/5", ((UILabel)dialog.Find("lblSellNum")).text);
				TowerTests.Click(dialog, "goMinus");
				TowerTests.Click(dialog, "btnSell");
				GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.BagSellPanel) == null);
				Assert.Equal("1", grid.GetItem(0).transform.Find("Label_Num").GetComponent<UILabel>().text);
				Assert.Equal(78, ((ItemVo)grid.GetItem(1).data).itemId);

				TowerTests.Click(bag, "btnSell");
				dialog = (BagSellPanel)WindowStack.Instance.GetWindow(WindowResId.BagSellPanel);
				Assert.Equal("1/1", ((UILabel)dialog.Find("lblSellNum")).text);
				TowerTests.Click(dialog, "btnSell");
				GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.BagSellPanel) == null);
				lock (sent) Assert.Equal(new[] { "1010:77x4", "1008:77x1" }, sent);
				Assert.Equal(78, ((ItemVo)grid.GetItem(0).data).itemId);
				Assert.Null(grid.GetItem(1).data);
				Assert.Equal(new long[] { 78 }, GlobalData.ItemDataMng.items.ConvertAll(i => i.itemId));
				bag.Close();
			});
		}
		finally
		{
			rows.Remove(501);
		}
	}

	// An output row is found by id (an unknown id throws); its rewards become a row of icons,
	// or a centred one, trimmed to the count asked.
	[Fact]
	public void AnOutputRowBecomesARowOfIcons()
	{
		Resources.folder = Views();
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[501] = new ItemData { id = 501, icon = 7 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990013] = new New_outputData { id = 990013, output_item = "501:1:2:2,501:1:4:4,501:1:5:5" };
		GlobalData.OutputDataMng.InitData();
		Assert.Equal(3, GlobalData.OutputDataMng.GetOutPut("990013").NewOwnLists.Count);
		Assert.ThrowsAny<System.Exception>(() => GlobalData.OutputDataMng.GetNewOutPut("990014"));
		GameObject row = OutputManager.Instance.CreatInstancesByOutputId("990013", true, 120, 120, 2);
		var parent = new GameObject("parent");
		GameObject centred = OutputManager.Instance.CreatCenterInstancesByOutputId(parent.transform, "990013", true);
		try
		{
			Assert.Equal(2, row.transform.childCount);
			Assert.Equal(120f, row.transform.GetChild(1).localPosition.x);
			Assert.Equal("4", row.transform.GetChild(1).Find("Label_Num").GetComponent<UILabel>().text);
			Assert.Equal("7", row.transform.GetChild(0).Find("Sprite_Icon").GetComponent<UISprite>().spriteName);
			Assert.Equal(new[] { -120f, 0f, 120f }, new[] { 0, 1, 2 }.Select(i => centred.transform.GetChild(i).localPosition.x));
		}
		finally
		{
			Object.DestroyImmediate(row);
			Object.DestroyImmediate(parent);
			items.Remove(501);
		}
	}

	// The formation the server pushes at the start is kept before the stone matrix first opens; the
	// frame lists the bag's stones, each with its icon, count and bonus; a click puts it into the formation, and
	// the count the server then sends shows in the list.
	[Fact]
	public void AStoneInTheBagShowsItselfAndAClickEquipsIt()
	{
		GlobalData.StoneDataMng = new StoneDataManager();
		StoneMatrixZhenfa.isTweening = false; // a formation closed mid-move leaves it set
		GameSession.Home(new[] {
			"push 20231002" + Item(0, 5, 700301, 3),
			"push 20641002 lawList[0].runeList[0].runeType=0 lawList[0].runeList[1].runeType=1 lawList[0].runeList[1].equipList[0].itemId=0",
			"on 20641003 20231003 itemId=5 numb=2",
			"on 20641003 20641004" }, (server, bigMap) =>
		{
			var equip = new List<int>();
			server.Received += f => { if (System.BitConverter.ToInt16(f, 2) == 1003) lock (equip) equip.Add(System.BitConverter.ToInt32(f, 8)); };
			Assert.NotNull(GlobalData.StoneDataMng.GetMainInfo());
			var matrix = WindowStack.Instance.OpenWindow(WindowResId.StoneMatrixPanel);
			var formation = (StoneMatrixZhenfa)WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel);
			EngineLoop.Tick(1f / 30f);
			try
			{
				GameObject stone = Assert.Single(matrix.GetComponentsInChildren<StoneMatrixBagItem>()).gameObject;
				string sign;
				Assert.Equal(StoneMatrixBagItem.BgSprite(1, 1, out sign), stone.transform.Find("Sprite_icon").GetComponent<UISprite>().spriteName);
				Assert.Equal(StoneMatrixBagItem.RemarkSprite(sign, "hp"), stone.transform.Find("Sprite_icon/Sprite_iconfuhao").GetComponent<UISprite>().spriteName);
				Assert.Equal("x3", stone.transform.Find("Label_shuliang").GetComponent<UILabel>().text);
				Assert.Contains("50", stone.transform.Find("Label_value").GetComponent<UILabel>().text);
				UICamera.Click(stone);
				GameSession.TickUntil(() => { lock (equip) return equip.Contains(700301); });
				GameSession.TickUntil(() => stone.transform.Find("Label_shuliang").GetComponent<UILabel>().text == "x2");
			}
			finally
			{
				formation.Close();
				matrix.Close();
			}
		});
	}
}
