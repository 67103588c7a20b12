/*
 * Drives the big map's chat panel end to end. The constructor starts a scripted GameServer, boots
 * a session against it and waits until the chat panel exists. Each test then clicks widgets
 * through UICamera, injects server messages with Deliver, and advances the engine with
 * EngineLoop.Tick or Until. As the tests use the script, an "on A B fields" line answers a request
 * keyed A with a message keyed B, and a "push" line sends a message unasked. Every frame the
 * client sends lands in the sent list, which Sent<T> searches and decodes, so a test can check
 * both the screen and the wire. Dispose stops the session before the server and then puts
 * GlobalData back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Net.Package;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class ChatJobTests : IDisposable
{
	readonly GameObject boot;
	readonly GameServer server;
	/// <summary>
	/// Raw frames the client sent, appended by the server's Received callback; both that callback
	/// and Sent&lt;T&gt; take this list's lock before touching it.
	/// </summary>
	readonly List<byte[]> sent = new List<byte[]>();
	readonly BigMapInstance bigMap;
	readonly ChatPanel chat;
	// GlobalData before the constructor's session, which RestoresTables (run after the constructor) doesn't see.
	readonly GlobalDataSnapshot managers = new GlobalDataSnapshot();

	// The start as the host runs it, the stand-in server answering from the test's script and sending the player at
	// level 10, and the big map's chat panel that its builder made on the scene layer.
	public ChatJobTests()
	{
		// The answers the tests rely on: 6305 gets a world push of "hello", 6308 gets status 2,
		// 6311 gets a quick-message push, 6313 gets status 0, and 6315 gets an empty 6320.
		server = new GameServer(0, new[]
		{
			"push 20218002 level=10",
			"push 20010103 status=0 playerId=1 playerName=Me",
			"on 20106305 20106307 msgType=0 sendId=1 sendName=Me msgContent=hello",
			"on 20106308 20106309 status=2",
			"on 20106311 20106312 id=5 modelId=3 playerId=1 playerName=Me",
			"on 20106313 20106314 status=0",
			"on 20106315 20106320",
		});
		// Received is hooked before Start, so frames sent while the session boots are recorded
		// too.
		server.Received += frame => { lock (sent) sent.Add(frame); };
		server.Start();
		boot = GameSession.Start("localhost:" + server.Port);
		// A fresh ChatVO, so messages left by an earlier test don't appear in this test's lists.
		GlobalData.Chatvo = GlobalData.Initialized(new ChatVO());
		// No guild, which the refusal test needs for its guild-channel tip; the sendTime of -1
		// below clears the send cool-down, so a test's first send goes through.
		GlobalData.GangDataMng.gangId = 0;
		ChatPanel.sendTime = -1;
		// Waits until the scene instance is the big map and its chatPanel is set; the panel is
		// read only after that.
		GameSession.TickUntil(() => ApplicationGlobal.gameController.GetSceneInstance() is BigMapInstance map && map.chatPanel != null);
		bigMap = (BigMapInstance)ApplicationGlobal.gameController.GetSceneInstance();
		chat = bigMap.chatPanel;
		EngineLoop.Tick(0.5f);
	}

	public void Dispose()
	{
		// The session stops first, so the client is gone before its server; the GlobalData
		// snapshot is restored last.
		GameSession.Stop(boot);
		server.Stop();
		managers.Restore();
	}

	static void Deliver(ProtocolBase msg)
	{
		// Encodes the message as the wire would carry it, drops the four bytes WriteFrame puts in
		// front, and hands the rest to NetService.Deliver as an incoming frame, so no socket is
		// involved.
		var s = new MemoryStream();
		NetService.WriteFrame(s, msg);
		NetService.Deliver(s.ToArray()[4..]);
	}

	void Until(Func<bool> done)
	{
		// Ticks the engine in 1/30 s steps, sleeping 5 ms between them so the server thread can
		// answer, for at most 5 s of real time; the final Assert turns a timeout into a test
		// failure instead of a hang.
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			EngineLoop.Tick(1f / 30f);
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(done());
	}

	T Find<T>(string name) where T : class { return chat.Find(name) as T; }
	/// <summary>
	/// chat.Find gives either a GameObject or a component on one; either way the GameObject comes
	/// back.
	/// </summary>
	GameObject Go(string name) { object o = chat.Find(name); return o as GameObject ?? ((Component)o).gameObject; }
	string Tip() { return ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text; }
	List<string> Rows()
	{
		var rows = new List<string>();
		foreach (var item in chat.chatContentScroll.items)
		{
			var labels = item.widget.GetComponentsInChildren<UILabel>();
			// Each row's text comes from the label named content… or systemContent. Because &&
			// binds tighter than ||, either name must also be active in the hierarchy. A row with
			// no such label makes Array.Find return null, and reading .text then throws.
			rows.Add(Array.Find(labels, l => l.gameObject.activeInHierarchy && l.name.StartsWith("content") || l.name == "systemContent" && l.gameObject.activeInHierarchy).text);
		}
		return rows;
	}
	T Sent<T>(int key) where T : ProtocolBase, new()
	{
		byte[] frame;
		// The key is the frame's first two 16-bit values, the first times 10000 plus the second: a
		// frame starting 2010, 6305 gives 20106305. FindLast picks the newest match, and null
		// means nothing with that key was sent.
		lock (sent) frame = sent.FindLast(f => BitConverter.ToInt16(f, 0) * 10000 + BitConverter.ToInt16(f, 2) == key);
		if (frame == null) return null;
		var msg = new T();
		msg.Read(new ReadNetPacket(frame));
		return msg;
	}

	// The home screen's chat button slides the big map's chat panel in on the world channel; a tab
	// lists its channel's messages; close slides it out.
	[Fact]
	public void TheHomeScreensChatButtonOpensTheChatOnTheWorldChannel()
	{
		// The gang message arrives first, yet the panel opens on the world tab and lists only the
		// world one.
		Deliver(new C2010_GC_CHAT_PUSH { msgType = 1, sendId = 7, sendName = "Bob", msgContent = "to the gang" });
		Deliver(new C2010_GC_CHAT_PUSH { msgType = 0, sendId = 7, sendName = "Bob", msgContent = "to the world" });
		Assert.Equal("wldSceneWindowLayer", chat.transform.parent.name);
		// -800 is where the closed panel sits; the same x is checked again after closing.
		Assert.Equal(-800f, chat.transform.localPosition.x);
		UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("ChatButton"));
		// Forty ticks of 1/30 s give the slide about 1.33 s to finish; the position is then
		// compared to two decimal places.
		for (int i = 0; i < 40; i++) EngineLoop.Tick(1f / 30f);
		Assert.Equal(0f, chat.transform.localPosition.x, 2);
		Assert.True(GlobalData.Chatvo.ChatState);
		Assert.Equal(new[] { "to the world" }, Rows());
		UICamera.Click(Go("gongBtn"));
		Assert.Equal(ChannelType.GANG, GlobalData.Chatvo.CurrentChannelType);
		Assert.Equal(new[] { "to the gang" }, Rows());
		Assert.NotNull(chat.chatContentScroll.items[0].widget.GetComponent<ChatItem>());
		UICamera.Click(Go("closeBtn"));
		for (int i = 0; i < 40; i++) EngineLoop.Tick(1f / 30f);
		Assert.Equal(-800f, chat.transform.localPosition.x, 2);
		Assert.False(GlobalData.Chatvo.ChatState);
	}

	// A message goes to the server on its channel; the server's push shows it.
	[Fact]
	public void SendGoesToTheServerAndItsPushRefreshesTheList()
	{
		Find<UIInput>("Input").value = "hello";
		UICamera.Click(Go("sendBtn"));
		// The row comes from the script's push that answers 6305, not from the local input, so
		// this wait covers the round trip.
		Until(() => Rows().Count == 1);
		var message = Sent<C2010_CG_CHAT_SEND_6305>(20106305);
		Assert.Equal("hello", message.msgContent);
		Assert.Equal((byte)ChannelType.WORLD, message.msgType);
		Assert.Equal(new[] { "hello" }, Rows());
		// A send that goes out also clears the input.
		Assert.Equal("", Find<UIInput>("Input").value);
	}

	// An empty message, the world channel below level 5 (as the server's level says) or while cooling down, and
	// the guild channel without a guild are refused with their tips; the text stays and nothing is sent.
	[Fact]
	public void SendIsRefusedWhenEmptyBelowLevelFiveCoolingDownOrWithoutAGuild()
	{
		// Nothing has been typed yet, so this click hits the empty-message tip.
		UICamera.Click(Go("sendBtn"));
		Assert.Equal(LS.Str("chat_xiaoxiweikong"), Tip());
		// The server's level push drops the player to 4, under the world channel's limit; level 10
		// is pushed back before the next case.
		Deliver(new C2021_GC_LEVEL_INFO { level = 4 });
		Find<UIInput>("Input").value = "hi";
		UICamera.Click(Go("sendBtn"));
		Assert.Equal(LS.Str("file_cs_ChatModule_2"), Tip());
		Deliver(new C2021_GC_LEVEL_INFO { level = 10 });
		var common = (Dictionary<int, object>)DATA.GetItemsByFilename("common");
		object vipRow = common[901];
		// With sendTime at the current time and row 901 of common replaced by one holding "1",
		// this send falls in the cool-down; the original row is put back before the guild case.
		common[901] = new CommonData { id = 901, __val = "1" };
		ChatPanel.sendTime = Time.realtimeSinceStartup;
		UICamera.Click(Go("sendBtn"));
		Assert.Equal(LS.Str("file_cs_ChatModule_3"), Tip());
		common[901] = vipRow;
		// The gang tab, with gangId 0 from the constructor, gives the no-guild tip. Each refusal
		// leaves "hi" in the input, and no 6305 frame is ever sent.
		UICamera.Click(Go("gongBtn"));
		UICamera.Click(Go("sendBtn"));
		Assert.Equal(LS.Str("file_cs_ChatModule_4"), Tip());
		Assert.Equal("hi", Find<UIInput>("Input").value);
		Assert.Null(Sent<C2010_CG_CHAT_SEND_6305>(20106305));
	}

	/// <summary>
	/// With Ann (42) online, the private tab still refuses a send until a friend is picked. The
	/// friend view's rows are named by player id, and picking one closes the view. The script
	/// answers the whisper with status 2, whose error text becomes the tip.
	/// </summary>
	[Fact]
	public void WhisperNeedsAPickedFriendAndGoesToThem()
	{
		Deliver(new C2009_GC_FRIEND { friendList = new[] { new listFriend { playerId = 42, playerName = "Ann", onLineType = 0 } } });
		UICamera.Click(Go("privateBtn"));
		EngineLoop.Tick(1f / 30f);
		Find<UIInput>("Input").value = "psst";
		UICamera.Click(Go("sendBtn"));
		Assert.Equal(LS.Str("file_cs_ChatPrivateController_0"), Tip());

		UICamera.Click(Go("friendBtn"));
		GameObject row = Go("friendView").transform.Find("Grid/42").gameObject;
		Assert.Equal("Ann", row.transform.Find("Label").GetComponent<UILabel>().text);
		UICamera.Click(row);
		Assert.False(Go("friendView").activeSelf);
		UICamera.Click(Go("sendBtn"));
		Until(() => Tip() == ErrorInfo.GetInfo(2));
		var whisper = Sent<C2010_CG_CHAT_CRYPTOLALIA_6308>(20106308);
		Assert.Equal(42, whisper.playerId);
		Assert.Equal("psst", whisper.msgContent);
	}

	/// <summary>
	/// A gang push while the world tab is open lights the gang tab's SpriteHint. Opening that tab
	/// turns the hint off and lists the message. The system tab lists nothing here and hides the
	/// input.
	/// </summary>
	[Fact]
	public void AMessageOnAnotherTabLightsItsHintUntilTheTabIsOpened()
	{
		GameObject hint = Go("gongBtn").transform.Find("SpriteHint").gameObject;
		Deliver(new C2010_GC_CHAT_PUSH { msgType = 1, sendId = 7, sendName = "Bob", msgContent = "gang news" });
		Assert.True(hint.activeSelf);
		UICamera.Click(Go("gongBtn"));
		EngineLoop.Tick(1f / 30f);
		Assert.False(hint.activeSelf);
		Assert.Equal(new[] { "gang news" }, Rows());
		UICamera.Click(Go("systemBtn"));
		EngineLoop.Tick(1f / 30f);
		Assert.Empty(Rows());
		Assert.False(Find<UIInput>("Input").gameObject.activeSelf);
	}

	// A tap on a sender's face opens the menu on them: it asks to be friends, or opens the big map's chat on
	// the private channel with them, where the whisper goes to them; one's own id has no menu.
	[Fact]
	public void APlayersMenuWhispersOrAsksToBeFriends()
	{
		// Sender 9 is not the player's own id, 1 from the script's login push, so tapping the face
		// opens the menu.
		Deliver(new C2010_GC_CHAT_PUSH { msgType = 0, sendId = 9, sendName = "Cid", msgContent = "hey" });
		GameObject face = chat.chatContentScroll.items[0].widget.transform.Find("touxiang_zaizuo/headLeft").gameObject;
		UICamera.Click(face);
		var menu = Assert.IsType<ChatSelectPanel>(WindowStack.Instance.GetWindow(WindowResId.ChatSelectPanel));
		Assert.Equal("Cid", ((UILabel)menu.Find("nameLbl")).text);
		UICamera.Click(((UIButton)menu.Find("addFriendBtn")).gameObject);
		// No script line answers the friend request, so the wait is on the sent frame itself; the
		// click has already closed the menu.
		Until(() => Sent<C2009_CG_FRIEND_ADD_6084>(20096084) != null);
		Assert.Equal(9, Sent<C2009_CG_FRIEND_ADD_6084>(20096084).playerId);
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.ChatSelectPanel));

		UICamera.Click(face);
		menu = (ChatSelectPanel)WindowStack.Instance.GetWindow(WindowResId.ChatSelectPanel);
		UICamera.Click(((UIButton)menu.Find("privateChatBtn")).gameObject);
		Assert.Equal(ChannelType.PRIVATE, GlobalData.Chatvo.CurrentChannelType);
		Find<UIInput>("Input").value = "psst";
		UICamera.Click(Go("sendBtn"));
		Until(() => Sent<C2010_CG_CHAT_CRYPTOLALIA_6308>(20106308) != null);
		Assert.Equal(9, Sent<C2010_CG_CHAT_CRYPTOLALIA_6308>(20106308).playerId);

		// Id 1 is the player's own, which gives the ChatModule_5 tip instead of opening a private
		// chat.
		Messenger.Broadcast<long>(ChatEvent.ChatWithSomeOne.ToString(), 1);
		Assert.Equal(LS.Str("file_cs_ChatModule_5"), Tip());
	}

	[Fact]
	public void DebugCommandsAreNotSent()
	{
		Find<UIInput>("Input").value = "@test";
		UICamera.Click(Go("sendBtn"));
		Assert.True(GlobalData.Chatvo.GMTest);
		Find<UIInput>("Input").value = "@logger";
		UICamera.Click(Go("sendBtn"));
		Assert.True(SingletonMono<LoggerView>.Instance.isLogger);
		Assert.Null(Sent<C2010_CG_CHAT_SEND_6305>(20106305));
	}

	[Fact]
	public void AQuickMessageIsSentShownAndAnsweredByTapping()
	{
		// A temporary fast_chat row 3 appears in the quick view under its contentSelect text.
		// Sending it closes the view and sends 6311 with model 3; the script's answer shows the
		// row's content. The row is removed in finally.
		var fast = (Dictionary<int, object>)DATA.GetItemsByFilename("fast_chat");
		fast[3] = new Fast_chatData { id = 3, showType = 1, content = "hi all", contentSelect = "say hi", tip = "answered" };
		try
		{
			UICamera.Click(Go("quickSpriteBtn"));
			GameObject quick = Go("quickChatView");
			Assert.True(quick.activeSelf);
			Transform row = quick.GetComponentInChildren<ChatQuickSelectItem>().transform;
			Assert.Equal("say hi", row.Find("Label").GetComponent<UILabel>().text);
			UICamera.Click(row.Find("btnSend").gameObject);
			Assert.False(quick.activeSelf);
			Until(() => Rows().Count == 1);
			Assert.Equal(3, Sent<C2010_CG_SEND_FAST_CHAT_6311>(20106311).modelId);
			Assert.Equal(new[] { "hi all" }, Rows());

			// Bob's quick message (id 8) becomes row 1. Tapping it sends the answer 6313 with that
			// id, and the script's status 0 reply shows the row's tip.
			Deliver(new C2010_GC_SEND_FAST_CHAT { id = 8, modelId = 3, playerId = 7, playerName = "Bob" });
			EngineLoop.Tick(1f / 30f);
			UICamera.Click(chat.chatContentScroll.items[1].widget.transform.Find("touxiang_zaizuo/ditu1").gameObject);
			Until(() => Tip() == "answered");
			Assert.Equal(8, Sent<C2010_CG_RESPONSE_FAST_CHAT_6313>(20106313).id);
		}
		finally
		{
			fast.Remove(3);
		}
	}

	// The fireworks notice goes to the server; its fireworks push plays the big map's fireworks for 15 s,
	// and a push during the show starts the 15 s again.
	[Fact]
	public void AFireworksNoticeGoesToTheServerAndItsPushPlaysTheFireworks()
	{
		GameObject fireworks = bigMap.yanHuaPanel.yanhuaGo;
		Assert.False(fireworks.activeSelf);
		// The notice goes out as 6315; the script answers it with an empty 6320, which starts the
		// show.
		ChatModel.Instance.CG_CHAT_FIRE_NOTICE();
		Until(() => fireworks.activeSelf);
		Assert.NotNull(Sent<C2010_CG_CHAT_FIRE_NOTICE_6315>(20106315));
		// Timeline: a second push 10 s in restarts the 15 s. At 22 s the show still runs (12 s
		// after the restart), and at 27 s it has stopped (17 s after).
		for (int i = 0; i < 10; i++) EngineLoop.Tick(1f);
		Deliver(new C2010_GC_FIREWORK());
		for (int i = 0; i < 12; i++) EngineLoop.Tick(1f);
		Assert.True(fireworks.activeSelf);
		for (int i = 0; i < 5; i++) EngineLoop.Tick(1f);
		Assert.False(fireworks.activeSelf);
	}

	// The server's scope-0 system messages scroll on the big map's marquee one at a time, a message with a
	// priority before those waiting; the marquee hides when none is left.
	[Fact]
	public void SystemMessagesScrollOnTheMarqueePriorityFirst()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("broadcast");
		rows[77] = new BroadcastData { info = "{text}", scope = 0, priority = 0 };
		rows[78] = new BroadcastData { info = "{text}", scope = 0, priority = 5 };
		try
		{
			// Row 77 has priority 0 and row 78 has priority 5. "first" goes up at once, so of the
			// two still waiting, "urgent" goes ahead of the earlier "second".
			ChatScrollTooltip bar = bigMap.chatScrollTooltip;
			foreach (var (row, text) in new[] { (77, "first"), (77, "second"), (78, "urgent") })
				Deliver(new C2010_GC_CHAT_SYSTEM_PUSH { templateModelId = row, textParamsMap = new[] { new mapTextParams { paramKey = "text", paramValue = text } } });
			Assert.True(bar.gameObject.activeSelf);
			var shown = new List<string> { bar.scrollMsgLabel.text };
			// Up to 300 quarter-second ticks (75 s of game time), recording each change of text
			// until the bar hides.
			for (int i = 0; i < 300 && bar.gameObject.activeSelf; i++)
			{
				EngineLoop.Tick(0.25f);
				if (shown[shown.Count - 1] != bar.scrollMsgLabel.text) shown.Add(bar.scrollMsgLabel.text);
			}
			Assert.Equal(new[] { "first", "urgent", "second" }, shown);
			Assert.False(bar.gameObject.activeSelf);
		}
		finally
		{
			rows.Remove(77);
			rows.Remove(78);
		}
	}

	/// <summary>
	/// A gang city-war message whose CITY_ID_GO parameter names city 12 gets a tap target, and
	/// tapping it opens CityInnerPanel. The log row, the city and the window are undone in finally.
	/// </summary>
	[Fact]
	public void AGoToMessageOpensItsCity()
	{
		var logs = (Dictionary<int, object>)DATA.GetItemsByFilename("city_war_log");
		logs[1] = new City_war_logData { id = 1, __log = "attack" };
		GlobalData.CitySystemVo.CityDictionary[12] = new GameData.CitySystemItemVo();
		try
		{
			GlobalData.Chatvo.SetCityWarGangMsgs(new C3036_GC_CITY_MESSAGE { messageId = 1, name = "Bob", textParamsMap = new[] { new mapTextParams { paramKey = "CITY_ID_GO", paramValue = "12" } } });
			chat.Show(ChannelType.GANG);
			EngineLoop.Tick(1f / 30f);
			UICamera.Click(chat.chatContentScroll.items[0].widget.transform.Find("touxiang_zaizuo/ditu1").gameObject);
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.CityInnerPanel));
		}
		finally
		{
			WindowStack.Instance.CloseWindow(WindowResId.CityInnerPanel);
			logs.Remove(1);
			GlobalData.CitySystemVo.CityDictionary.Remove(12);
		}
	}
}
