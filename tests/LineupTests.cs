/*
 * Exercises the battle lineup panel against a scripted server. Session seeds the tables and the
 * player (generals 301 and 302, troop cards 7101 and 7102) and runs the given script plus a push
 * of both generals. It waits until 302 has arrived, hands the server to the test, and in finally
 * removes every seeded row and resets the main general and fight callback. Open sets the battle
 * type and fight callback before opening the window, and Slot, Tile and Shows find slots and
 * library tiles by their child names. Tests that watch lineup updates decode each 8101 frame into
 * a list as it arrives.
 */
using System;
using System.Collections.Generic;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Skill;
using Civil.Data.Strategos;
using Net.Package;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class LineupTests
{
	/// <summary>
	/// Answers the lineup request 20528100 with general 301 and card 7101 in slot 0.
	/// </summary>
	const string Fight = "on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101";

	// The start's session with the player's generals 301 and 302 (two grids at level 1), as the server sends
	// them, and troop cards 7101 and 7102.
	internal static void Session(string[] script, Action<GameServer> play)
	{
		Player();
		try
		{
			// The generals push is appended after the test's own script lines.
			GameSession.Run(new List<string>(script) { "push 20086002 strategosList[0].modelId=301 strategosList[0].level=1 strategosList[1].modelId=302 strategosList[1].level=1" }.ToArray(), server =>
			{
				// 301 and 302 come in the same push, so once 302 is in the dictionary the whole
				// push has been handled.
				GameSession.TickUntil(() => GlobalData.Strategosvo.StrategosDic.ContainsKey(302));
				play(server);
			});
		}
		finally
		{
			GlobalData.PlayerVo.GetCardsList().Clear();
			foreach (int id in new[] { 7101, 7102 })
				((Dictionary<int, object>)DATA.GetItemsByFilename("troop")).Remove(id);
			foreach (int id in new[] { 301, 302 })
			{
				GlobalData.Strategosvo.StrategosDic.Remove(id);
				((Dictionary<int, object>)DATA.GetItemsByFilename("strategos")).Remove(id);
			}
			GlobalData.Strategosvo.MainStrategos = 0;
			GlobalData.StartFightFun = null;
		}
	}

	static void Player()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("strategos_level"))[1] = new Strategos_levelData { id = 1, grid = 2, nextgridlevel = 5 };
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		GlobalData.PlayerVo.GetCardsList().Clear();
		foreach (int id in new[] { 7101, 7102 })
		{
			// Each card id doubles as the troop row's card_id string, and one CardVO per id goes
			// into the player's cards.
			troops[id] = new TroopData { id = id, card_id = id.ToString(), food = 3 };
			GlobalData.PlayerVo.GetCardsList().Add(new CardVO { CardModelId = id, CardAcquire = 1, CardQuality = 2, FixedData = new CardSkillDataVO { CardId = id, CardType = CardDataType.CARD_TROOP } });
		}
		var generals = (Dictionary<int, object>)DATA.GetItemsByFilename("strategos");
		generals[301] = new StrategosData { id = 301, __name = "Hero" };
		generals[302] = new StrategosData { id = 302, __name = "Other" };
		GlobalData.Strategosvo.MainStrategos = 301;
		GameCommonValue.BattleCardCount = -1;
	}

	internal static BattleLineupPanel Open(BattleType battle, Action fight)
	{
		GameCommonValue.Battle = battle;
		GlobalData.StartFightFun = fight;
		return (BattleLineupPanel)WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel);
	}

	/// <summary>
	/// Slots are children of LineupCardList named by index; Tile finds a library card under
	/// TROOP/Container by its model id.
	/// </summary>
	internal static Transform Slot(BattleLineupPanel panel, int index) => ((GameObject)panel.Find("LineupCardList")).transform.Find(index.ToString());

	static Transform Tile(BattleLineupPanel panel, int card) => ((UIScrollView)panel.Find("CustomList")).transform.Find("TROOP/Container/" + card);

	/// <summary>
	/// A slot shows a card when its icon is active and uses the sprite named after the card id.
	/// </summary>
	internal static bool Shows(Transform slot, int card) => slot.Find("Sprite_Icon").gameObject.activeSelf && slot.Find("Sprite_Icon").GetComponent<UISprite>().spriteName == card.ToString();

	static C2052_CG_EMBATTLE_UPDATE_8101 Update(byte[] frame)
	{
		var sent = new C2052_CG_EMBATTLE_UPDATE_8101();
		sent.Read(new ReadNetPacket(frame));
		return sent;
	}

	// The lineup asks for the battle's lineup; the reply fills the slots and the card library;
	// slots past the general's grids are locked.
	[Fact]
	public void OpeningShowsTheLineupAndTheLibrary()
	{
		Session(new[] { Fight }, _ =>
		{
			var panel = Open(BattleType.ARENA_FIGHT, null);
			GameSession.TickUntil(() => Tile(panel, 7102) != null);
			Assert.True(Shows(Slot(panel, 0), 7101));
			Assert.True(Slot(panel, 1).Find("Label_Num").gameObject.activeSelf);
			Assert.True(Slot(panel, 2).Find("Sprite_Lock").gameObject.activeSelf);
			Assert.Equal("Hero", ((UILabel)panel.Find("Label_Name")).text);
			panel.Close();
		});
	}

	// A tap on a library card sends the lineup with it added; its reply moves it into a slot.
	// A tap on the slot sends the lineup without it. Entering battle runs the caller's fight callback.
	[Fact]
	public void EquipUnequipAndEnterBattle()
	{
		var sent = new List<C2052_CG_EMBATTLE_UPDATE_8101>();
		bool fought = false;
		Session(new[] { Fight, "on 20528101 20528102 strategosModelId=301 synthesisSword=9 cardModelIdList[0].cardModelId=7101 cardModelIdList[1].cardModelId=7102" }, server =>
		{
			// Only the second 16-bit value is checked, 8101; frames are added under a lock, as
			// they come from the server's Received.
			server.Received += frame => { if (BitConverter.ToInt16(frame, 2) == 8101) lock (sent) sent.Add(Update(frame)); };
			var panel = Open(BattleType.ARENA_FIGHT, () => fought = true);
			GameSession.TickUntil(() => Tile(panel, 7102) != null);
			// Tapping 7102 sends the slots 7101, 7102, empty. The script's reply always lists 7101
			// and 7102, which puts 7102 in slot 1.
			UICamera.Click(Tile(panel, 7102).gameObject);
			GameSession.TickUntil(() => Shows(Slot(panel, 1), 7102));
			Assert.Equal(new[] { 7101, 7102, 0 }, Array.ConvertAll(sent[0].cardModelIdList[..3], c => c.cardModelId));

			// The first reply already set SwordCount to 9 through synthesisSword; zeroing it lets
			// the wait below notice the second reply.
			GlobalData.Strategosvo.CurrentStrategos.SwordCount = 0;
			// Tapping slot 0 sends the lineup without 7101, leaving 7102 first. The fixed reply
			// puts 7101 back in slot 0, which is why the battle's first card is 7101.
			UICamera.Click(Slot(panel, 0).gameObject);
			GameSession.TickUntil(() => GlobalData.Strategosvo.CurrentStrategos.SwordCount == 9);
			Assert.Equal(new[] { 7102, 0 }, Array.ConvertAll(sent[1].cardModelIdList[..2], c => c.cardModelId));

			// Enter runs the fight callback, closes the panel and hands the cards to
			// WarSceneLoader.
			UICamera.Click(((GameObject)panel.Find("Button_Enter")));
			Assert.True(fought);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
			Assert.Equal(7101, ((CardVO)WarSceneLoader.CardList[0]).CardModelId);
		});
	}
	// The tabs show one group each; clear-all (after the alert's OK) sends twelve empty slots;
	// dragging slot 0 onto slot 1 swaps the two cards and sends the new order.
	[Fact]
	public void TabsClearAllAndDragReorder()
	{
		var sent = new List<C2052_CG_EMBATTLE_UPDATE_8101>();
		// The reply fills slots 0 and 1 with 7101 and 7102. No line answers 8101, so later changes
		// show only the client's own view.
		Session(new[] { Fight.Replace("=7101", "=7101 cardModelIdList[1].cardModelId=7102") }, server =>
		{
			server.Received += frame => { if (BitConverter.ToInt16(frame, 2) == 8101) lock (sent) sent.Add(Update(frame)); };
			var panel = Open(BattleType.ARENA_FIGHT, null);
			GameSession.TickUntil(() => Tile(panel, 7102) != null && Shows(Slot(panel, 1), 7102));
			var list = ((UIScrollView)panel.Find("CustomList")).transform;
			UICamera.Click((GameObject)panel.Find("Button_Skill"));
			Assert.True(list.Find("SKILL").gameObject.activeSelf && !list.Find("TROOP").gameObject.activeSelf);
			UICamera.Click((GameObject)panel.Find("Button_All"));
			Assert.True(list.Find("TROOP").gameObject.activeSelf);

			// The swap shows at once, before any reply, and is then sent as 7102, 7101.
			UICamera.Drag(Slot(panel, 0).gameObject, Slot(panel, 1).gameObject);
			Assert.True(Shows(Slot(panel, 0), 7102) && Shows(Slot(panel, 1), 7101));
			GameSession.TickUntil(() => sent.Count == 1);
			Assert.Equal(new[] { 7102, 7101 }, Array.ConvertAll(sent[0].cardModelIdList[..2], c => c.cardModelId));

			UICamera.Click((GameObject)panel.Find("Button_Clear"));
			// Clear asks first; only after the alert's OK do twelve entries go out, each with
			// cardModelId plus id equal to 0.
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			GameSession.TickUntil(() => sent.Count == 2);
			Assert.Equal(12, sent[1].cardModelIdList.Length);
			Assert.All(sent[1].cardModelIdList, c => Assert.Equal(0, c.cardModelId + c.id));
			panel.Close();
		});
	}

	// The change button lists the player's generals; the one picked is sent as the battle's main general
	// and the reply rebuilds the view.
	[Fact]
	public void ChangingTheGeneralAsksTheServer()
	{
		// The script answers the main-general request 20086011 with main_strategos 302.
		Session(new[] { Fight, "on 20086011 20086012 main_strategos=302" }, _ =>
		{
			var panel = Open(BattleType.ARENA_FIGHT, null);
			GameSession.TickUntil(() => Tile(panel, 7102) != null);
			TowerTests.Click(panel, "Button_Change");
			var picker = WindowStack.Instance.GetWindow(WindowResId.StrategosSelectPanel);
			// The picker's grid has one row per general, each named by its id.
			Transform grid = ((UIGrid)picker.Find("StrategosGrid")).transform;
			Assert.Equal(2, grid.childCount);
			Assert.Equal("Other", grid.Find("302/Label_Name").GetComponent<UILabel>().text);
			UICamera.Click(grid.Find("302").gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.StrategosSelectPanel));
			// Picking closes the picker at once, but the main general changes only when the reply
			// arrives.
			GameSession.TickUntil(() => GlobalData.Strategosvo.MainStrategos == 302);
			Assert.Equal("Other", ((UILabel)panel.Find("Label_Name")).text);
			// CurrentStrategos is the very dictionary entry for 302, not a copy.
			Assert.Same(GlobalData.Strategosvo.StrategosDic[302], GlobalData.Strategosvo.CurrentStrategos);
			panel.Close();
		});
	}
}
