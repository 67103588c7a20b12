using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class StoneMatrixTests
{
	static void Row(string table, int id, object row)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename(table))[id] = row;
	}

	static void Stone(int id, int runeType)
	{
		Row("law_stone_attr", id, new Law_stone_attrData { id = id, runeType = runeType, level = 1, attributes = "hp_1_50", __name = "Stone" + id });
		GlobalData.StoneDataMng = new StoneDataManager();
	}

	static void Click(Component window, string path)
	{
		UICamera.Click(window.transform.Find(path).gameObject);
	}

	static List<int> Keys(GameServer server)
	{
		var keys = new List<int>();
		server.Received += frame => { lock (keys) keys.Add(System.BitConverter.ToInt16(frame, 0) * 10000 + System.BitConverter.ToInt16(frame, 2)); };
		return keys;
	}

	// The formation shows the server's stones (slots past its list locked) and their attributes; a stone
	// goes into the first open slot, comes off through its tip; a clear is sent and the formation asked for again.
	[Fact]
	public void FormationShowsEquipsTakesOffAndClears()
	{
		Stone(700101, 0);
		GameSession.Run(new[] {
			"on 20641001 20641002 lawList[0].runeList[0].runeType=0 lawList[0].runeList[0].equipList[0].itemId=700101 lawList[0].runeList[0].equipList[1].itemId=0",
			"on 20641003 20641004", "on 20641011 20641012" }, server =>
		{
			var keys = Keys(server);
			StoneMatrixZhenfa.ShowPanel(null);
			var panel = (StoneMatrixZhenfa)WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel);
			try
			{
				GameSession.TickUntil(() => panel.IsHas(0));
				// The window opens inactive (WindowStack), so its delayed effect set-up never starts; Put makes them.
				panel.Put(0, 0, 700101);
				Assert.Equal(new[] { 1, 0 }, new[] { panel.GetState(1), panel.GetState(2) });
				Transform rows = panel.transform.Find("Panel/Right/TOP/GObj_AttributeMountPanel/Mount");
				Assert.Equal("Stone700101", rows.GetChild(0).Find("Label_Name").GetComponent<UILabel>().text);

				StoneMatrixZhenfa.ZhuangBei(0, 700101);
				GameSession.TickUntil(() => panel.IsHas(1));
				Assert.Equal(700101, GlobalData.StoneDataMng.GetMainInfo()[0].equipList[1].itemId);

				Click(panel, "Panel/Caos/BtnSprite_jinghuacao2");
				Click(panel, "Panel/Right/TopInfoTip/BtnSprite_TakeOff");
				GameSession.TickUntil(() => panel.GetState(1) == 1);

				// The tip of a stone leads to where it is obtained.
				Click(panel, "Panel/Caos/BtnSprite_jinghuacao1");
				Click(panel, "Panel/Right/TopInfoTip/BtnSprite_OutPut");
				WindowStack.Instance.GetWindow(WindowResId.OutputGotoPanel).Close();

				Click(panel, "Panel/BtnSprite_qingchu");
				TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
				GameSession.TickUntil(() => { lock (keys) return keys.Contains(20641011) && keys.FindAll(k => k == 20641001).Count == 2; });
			}
			finally
			{
				panel.Close();
			}
		});
	}

	// Three stones go into the compose slots (rate 60 from the table); the powder adds 10 a click and
	// comes off again; the compose is sent and its success clears the slots.
	[Fact]
	public void ComposeTakesStonesPowderAndSucceeds()
	{
		Stone(700201, 1);
		Row("common", 2064001, new CommonData { id = 2064001, __val = "10" });
		Row("common", 2064002, new CommonData { id = 2064002, __val = "5" });
		Row("law_compose", 990001, new Law_composeData { id = 990001, runeType = 1, level = 2, consumeId = -1, probability = "40_60|60_80|80_100|100_100" });
		Row("item", 500001, new ItemData { id = 500001 });
		var powder = new ItemVo(500001) { numb = 3 };
		GlobalData.ItemDataMng.items.Add(powder);
		GameSession.Run(new[] { "on 20641007 20641008 modelId=700202" }, () =>
		{
			StoneMatrixHecheng.ShowPanel(null);
			var panel = (StoneMatrixHecheng)WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel);
			try
			{
				UILabel rate = panel.transform.Find("jingdutiao /Label_jinduzhi").GetComponent<UILabel>();
				StoneMatrixHecheng.ClickLeftItem(700201, 3);
				Assert.Equal(new[] { 700201, 700201, 700201 }, StoneMatrixHecheng.GetModelIds());
				Assert.Equal(LS.StrFormat("stonematrix_chenggonglv", 60f), rate.text);
				Click(panel, "Sprite_zhenshifeng/BtnSprite_ZhenshifenCao");
				Assert.Equal("1/3", panel.transform.Find("Sprite_zhenshifeng/Label_shuzhi").GetComponent<UILabel>().text);
				Assert.Equal(LS.StrFormat("stonematrix_chenggonglv", 70f), rate.text);
				Click(panel, "Sprite_zhenshifeng/BtnSprite_zhaichucao");
				Assert.Equal(LS.StrFormat("stonematrix_chenggonglv", 60f), rate.text);

				Click(panel, "BtnSprite_hecheng");
				GameSession.TickUntil(() => StoneMatrixHecheng.GetModelIds() == null && !panel.isEffect);
			}
			finally
			{
				GlobalData.ItemDataMng.items.Remove(powder);
				panel.Close();
			}
		});
	}
}
