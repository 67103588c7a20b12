/*
 * Unit tests of the chat data, run on fresh objects without a server: ChatVO's channel lists and
 * system messages, FriendManager's lists, and ChatFiltler's word masking.
 */
using System.Collections.Generic;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class ChatTests
{
	/// <summary>
	/// Channel numbers as these tests use them: 0 world, 1 gang, 2 private, 4 support. The sender's
	/// name is "p" followed by its id.
	/// </summary>
	static C2010_GC_CHAT_PUSH Push(int channel, long sender, string text)
	{
		return new C2010_GC_CHAT_PUSH { msgType = (byte)channel, sendId = sender, sendName = "p" + sender, msgContent = text };
	}

	static List<string> Texts(ChatVO vo, ChannelType channel)
	{
		// Reads the message text out of each list entry, each cast to chatLoopItemData.
		return vo.GetMsgsByChannelType2(channel).ConvertAll(m => ((chatLoopItemData)m).chatInfoData.Msg);
	}

	// A push lands in its channel's list, marks the player's own message, and tells the panel's
	// hint (ShowChatBtnHint, the VO's chat_btn_hint) which channel got it; a support (war god)
	// message is copied to the world list.
	[Fact]
	public void PushesGoToTheirChannelAndLightTheHint()
	{
		var vo = GlobalData.Initialized(new ChatVO());
		GlobalData.PlayerVo.playerId = 1;
		var hints = new List<ChannelType>();
		Callback<ChannelType> hint = c => hints.Add(c);
		Messenger.AddListener(ChatEvent.ShowChatBtnHint.ToString(), hint);
		try
		{
			// isMy is true because sender 1 equals the playerId set above.
			Assert.True(vo.SetMsgData(Push(1, 1, "mine")).isMy);
			Assert.False(vo.SetMsgData(Push(0, 2, "world")).isMy);
			// The support push is kept under SUPPORT and also copied to WORLD after "world", as
			// the assertions below check.
			vo.SetMsgData(Push(4, 3, "help"));
		}
		finally
		{
			Messenger.RemoveListener(ChatEvent.ShowChatBtnHint.ToString(), hint);
		}
		Assert.Equal(new[] { ChannelType.GANG, ChannelType.WORLD, ChannelType.SUPPORT }, hints);
		Assert.Equal(new[] { "mine" }, Texts(vo, ChannelType.GANG));
		Assert.Equal(new[] { "help" }, Texts(vo, ChannelType.SUPPORT));
		Assert.Equal(new[] { "world", "help" }, Texts(vo, ChannelType.WORLD));
		Assert.Empty(Texts(vo, ChannelType.PRIVATE));
	}

	[Fact]
	public void AChannelKeepsItsLastFortyMessages()
	{
		var vo = GlobalData.Initialized(new ChatVO());
		// Forty-five pushes into one channel: the oldest five, m0 to m4, are dropped, leaving m5
		// to m44.
		for (int i = 0; i < 45; i++)
		{
			vo.SetMsgData(Push(2, 9, "m" + i));
		}
		List<string> texts = Texts(vo, ChannelType.PRIVATE);
		Assert.Equal(40, texts.Count);
		Assert.Equal("m5", texts[0]);
		Assert.Equal("m44", texts[39]);
	}

	// The marquee text is the broadcast row's template with the push's parameters filled in.
	[Fact]
	public void SystemMessagesFillTheirTemplate()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("broadcast");
		rows[77] = new BroadcastData { info = "{name} took {city}!", scope = 0, priority = 3 };
		var vo = GlobalData.Initialized(new ChatVO());
		ChatSystemData msg = vo.SetSystemData(new C2010_GC_CHAT_SYSTEM_PUSH
		{
			templateModelId = 77,
			textParamsMap = new[] { new mapTextParams { paramKey = "name", paramValue = "Bob" }, new mapTextParams { paramKey = "city", paramValue = "Rome" } },
		});
		Assert.Equal("Bob took Rome!", msg.Msg);
		// The broadcast row's priority is carried onto the message.
		Assert.Equal(3, msg.Priority);
		Assert.Single(vo.GetSystemMsg2());
		rows.Remove(77);
	}

	// The whisper list offers only online friends (state 0); the friends page lists online ones first, by name.
	[Fact]
	public void OnlyOnlineFriendsCanBePickedToWhisper()
	{
		var friends = new FriendManager();
		friends.SetData(new C2009_GC_FRIEND
		{
			friendList = new[]
			{
				new listFriend { playerId = 3, playerName = "Cid", onLineType = 0 },
				new listFriend { playerId = 2, playerName = "Bea", onLineType = 1 },
				new listFriend { playerId = 1, playerName = "Ann", onLineType = 0 },
			},
		});
		// The online list keeps the server's order, 3 then 1, and drops Bea. The ordered list puts
		// online friends first, sorted by name, then offline ones. An unknown id gives null.
		Assert.Equal(new long[] { 3, 1 }, friends.OnLineFriendList().ConvertAll(f => f.PlayerId));
		Assert.Equal(new[] { "Ann", "Cid", "Bea" }, friends.FriendOrderList.ConvertAll(f => f.PlayerName));
		Assert.Equal("Bea", friends.GetFriendById(2).PlayerName);
		Assert.Null(friends.GetFriendById(9));
	}

	[Fact]
	public void SensitiveWordsAreStarredOut()
	{
		ChatFiltler.AddNewWord("darn");
		// Each character of a sensitive word becomes one "*", so "darn" turns into four stars.
		ChatFiltler.filter("oh darn it", out string text, 1, false, false, "*");
		Assert.Equal("oh **** it", text);
		Assert.True(ChatFiltler.HasSensitiveWord("darn"));
		Assert.False(ChatFiltler.HasSensitiveWord("fine"));
	}
}
