/*
 * Mirrors chat messages inside the gang window. Initialize copies the chat lines already held by
 * the main UI into a UITextList, calls PlayTween(false, Kingdom) on the big-map chat panel, and
 * subscribes to "chat_new_world_msg" so later lines are appended. Dispose removes that listener,
 * and the chat button calls PlayTween(true, Kingdom) on the same panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class GangChat : WindowControl
{
    public GangMainPanel gangMainPanel;
    private UITextList textList;
    private UIToggle toggleChat;

    public override void Initialize()
    {
        base.Initialize();
        textList = Find("ChatView") as UITextList;
        toggleChat = Find("ChatBtn") as UIToggle;

        // Only a BigMapInstance scene supplies the cached lines and the chat panel; in any other
        // scene the list starts empty.
        BigMapInstance instance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (instance != null && instance.mainUIPanel != null)
        {
            ShowChatContentList(instance.mainUIPanel.mainUIButton.ChatContentList);
            if (instance.chatPanel != null)
            {
                instance.chatPanel.PlayTween(false, ChannelType.Kingdom);
            }
        }

        UIEventListener.Get(toggleChat.gameObject).onClick = OnClickChatBtn;

        Messenger.AddListener<string>("chat_new_world_msg", OnShowMsg);
    }

    public override void Dispose()
    {
        Messenger.RemoveListener<string>("chat_new_world_msg", OnShowMsg);
    }

    //帮派弹出聊天
    void OnClickChatBtn(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        BigMapInstance instance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (instance != null && instance.chatPanel != null)
        {
            instance.chatPanel.PlayTween(true, ChannelType.Kingdom);
        }
    }

    void ShowChatContentList(List<string> contentList)
    {
        for (int i = 0; i < contentList.Count; i++)
        {
            OnShowMsg(contentList[i]);
        }
    }

    //添加聊天消息
    void OnShowMsg(string str)
    {
        // Null or empty strings are ignored, as is every message if the text list was not found.
        if (string.IsNullOrEmpty(str) || textList == null) return;
        if (str.Length > 0)
        {
            textList.Add(str);
        }
    }
}
