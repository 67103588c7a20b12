using UnityEngine;

/// <summary>
/// The big map's chat panels: the chat panel, the fireworks layer and the system marquee, built on the scene
/// layer with the home screen (MainUI's builder calls BuildChat and DestroyChat). The chat panel waits off
/// screen at the start of its slide, and the marquee hidden until the scope-0 system messages
/// (chat_AddScrollingBroadcast) come: as the prefabs start, their tweens still.
/// </summary>
public partial class BigMapInstance
{
	public ChatPanel chatPanel;
	public YanHuaPanel yanHuaPanel;
	public ChatScrollTooltip chatScrollTooltip;

	private void BuildChat()
	{
		chatPanel = WindowLayer.Builder<ChatPanel>("UI/Chat/ChatPanel", WindowLayerDefinition.wldSceneWindowLayer);
		chatPanel.GetComponent<TweenPosition>().enabled = false;
		chatPanel.Initialize();
		yanHuaPanel = WindowLayer.Builder<YanHuaPanel>("UI/Chat/YanHuaPanel", WindowLayerDefinition.wldSceneWindowLayer);
		yanHuaPanel.instance = this;
		yanHuaPanel.Initialize();
		chatScrollTooltip = WindowLayer.Builder<ChatScrollTooltip>("UI/Chat/ChatScrollTooltip", WindowLayerDefinition.wldSceneWindowLayer);
		chatScrollTooltip.Initialize();
		chatScrollTooltip.tweenPos.enabled = false;
		chatScrollTooltip.gameObject.SetActive(false);
		Messenger.AddListener<ChatSystemData>(ChatEvent.chat_AddScrollingBroadcast.ToString(), OnScrollingBroadcast);
	}

	private void DestroyChat()
	{
		Messenger.RemoveListener<ChatSystemData>(ChatEvent.chat_AddScrollingBroadcast.ToString(), OnScrollingBroadcast);
		Object.DestroyImmediate(chatPanel.gameObject);
		Object.DestroyImmediate(yanHuaPanel.gameObject);
		Object.DestroyImmediate(chatScrollTooltip.gameObject);
		chatPanel = null;
		yanHuaPanel = null;
		chatScrollTooltip = null;
	}

	private void OnScrollingBroadcast(ChatSystemData msg)
	{
		chatScrollTooltip.PutMsgInQueue2ScrollShow(msg.Msg, msg.Priority);
	}
}
