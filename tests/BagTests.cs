using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[Collection("Engine")]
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

	// Job 10: a reward message becomes amounts, new items and one summary line; zero amounts stay out of it.
	[Fact]
	public void RewardMessageSumsUpForDisplay()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501 };
		var total = new OutputTotalVO();
		total.SetData(new C2001_GC_OUTPUT { gold = 50, outputItemList = new[] { new listOutputItem { itemModelId = 501, numb = 3 } }, outputCardList = new listOutputCard[0] });
		Assert.Equal(50, total.Gold);
		Assert.Equal(3, Assert.Single(total.newItemList).numb);
		Assert.Equal(LS.Str("file_cs_GameLabelConstant_7") + LS.Str("file_cs_GameLabelConstant_3") + "x50," + total.newItemList[0].name + "x3", total.AwardString);
		total.SetData(new C2001_GC_OUTPUT { outputItemList = new listOutputItem[0], outputCardList = new listOutputCard[0] });
		Assert.Empty(total.newItemList);
		Assert.Equal("", total.AwardString);
		rows.Remove(501);
	}

	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	// Job 5: an item icon shows the item's sprite, quality frame and count; holding it shows its tooltip.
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

	// Job 7's data: an item's sources grouped by kind, the kinds that can be gone to first.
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

	// Job 6: the material panel shows the item and its owned count; its compose button hides it and runs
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

	// Job 1: the bag opens on all items in a 400-slot grid; a tab lists only the items of its type.
	[Fact]
	public void TheBagsTabsShowTheItemsOfTheirType()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, type = 1, sell = "1", use = "0", sell_price = 20, __name = "axe" };
		rows[502] = new ItemData { id = 502, type = 0, sell = "", use = "1" };
		GlobalData.ItemDataMng.items.AddRange(new[] { InBag(502, 4), InBag(501, 2) });
		var server = TowerTests.Start(new string[0]);
		try
		{
			var panel = WindowStack.Instance.OpenWindow(WindowResId.BagPanel);
			var grid = (CustomGrid)panel.Find("gridTable");
			TowerTests.Until(() => grid.GetItem(1) != null);
			Assert.Equal(400, grid.GetDataLength());
			Assert.Equal("4", grid.GetItem(0).transform.Find("Label_Num").GetComponent<UILabel>().text);
			Assert.Equal(501, ((ItemVo)grid.GetItem(1).data).itemModelId);

			TowerTests.Click(panel, "tabBtn4");
			TowerTests.Until(() => grid.GetItem(1) != null);
			Assert.Equal(501, ((ItemVo)grid.GetItem(0).data).itemModelId);
			Assert.Null(grid.GetItem(1).data);
			Assert.Contains(LSTransfer.Get("axe"), ((UILabel)panel.Find("lblIconName")).text);
			panel.Close();
		}
		finally
		{
			GlobalData.ItemDataMng.items.Clear();
			rows.Remove(501);
			rows.Remove(502);
			TowerTests.Stop(server);
		}
	}

	// Jobs 7-8 (item sources): the panel shows the item's progress and a row per kind of source, the open kind
	// first; of the war-god forts the last three stay, an unlocked one pushing out the oldest; a locked one tips why.
	[Fact]
	public void TheSourcePanelListsPlacesAndTipsWhyALockedOneIsShut()
	{
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[501] = new ItemData { id = 501, quality = 2, __name = "axe" };
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("output_goto");
		for (int i = 1; i <= 4; i++)
			rows[i] = new Output_gotoData { id = i, item_id = 501, type = 5, target_id = 70 + i, __target_name = "fort" + i, __function_name = "forts" };
		rows[5] = new Output_gotoData { id = 5, item_id = 501, type = 6, function_id = 14, __function_name = "suite" };
		GlobalData.OutputGoToMng = GlobalData.Initialized(new OutputGoToManager());
		GlobalData.CruciataVO.forts[74] = new FortData { id = 74, state = FortState.opened };
		var server = TowerTests.Start(new string[0]);
		try
		{
			var panel = (OutputGotoPanel)WindowStack.Instance.OpenWindow(WindowResId.OutputGotoPanel);
			panel.ShowPanel(501, "3/10");
			Assert.Equal(0.3f, ((UISlider)panel.Find("Temp_ProgressBar")).value, 3);
			OutputGoToItem[] kinds = panel.GetComponentsInChildren<OutputGoToItem>();
			Assert.Equal(new[] { "suite", "forts" }, System.Array.ConvertAll(kinds, k => k.transform.Find("Label_Name").GetComponent<UILabel>().text));
			OutputGoToPlace[] forts = kinds[1].GetComponentsInChildren<OutputGoToPlace>();
			UILabel[] names = System.Array.ConvertAll(forts, f => f.transform.Find("Label_Name").GetComponent<UILabel>());
			Assert.Equal(new[] { "fort2", "fort3", "fort4" }, System.Array.ConvertAll(names, n => n.text));
			Assert.Equal(Color.green, names[2].color);
			Assert.Equal(Color.white, names[0].color);
			UICamera.Click(forts[0].gameObject);
			Assert.Equal(LS.Str("function_goto_03") + "fort2", ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			panel.Close();
		}
		finally
		{
			TowerTests.Stop(server);
			items.Remove(501);
			for (int i = 1; i <= 5; i++)
				rows.Remove(i);
			GlobalData.OutputGoToMng = GlobalData.Initialized(new OutputGoToManager());
			GlobalData.CruciataVO.forts.Remove(74);
		}
	}

	// Jobs 2-4: use and sell open the quantity dialog on the selected item; one less is sent, and the server's
	// success closes the dialog. An added item fills the next slot; a count change redraws the slots.
	[Fact]
	public void UseAndSellGoThroughTheQuantityDialogAndTheGridFollowsTheBag()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		rows[501] = new ItemData { id = 501, type = 0, sell = "1", use = "1", sell_price = 20 };
		ItemVo item = InBag(501, 3);
		item.itemId = 77;
		GlobalData.ItemDataMng.items.Add(item);
		try
		{
			GameSession.Run(new[] { "on 20231010 20231011", "on 20231008 20231009" }, server =>
			{
				var sent = new List<string>();
				server.Received += f => { lock (sent) sent.Add(System.BitConverter.ToInt16(f, 2) + ":" + System.BitConverter.ToInt64(f, 4) + "x" + System.BitConverter.ToInt32(f, 12)); };
				var bag = WindowStack.Instance.OpenWindow(WindowResId.BagPanel);
				foreach (string button in new[] { "btnUse", "btnSell" })
				{
					TowerTests.Click(bag, button);
					var dialog = (BagSellPanel)WindowStack.Instance.GetWindow(WindowResId.BagSellPanel);
					TowerTests.Click(dialog, "goMinus");
					Assert.Equal("2/3", ((UILabel)dialog.Find("lblSellNum")).text);
					TowerTests.Click(dialog, "btnSell");
					GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.BagSellPanel) == null);
				}
				lock (sent) Assert.Equal(new[] { "1010:77x2", "1008:77x2" }, sent);

				var grid = (CustomGrid)bag.Find("gridTable");
				ItemVo added = InBag(501, 1);
				Messenger.Broadcast(BagEvent.ITEM_ADD.ToString(), added);
				Assert.Same(added, grid.GetItem(1).data);
				item.numb = 9;
				Messenger.Broadcast(BagEvent.UPDATE_ITEM_COUNT.ToString(), 501);
				Assert.Equal("9", grid.GetItem(0).transform.Find("Label_Num").GetComponent<UILabel>().text);
				bag.Close();
			});
		}
		finally
		{
			GlobalData.ItemDataMng.items.Clear();
			rows.Remove(501);
		}
	}

	// Jobs 9 and 11: an output row is found by id (an unknown id throws); its rewards become a row of icons,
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

	// Jobs 13, 20: the stone matrix opens on the formation; a stone in its bag shows its icon, count and bonus, and a
	// click puts it into the formation.
	[Fact]
	public void AStoneInTheBagShowsItselfAndAClickEquipsIt()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("law_stone_attr"))[700301] = new Law_stone_attrData { id = 700301, runeType = 1, level = 2, attributes = "atk_0_50", __name = "Fang" };
		GlobalData.StoneDataMng = new StoneDataManager();
		StoneMatrixZhenfa.isTweening = false; // a formation closed mid-move leaves it set
		var go = new GameObject("Stone");
		Child<UISprite>(Child<UISprite>(go, "Sprite_icon").gameObject, "Sprite_iconfuhao");
		foreach (var name in new[] { "Label_mingcheng ", "Label_shuliang", "Label_miaoshu", "Label_value" }) Child<UILabel>(go, name);
		var stone = go.AddComponent<StoneMatrixBagItem>();
		GameSession.Run(new[] { "on 20641001 20641002 lawList[0].runeList[0].runeType=0 lawList[0].runeList[1].runeType=1 lawList[0].runeList[1].equipList[0].itemId=0", "on 20641003 20641004" }, server =>
		{
			var equip = new List<int>();
			server.Received += f => { if (System.BitConverter.ToInt16(f, 2) == 1003) lock (equip) equip.Add(System.BitConverter.ToInt32(f, 8)); };
			var matrix = WindowStack.Instance.OpenWindow(WindowResId.StoneMatrixPanel);
			var formation = (StoneMatrixZhenfa)WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel);
			try
			{
				GameSession.TickUntil(() => GlobalData.StoneDataMng.GetMainInfo() != null);
				stone.SetData(new StoneMatrixItemVo { modelid = 700301, number = 3, name = "Fang stone" });
				string sign;
				Assert.Equal(StoneMatrixBagItem.BgSprite(2, 1, out sign), go.transform.Find("Sprite_icon").GetComponent<UISprite>().spriteName);
				Assert.Equal(StoneMatrixBagItem.RemarkSprite(sign, "atk"), go.transform.Find("Sprite_icon/Sprite_iconfuhao").GetComponent<UISprite>().spriteName);
				Assert.Equal("x3", go.transform.Find("Label_shuliang").GetComponent<UILabel>().text);
				Assert.Contains("50", go.transform.Find("Label_value").GetComponent<UILabel>().text);
				UICamera.Click(go);
				GameSession.TickUntil(() => { lock (equip) return equip.Contains(700301); });
			}
			finally
			{
				formation.Close();
				matrix.Close();
				Object.DestroyImmediate(go);
			}
		});
	}
}
