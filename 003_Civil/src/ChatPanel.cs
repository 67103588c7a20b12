/*
 * Drives a sliding chat window with six channel tabs: world, gang, private, system, support and
 * personal. Initialize looks up the widgets, registers Messenger handlers (which Dispose removes)
 * and selects the world tab. Each tab switch goes through SetTabBtnEffect, which records the
 * channel in the shared GlobalData.Chatvo, restyles the tabs and rebuilds the message list, either
 * at once or one frame later. OnSendBtn intercepts debug commands, filters the text and routes it
 * to ChatModel as a private or channel send. A static sendTime shared by all instances gates world
 * sends and the quick-chat list for 15 seconds, and Update shows that countdown on the send
 * button.
 */
using UnityEngine;
using Assets.Scripts.ui_export.Dialog;
using Civil.Freedom;
using System.Collections.Generic;
using Assets.Scripts.Model;
using ChinarSoft.lzhFramework.Dispatch;
using System;
using Assets.Scripts.utils;
using Assets.Scripts.mediator;
using Civil.Debuger;
using Assets.Scripts.model.mainMenu;
using Assets.Scripts.info;
using Assets.Scripts.com.game.window;
using System.Collections;

/// <summary>
/// Window layer that owns the chat UI. It shares the current channel and the open state with other
/// code through GlobalData.Chatvo rather than keeping them itself.
/// </summary>
public class ChatPanel : WindowLayerBase
{

    /// <summary>
    /// Tab button sprites. SetTabBtnEffect swaps their sprite names between the unselected and
    /// selected look. Each tab has a SpriteHint child that serves as an unread marker.
    /// </summary>
    private UISprite worldSprite;
    private UISprite gangSprite;
    private UISprite privateSprite;
    private UISprite systemSprite;
    private UISprite personalSprite;  // 个人消息
    private UILabel worldLabel;
    private UILabel gangLabel;
    private UILabel privateLabel;
    private UILabel sysytemLabel;
    private UILabel personalLabel;
    private UISprite supportSprite;
    private UILabel supportLabel;

    /// <summary>
    /// Created and registered with WindowStack in Initialize and unregistered in Dispose, so those
    /// two calls must stay paired.
    /// </summary>
    private ChatListener chatListener;

    /// <summary>
    /// Input row: the text field, the tip label that ChangeInputTip rewrites, and the send button,
    /// whose label also shows the cooldown countdown in Update.
    /// </summary>
    UIInput msgInput;
    UILabel inputLabel;
    GameObject sendBtn;
    UILabel labelSend;
    private GameObject closeBtn;

    private GameObject friendBtn;
    private GameObject friendViewGo;
    /// <summary>
    /// quickViewGo holds the quick-chat list, which ShowQuickItems fills from the quickPrefab
    /// template. friendViewGo is the online-friend picker for the private channel.
    /// </summary>
    private GameObject quickViewGo;
    private GameObject quickPrefab;
    private GameObject chatPanel;
    /// <summary>
    /// Unread markers for the gang and private tabs. ShowChatBtnHint sets them and clicking those
    /// tabs clears them.
    /// </summary>
    private GameObject gangHint;
    private GameObject privateHint;
    private GameObject friendClose;

    CustomItemList quickItemList;
    UISprite quickBtn;
    /// <summary>
    /// Measuring label: GetDistance writes each message into it to read the wrapped height, and it
    /// is also passed to every ChatItem.
    /// </summary>
    UILabel heightLabel;

    /// <summary>
    /// chatName is the private partner's name shown in the input tip. chatStr receives the filtered
    /// text from ChatFiltler before it is sent.
    /// </summary>
    private string chatName = string.Empty;
    private string chatStr = string.Empty;

    /// <summary>
    /// Clip panel of the message list. SetScrollClip resizes it, and its height decides whether a
    /// rebuilt list scrolls to the top or the bottom.
    /// </summary>
    private UIPanel chatScrollPanel;
    /// <summary>
    /// Slide tween on this object. Initialize sets its start to x = -800, so PlayForward slides the
    /// panel in and PlayReverse slides it back out.
    /// </summary>
    private TweenPosition chatPosTween;
    UIWidget bgWidget;

    private bool isOnDrag;
    private bool isPlay;

    /// <summary>
    /// Reference to GlobalData.Chatvo, taken when the component is created. The tab handlers go
    /// through this field, while other methods read GlobalData.Chatvo directly.
    /// </summary>
    ChatVO chatVo = GlobalData.Chatvo;

    /// <summary>
    /// Zero means no partner has been chosen. In that case ChangeInputTip shows the default private
    /// tip and OnSendBtn refuses private sends.
    /// </summary>
    private long currentId;//当前私聊对象ID

    [HideInInspector]
    public Lzh_LoopScrollView chatContentScroll;

    /// <summary>
    /// Friend picker component on friendViewGo. It is added if absent and filled by
    /// OnFriendBtnClick.
    /// </summary>
    ChatFriendSelectItem selectItem;

    /// <summary>
    /// Must run before any other member is used, because it resolves every widget reference by
    /// child name. It ends by scheduling SetScrollClip and selecting the world tab with a delayed
    /// list build.
    /// </summary>
    public override void Initialize()
    {
        chatListener = new ChatListener();
        chatListener.Initialize();
        WindowStack.Instance.AddListener(chatListener);

        gangSprite = Find("gongBtn").GetComponent<UISprite>();
        privateSprite = Find("privateBtn").GetComponent<UISprite>();
        systemSprite = Find("systemBtn").GetComponent<UISprite>();
        worldSprite = Find("worldBtn").GetComponent<UISprite>();
        personalSprite = Find("PersonalBtn").GetComponent<UISprite>();

        worldLabel = Find("labelWorld").GetComponent<UILabel>();
        // Tab captions come from the localisation table through LS.Str.
        worldLabel.text = LS.Str("file_cs_ChatModule_0");
        gangLabel = Find("labelGong").GetComponent<UILabel>();
        gangLabel.text = LS.Str("file_cs_ChatModule_1");
        privateLabel = Find("labelPrivate").GetComponent<UILabel>();
        privateLabel.text = LS.Str("chat_private");
        sysytemLabel = Find("labelSystem").GetComponent<UILabel>();
        sysytemLabel.text = LS.Str("chat_system");
        supportSprite = Find("SupportBtn").GetComponent<UISprite>();
        supportLabel = Find("LabelSupport").GetComponent<UILabel>();
        supportLabel.text = LS.Str("chat_qiuyuan");
        personalLabel = Find("LabelPersonal").GetComponent<UILabel>();
        personalLabel.text = LS.Str("chat_geren");

        chatPosTween = this.GetComponent<TweenPosition>();
        // Only the start position is set here; the end position is whatever the tween already
        // holds.
        chatPosTween.from = new Vector3(-800f, 0, 0);

        friendClose = Find("friendClose");

        // All six unread markers start hidden. Only the gang and private markers are kept in
        // fields, because ShowChatBtnHint and the tab handlers toggle them later.
        worldSprite.transform.Find("SpriteHint")
            .gameObject.SetActive(false);

        gangHint = gangSprite.transform.Find("SpriteHint")
            .gameObject;
        gangHint.SetActive(false);

        privateHint = privateSprite.transform.Find("SpriteHint")
            .gameObject;
        privateHint.SetActive(false);

        supportSprite.transform.Find("SpriteHint")
            .gameObject.SetActive(false);
        personalSprite.transform.Find("SpriteHint")
            .gameObject.SetActive(false);
        systemSprite.transform.Find("SpriteHint")
            .gameObject.SetActive(false);

        sendBtn = Find("sendBtn");
        labelSend = Find("labelSend").GetComponent<UILabel>();
        labelSend.text = LS.Str("file_cs_ChatModule_7");
        closeBtn = Find("closeBtn");

        quickBtn = Find("quickSpriteBtn").GetComponent<UISprite>();
        friendBtn = Find("friendBtn");
        friendViewGo = Find("friendView");
        // GetIfNotAdd reuses an existing component instead of adding a second one.
        selectItem = friendViewGo.GetIfNotAdd<ChatFriendSelectItem>();

        quickViewGo = Find("quickChatView");
        // Paths are relative to the quick chat view. The quickItem child is the template row that
        // CustomItemList clones.
        quickItemList = quickViewGo.transform.FindChild("bg/scrollView").GetComponent<CustomItemList>();
        quickPrefab = quickViewGo.transform.FindChild("bg/scrollView/quickItem").gameObject;
        msgInput = Find("Input").GetComponent<UIInput>();
        inputLabel = Find("inputLabel").GetComponent<UILabel>();

        chatPanel = Find("chatPanel");
        chatContentScroll = chatPanel.GetComponent<Lzh_LoopScrollView>();
        // The start of a drag is routed to OnDrag, which does nothing.
        chatContentScroll.scrollView.onDragStarted = OnDrag;

        chatScrollPanel = chatPanel.GetComponent<UIPanel>();

        bgWidget = Find("bgWidget").GetComponent<UISprite>();

        heightLabel = Find("heightLabel").GetComponent<UILabel>();

        // 添加监听
        Messenger.AddListener<long>(ChatEvent.ChatWithSomeOne.ToString(), OnClickUrl);
        // Every handler added here is removed in Dispose with the same event name and signature.
        // Adding a handler needs a matching removal so that the two lists stay in step.
        Messenger.AddListener<ChannelType>(ChatEvent.UpdatedMsgList.ToString(), OnUpdatedMsgList);
        Messenger.AddListener<long>(ChatEvent.OnSelectFriend.ToString(), OnSelectFriend);
        Messenger.AddListener(ChatEvent.UpdatedSystemMsgList.ToString(), UpdatedSystemMsgList);
        Messenger.AddListener(ChatEvent.UpdatedPersonalMsgList.ToString(), UpdatedPersonalMsgList);
        Messenger.AddListener<ChannelType>(ChatEvent.ShowChatBtnHint.ToString(), ShowChatBtnHint);

        // 设置监听
        UIEventListener.Get(worldSprite.gameObject).onClick = OnWorldBtn;
        // onClick is assigned, not added to, so each object has only one click handler at a time.
        UIEventListener.Get(supportSprite.gameObject).onClick = OnSupportBtn;
        UIEventListener.Get(gangSprite.gameObject).onClick = OnCountryBtn;
        UIEventListener.Get(privateSprite.gameObject).onClick = OnPrivateBtn;
        UIEventListener.Get(systemSprite.gameObject).onClick = OnSystemBtn;
        UIEventListener.Get(personalSprite.gameObject).onClick = OnPersonalBtn;
        UIEventListener.Get(sendBtn).onClick = OnSendBtn;
        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(quickBtn.gameObject).onClick = OnQuickBtnClick;

        UIEventListener.Get(friendBtn.gameObject).onClick = OnFriendBtnClick;
        UIEventListener.Get(friendClose.gameObject).onClick = OnFriendCloseClick;
        // When the input loses focus, ChangeInputTip runs 0.3 seconds later to restore the tip for
        // the current channel.
        msgInput.onDeselectAction = OnInputNoSeletce;

        // SetScrollClip reads bgWidget.height and runs 0.3 seconds later. Invoke looks the method
        // up by its name string, so renaming it breaks this call without any compile error.
        Invoke("SetScrollClip", 0.3f);
        // Passing true makes the message list build one frame later, through DelayOpenPanel.
        SetTabBtnEffect(ChannelType.WORLD, true);
    }

    /// <summary>
    /// Shared by every ChatPanel. It holds the realtimeSinceStartup of the last rate-limited send,
    /// and a value of 0 or below means no cooldown is running. OnSendBtn and SetSendTime set it,
    /// Update resets it to -1 once 15 seconds have passed, and OnQuickBtnClick reads it.
    /// </summary>
    public static float sendTime = -1f;

    /// <summary>
    /// Undoes Initialize's registrations and resets the shared channel to WORLD. Show falls back to
    /// that channel when it is called without one.
    /// </summary>
    public override void Dispose()
    {
        WindowStack.Instance.RemoveListener(chatListener);
        Messenger.RemoveListener<long>(ChatEvent.ChatWithSomeOne.ToString(), OnClickUrl);
        Messenger.RemoveListener<ChannelType>(ChatEvent.UpdatedMsgList.ToString(), OnUpdatedMsgList);
        Messenger.RemoveListener<long>(ChatEvent.OnSelectFriend.ToString(), OnSelectFriend);
        Messenger.RemoveListener(ChatEvent.UpdatedSystemMsgList.ToString(), UpdatedSystemMsgList);
        Messenger.RemoveListener(ChatEvent.UpdatedPersonalMsgList.ToString(), UpdatedPersonalMsgList);
        Messenger.RemoveListener<ChannelType>(ChatEvent.ShowChatBtnHint.ToString(), ShowChatBtnHint);

        GlobalData.Chatvo.CurrentChannelType = ChannelType.WORLD;
    }

    void OnDrag()
    {
    }

    /// <summary>
    /// Sizes the list's clip height to the background: the background height above 731 is added to
    /// a base of 636, minus 10. For example, a background 831 high gives 100, so the clip height
    /// becomes 636 + 100 - 10 = 726. The clip keeps its current x, y and width. The panel is then
    /// snapped to the tween's start position.
    /// </summary>
    void SetScrollClip()
    {
        float height = bgWidget.height - 731;
        float x = height / 2;

        chatScrollPanel.SetRect(chatScrollPanel.baseClipRegion.x, chatScrollPanel.baseClipRegion.y, chatScrollPanel.width, 636 + height - 10);
        Transform trans = chatPanel.transform.FindChild("parent").transform;

        chatPosTween.transform.localPosition = chatPosTween.from;
    }


    /// <summary>
    /// Activates the object if needed, slides it in, marks chat as open in ChatState and selects a
    /// tab. That tab is the given channel, or with NULL the channel already stored in chatVo. The
    /// list is built one frame later.
    /// </summary>
    public void Show(ChannelType type = ChannelType.NULL)
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
        PlayTween(true);
        GlobalData.Chatvo.ChatState = true;
        if (type == ChannelType.NULL)
        {
            SetTabBtnEffect(chatVo.CurrentChannelType, true);
        }
        else
        {
            SetTabBtnEffect(type, true);
        }
    }

    /// <summary>
    /// Plays the slide in or out. With a channel other than NULL it also selects that tab; Show
    /// passes none and selects the tab itself.
    /// </summary>
    public void PlayTween(bool isfoward, ChannelType type = ChannelType.NULL)
    {
        if (isfoward)
        {
            chatPosTween.PlayForward();
        }
        else
        {
            chatPosTween.PlayReverse();
        }
        if (type != ChannelType.NULL)
        {
            SetTabBtnEffect(type, true);
        }
    }



    /// <summary>
    /// ChangeInputTip is invoked by its name string, so it must keep that name.
    /// </summary>
    void OnInputNoSeletce()
    {
        Invoke("ChangeInputTip", 0.3f);
    }

    /// <summary>
    /// Acts only while the input is empty. World and gang show the same tip. Private shows the
    /// partner's name when currentId is set and a default tip otherwise. Other channels leave the
    /// label unchanged.
    /// </summary>
    void ChangeInputTip()
    {
        ChannelType channelType = GlobalData.Chatvo.CurrentChannelType;
        if (string.IsNullOrEmpty(msgInput.value))
        {
            switch (channelType)
            {
                case ChannelType.WORLD:
                    inputLabel.text = LS.Str("chat_click_input");
                    break;
                case ChannelType.GANG:
                    inputLabel.text = LS.Str("chat_click_input");
                    break;
                case ChannelType.PRIVATE:
                    if (currentId != 0)
                    {
                        inputLabel.text = string.Format(LS.Str("chat_siliaoduixiang"), chatName);
                    }
                    else
                    {
                        inputLabel.text = LS.Str("chat_siliaomoren");
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// These adapters let the parameterless Messenger events reuse OnUpdatedMsgList for the system
    /// and personal channels.
    /// </summary>
    void UpdatedSystemMsgList()
    {
        OnUpdatedMsgList(ChannelType.SYSTEM);
    }
    void UpdatedPersonalMsgList()
    {
        OnUpdatedMsgList(ChannelType.PERSONAL);
    }

    /// <summary>
    /// Lights a marker only for gang or private messages that arrive while another tab is current.
    /// For example, a gang message shows gangHint while the world tab is open, but shows nothing
    /// while the gang tab is open.
    /// </summary>
    void ShowChatBtnHint(ChannelType type)
    {
        switch (type)
        {
            case ChannelType.GANG:
                if (type != GlobalData.Chatvo.CurrentChannelType)
                    gangHint.SetActive(true);
                break;
            case ChannelType.PRIVATE:
                if (type != GlobalData.Chatvo.CurrentChannelType)
                    privateHint.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Starts a private chat with a given player: stores the partner, switches to the private
    /// channel and opens the panel on that tab.
    /// </summary>
    public void SetPlayerData(long playerId, string roleName)
    {
        SetPrivatePanelData(playerId, roleName);
        GlobalData.Chatvo.CurrentChannelType = ChannelType.PRIVATE;
        Show(ChannelType.PRIVATE);
        GlobalData.Chatvo.ChatState = true;
    }

    void SetPrivatePanelData(long playerId, string roleName)
    {
        onPrivateAskCha(playerId, roleName);
    }

    /// <summary>
    /// Sets the partner that ChangeInputTip and the private send path use. It does not update the
    /// input tip itself.
    /// </summary>
    void onPrivateAskCha(long playerId, string roleName)
    {
        currentId = playerId;
        this.chatName = roleName;
    }

    /// <summary>
    /// Yields one frame before building the list. OpenSubPanel starts and stops it by name, so its
    /// name must match those strings.
    /// </summary>
    IEnumerator DelayOpenPanel()
    {
        yield return null;
        RealOpenPanel();
    }

    /// <summary>
    /// Static entry point that finds the panel through the current scene. It does nothing unless
    /// that scene is a BigMapInstance with a chat panel.
    /// </summary>
    public static void SelectPrivateChannel(long playerId, string roleName)
    {
        BigMapInstance bigMapScence = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (bigMapScence != null)
        {
            ChatPanel chatPanel = bigMapScence.chatPanel;
            if (chatPanel != null)
            {
                chatPanel.SetPlayerData(playerId, roleName);
            }
        }
    }

    /// <summary>
    /// Lets other code start the shared 15-second cooldown that Update and the send checks read.
    /// </summary>
    public static void SetSendTime()
    {
        sendTime = Time.realtimeSinceStartup;
    }

    #region 事件

    /// <summary>
    /// Flips the friend view's active state, the same way the friend button does, but without
    /// refilling the list.
    /// </summary>
    private void OnFriendCloseClick(GameObject go)
    {
        friendViewGo.SetActive(!friendViewGo.activeSelf);
    }

    /// <summary>
    /// Opening the view fills it with online friends. With no friends online it shows an error
    /// tooltip and leaves the view open without filling it.
    /// </summary>
    void OnFriendBtnClick(GameObject go)
    {
        friendViewGo.SetActive(!friendViewGo.activeSelf);
        if (friendViewGo.activeSelf)
        {
            List<FriendItemData> list = GlobalData.FriendManager.OnLineFriendList(); ;
            if (list.Count < 1)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatPrivateController_1"));
                return;
            }
            selectItem.UpdataItem(list);
        }
    }

    void OnQuickBtnClick(GameObject obj)
    {
        // Quick chat needs player level 5 and no running cooldown. When both pass, the list is
        // toggled and then refilled, even if it has just been hidden.
        if (GlobalData.PlayerVo.Level < 5)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_2"));
            return;
        }
        if (ChatPanel.sendTime > 0 && Time.realtimeSinceStartup - ChatPanel.sendTime < 15)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_3"));
            return;
        }
        quickViewGo.SetActive(!quickViewGo.activeSelf);
        ShowQuickItems();
    }

    /// <summary>
    /// Reads the fast_chat table, keeps rows whose id is 100 or less and whose showType is
    /// non-zero, and hands them to CustomItemList, which calls InitFun for each row. For example,
    /// rows with ids 5 (showType 1), 7 (showType 0) and 150 (showType 1) yield only row 5. The
    /// order of the list follows the dictionary's enumeration order.
    /// </summary>
    public void ShowQuickItems()
    {
        List<object> dataList = new List<object>();
        object obj = DATA.GetItemsByFilename("fast_chat");
        Dictionary<int, object> dic = (Dictionary<int, object>)obj;
        foreach (var item in dic)
        {
            Fast_chatData data = (Fast_chatData)item.Value;
            if (data.id <= 100 && data.showType != 0)
            {
                dataList.Add(data);
            }
        }
        quickItemList.SetItemData(dataList, quickPrefab, InitFun);
    }

    /// <summary>
    /// Attaches a ChatQuickSelectItem to the cloned row, or reuses one already there, and gives it
    /// the quick view so that its send can close the list.
    /// </summary>
    void InitFun(GameObject obj, object data)
    {
        Fast_chatData item = (Fast_chatData)data;
        ChatQuickSelectItem select = obj.AddMissingComponent<ChatQuickSelectItem>();
        select.SetData(quickViewGo, item);
    }

    /// <summary>
    /// Each tab handler stores the channel and restyles the tabs with no frame delay. Clicking the
    /// tab that is already current is ignored.
    /// </summary>
    void OnWorldBtn(GameObject obj)
    {
        if (chatVo.CurrentChannelType == ChannelType.WORLD) return;
        chatVo.CurrentChannelType = ChannelType.WORLD;
        SetTabBtnEffect(ChannelType.WORLD);
    }

    void OnSupportBtn(GameObject obj)
    {
        if (chatVo.CurrentChannelType == ChannelType.SUPPORT) return;
        chatVo.CurrentChannelType = ChannelType.SUPPORT;
        SetTabBtnEffect(ChannelType.SUPPORT);
    }

    /// <summary>
    /// Clears the gang marker before the same-tab check, so a click always clears it. The handler
    /// also resets the send label.
    /// </summary>
    void OnCountryBtn(GameObject obj)
    {
        gangHint.SetActive(false);
        if (chatVo.CurrentChannelType == ChannelType.GANG) return;
        chatVo.CurrentChannelType = ChannelType.GANG;
        labelSend.text = LS.Str("file_cs_ChatModule_7");
        SetTabBtnEffect(ChannelType.GANG);
    }

    /// <summary>
    /// Clears the private marker before the same-tab check, so a click always clears it.
    /// </summary>
    void OnPrivateBtn(GameObject obj)
    {
        privateHint.SetActive(false);
        if (chatVo.CurrentChannelType == ChannelType.PRIVATE) return;
        chatVo.CurrentChannelType = ChannelType.PRIVATE;
        SetTabBtnEffect(ChannelType.PRIVATE);
    }

    void OnSystemBtn(GameObject obj)
    {
        if (chatVo.CurrentChannelType == ChannelType.SYSTEM) return;
        chatVo.CurrentChannelType = ChannelType.SYSTEM;
        SetTabBtnEffect(ChannelType.SYSTEM);
    }

    void OnPersonalBtn(GameObject obj) {
        if (chatVo.CurrentChannelType == ChannelType.PERSONAL) return;
        chatVo.CurrentChannelType = ChannelType.PERSONAL;
        SetTabBtnEffect(ChannelType.PERSONAL);
    }

    /// <summary>
    /// The picked friend becomes the private partner. The tip is set directly here, whatever the
    /// input field holds.
    /// </summary>
    void OnSelectFriend(long roleId)
    {
        FriendItemData friendData = GlobalData.FriendManager.GetFriendById(roleId);
        friendViewGo.SetActive(false);
        currentId = friendData.PlayerId;
        chatName = friendData.PlayerName;
        inputLabel.text = string.Format(LS.Str("chat_siliaoduixiang"), chatName);
    }

    /// <summary>
    /// Checks run in this order: empty text, the debug commands, the log-upload command, then
    /// filtering and the channel rules. Private sends need a partner. World sends need level 5, and
    /// below the VIP threshold they also start the 15-second cooldown. Gang sends need a gang.
    /// Every other channel goes to the generic channel send. The quick view is hidden and the input
    /// cleared only after a send, so every rejection keeps the typed text.
    /// </summary>
    void OnSendBtn(GameObject obj)
    {
        if (string.IsNullOrEmpty(msgInput.value))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("chat_xiaoxiweikong"));
            return;
        }

        // These match the whole input exactly; they switch on debug state and send nothing.
        if (msgInput.value == "@test")
        {
            chatVo.GMTest = true;
            return;
        }

        if (msgInput.value.Equals("@logger"))
        {
            SingletonMono<LoggerView>.Instance.isLogger = true;
            return;
        }
        // Returns true when the input is exactly the upload command, which ends the send here.
        if (UploadLogIfNeeded(msgInput.value))
        {
            // 将log上传到远程服务器上
            return;
        }

        // The filtered text goes into chatStr; the raw input is used only for the checks above.
        ChatFiltler.filter(msgInput.value, out chatStr, 1, false, false, "*");

        if (chatVo.CurrentChannelType == ChannelType.PRIVATE)
        {
            if (currentId == 0)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatPrivateController_0"));
                return;
            }
            ChatModel.Instance.CG_CHAT_CRYPTOLALIA(currentId, chatStr);
        }
        else if (chatVo.CurrentChannelType == ChannelType.WORLD && GlobalData.PlayerVo.Level < 5)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_2"));
            return;
        }
        else
        {
            if (chatVo.CurrentChannelType == ChannelType.WORLD)
            {
                // The common value stored under key 901 is parsed as an int VIP level, and
                // int.Parse throws if that value is not numeric. Players at or above that level
                // skip the cooldown entirely.
                int vipLv = int.Parse(GlobalData.CommonValue.GetValue(901));
                if (GlobalData.VipMng.CurrentVipLevel < vipLv)
                {
                    // For example, with sendTime at 100.0 and the time now 110.0, the gap of 10 is
                    // under 15, so the send is refused. At 115.0 the send passes and sendTime
                    // becomes 115.0.
                    if (ChatPanel.sendTime > 0 && Time.realtimeSinceStartup - ChatPanel.sendTime < 15)
                    {
                        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_3"));
                        return;
                    }
                    ChatPanel.sendTime = Time.realtimeSinceStartup;
                }
            }
            else if (chatVo.CurrentChannelType == ChannelType.GANG)
            {
                if (!GlobalData.GangDataMng.HasGang())
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_4"));
                    return;
                }
            }
            // The channel enum value is cast to a byte and used as the channel id of the send.
            ChatModel.Instance.CG_CHAT_SEND((byte)chatVo.CurrentChannelType, chatStr);
        }

        quickViewGo.SetActive(false);
        msgInput.value = string.Empty;
    }

    /// <summary>
    /// Estimates the total content height of the list. Each message is put into heightLabel to get
    /// its line count as the ceiling of height / 20, and it adds 54 plus 26 for each line after the
    /// first. For example, a label 60 high gives 3 lines, so the message adds 26 * 2 + 54 = 106. A
    /// message with neither chat nor personal data uses systemData. Without heightLabel, every
    /// message counts as one line.
    /// </summary>
    float GetDistance(List<object> list)
    {
        float value = 0;
        foreach (object msg in list)
        {
            {
                chatLoopItemData data = msg as chatLoopItemData;
                float result = 0;
                string str = string.Empty; ;
                int num = 0;
                if (data.chatInfoData != null)
                {
                    str = data.chatInfoData.Msg;
                }
                else if (data.personalData != null)
                {
                    str = data.personalData.Msg;
                }
                else
                {
                    str = data.systemData.Msg;
                }

                if (heightLabel != null)
                {
                    heightLabel.text = str;
                    num = Mathf.CeilToInt(heightLabel.height / 20);
                }

                if (num > 1)
                {
                    result = 26 * (num - 1);
                }
                value += result + 18 + 18 + 18;
            }
        }
        return value;
    }

    /// <summary>
    /// 链接跳转
    /// </summary>
    void OnClickUrl(long id)
    {
        // A link to the player's own id only shows an error. Any other id opens the
        // ChatSelectPanel with the name looked up in Chatvo.
        if(id == GlobalData.PlayerVo.playerId){
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ChatModule_5"));
            return;
        }
        string name = GlobalData.Chatvo.GetNameById(id);
        ChatSelectPanel selectPanel = WindowStack.Instance.OpenWindow(WindowResId.ChatSelectPanel) as ChatSelectPanel;
        selectPanel.UpdataView(id, name);
    }

    /// <summary>
    /// Central tab switch: writes the channel into the shared Chatvo, resets all six tabs to the
    /// unselected sprite and gray colour, highlights the chosen tab, then builds the list. A
    /// channel with no tab, such as NULL, leaves every tab unselected but still builds.
    /// </summary>
    void SetTabBtnEffect(ChannelType channelType, bool delaySubPanel = false)
    {
        GlobalData.Chatvo.CurrentChannelType = channelType;
        gangSprite.spriteName = "bth-paihang-a";
        privateSprite.spriteName = "bth-paihang-a";
        systemSprite.spriteName = "bth-paihang-a";
        worldSprite.spriteName = "bth-paihang-a";
        supportSprite.spriteName = "bth-paihang-a";
        personalSprite.spriteName = "bth-paihang-a";

        worldLabel.color = GameColorUtils.TitleGrayColor;
        gangLabel.color = GameColorUtils.TitleGrayColor;
        privateLabel.color = GameColorUtils.TitleGrayColor;
        sysytemLabel.color = GameColorUtils.TitleGrayColor;
        supportLabel.color = GameColorUtils.TitleGrayColor;
        personalLabel.color = GameColorUtils.TitleGrayColor;

        switch (channelType)
        {
            case ChannelType.WORLD:
                worldSprite.spriteName = "bth-paihang-b";
                worldLabel.color = GameColorUtils.TitleChooseColor;
                break;
            case ChannelType.GANG:
                gangSprite.spriteName = "bth-paihang-b";
                gangLabel.color = GameColorUtils.TitleChooseColor;
                break;
            case ChannelType.PRIVATE:
                privateSprite.spriteName = "bth-paihang-b";
                privateLabel.color = GameColorUtils.TitleChooseColor;
                break;
            case ChannelType.SYSTEM:
                systemSprite.spriteName = "bth-paihang-b";
                sysytemLabel.color = GameColorUtils.TitleChooseColor;
                break;
            case ChannelType.SUPPORT:
                supportSprite.spriteName = "bth-paihang-b";
                supportLabel.color = GameColorUtils.TitleChooseColor;
                break;
            case ChannelType.PERSONAL:
                personalSprite.spriteName = "bth-paihang-b";
                personalLabel.color = GameColorUtils.TitleChooseColor;
                break;
            default:
                break;
        }
        OpenSubPanel(delaySubPanel);
    }

    /// <summary>
    /// 是否延迟展示子面板,防止动画卡顿
    /// </summary>
    /// <param name="delay">If set to <c>true</c> delay.</param>
    void OpenSubPanel(bool delay)
    {
        // Cancels any pending delayed build first, so quick successive switches leave at most one
        // build pending.
        StopCoroutine("DelayOpenPanel");
        if (!delay)
        {
            RealOpenPanel();
        }
        else
        {
            StartCoroutine("DelayOpenPanel");
        }
    }

    /// <summary>
    /// Rebuilds the panel for the channel stored in Chatvo. It hides the friend and quick views and
    /// restores the input and send button, then for each channel loads its messages and shows only
    /// the controls that channel allows: quick chat for world, the friend picker for private, and
    /// no input for system, support and personal. The list is sized with GetDistance. When the
    /// content is at least as tall as the clip it scrolls to the bottom, otherwise to the top.
    /// </summary>
    void RealOpenPanel()
    {
        ChannelType channelType = GlobalData.Chatvo.CurrentChannelType;
        friendViewGo.SetActive(false);
        friendBtn.SetActive(false);
        quickBtn.gameObject.SetActive(false);
        quickViewGo.SetActive(false);
        sendBtn.SetActive(true);
        msgInput.gameObject.SetActive(true);
        List<object> list = new List<object>();
        // Runs before the switch so that the tip reflects the newly selected channel.
        ChangeInputTip();
        switch (channelType)
        {
            case ChannelType.WORLD:
                list = GlobalData.Chatvo.GetMsgsByChannelType2(channelType);
                quickBtn.gameObject.SetActive(true);
                break;
            case ChannelType.GANG:
                list = GlobalData.Chatvo.GetMsgsByChannelType2(channelType);
                break;
            case ChannelType.PRIVATE:
                list = GlobalData.Chatvo.GetMsgsByChannelType2(channelType);
                friendBtn.SetActive(true);
                break;
            case ChannelType.SYSTEM:
                list = GlobalData.Chatvo.GetSystemMsg2();
                msgInput.gameObject.SetActive(false);
                sendBtn.SetActive(false);
                break;
            case ChannelType.SUPPORT:
                list = GlobalData.Chatvo.GetMsgsByChannelType2(channelType);
                msgInput.gameObject.SetActive(false);
                sendBtn.SetActive(false);
                break;
            case ChannelType.PERSONAL:
                list = GlobalData.Chatvo.GetPersonalMsg2();
                msgInput.gameObject.SetActive(false);
                sendBtn.SetActive(false);
                break;
            default:
                break;
        }

        float height = GetDistance(list);
        chatContentScroll.distance = (int)(height);
        chatContentScroll.Init(list, OnChatItemInit);
        if (list != null && list.Count > 0)
        {
            if (chatScrollPanel.height <= height)
            {
                chatContentScroll.MoveToBottom();
            }
            else
            {
                chatContentScroll.MoveToTop();
            }
        }
    }

    /// <summary>
    /// Ignores updates for channels that are not on screen. For the current channel it reloads the
    /// messages and repeats RealOpenPanel's sizing and scrolling. The method is virtual, so a
    /// subclass can replace the refresh.
    /// </summary>
    public virtual void OnUpdatedMsgList(ChannelType type)
    {
        List<object> list = new List<object>();
        if (type == GlobalData.Chatvo.CurrentChannelType)
        {
            if (type == ChannelType.SYSTEM)
            {
                list = GlobalData.Chatvo.GetSystemMsg2();
            }
            else if (type == ChannelType.PERSONAL)
            {
                list = GlobalData.Chatvo.GetPersonalMsg2();
            }
            else
            {
                list = GlobalData.Chatvo.GetMsgsByChannelType2(type);
            }
            float height = GetDistance(list);
            chatContentScroll.distance = (int)(height);
            chatContentScroll.Init(list, OnChatItemInit);
            if (list != null && list.Count > 0)
            {
                if (chatScrollPanel.height <= height)
                {
                    chatContentScroll.MoveToBottom();
                }
                else
                {
                    chatContentScroll.MoveToTop();
                }
            }
        }
    }

    void invokeUpdate()
    {
        chatContentScroll.MoveToBottom();
    }

    /// <summary>
    /// Called by the loop scroll for each recycled row. It makes sure the row has a ChatItem and a
    /// UIDragScrollView, so dragging on a row still scrolls the list, then binds the data.
    /// </summary>
    void OnChatItemInit(Lzh_LoopItemObject item, object data)
    {
        chatLoopItemData itemData = data as chatLoopItemData;
        ChatItem chatItem = item.widget.gameObject.GetIfNotAdd<ChatItem>();
        item.widget.gameObject.GetIfNotAdd<UIDragScrollView>();
        chatItem.SetData(itemData, heightLabel);
    }
    #endregion

    /// <summary>
    /// Closing only slides the panel out and clears ChatState. The object stays active and its
    /// listeners stay registered.
    /// </summary>
    public void OnCloseBtnClick(GameObject obj)
    {
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
        PlayTween(false);
        GlobalData.Chatvo.ChatState = false;
    }

    /// <summary>
    /// Off the world channel, the send button shows its normal label. On world with a cooldown
    /// running, it shows the remaining whole seconds and darkens the quick button. Once 15 seconds
    /// have passed, it clears sendTime and restores both. For example, 3.7 seconds after sending,
    /// the label shows 15 - 3 = 12.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (GlobalData.Chatvo.CurrentChannelType != ChannelType.WORLD)
        {
            labelSend.text = LS.Str("file_cs_ChatModule_7");
        }
        else if (ChatPanel.sendTime > 0)
        {
            float time = Time.realtimeSinceStartup - ChatPanel.sendTime;
            if (time >= 15)
            {
                ChatPanel.sendTime = -1;
                labelSend.text = LS.Str("file_cs_ChatModule_7");
                quickBtn.color = Color.white;
            }
            else
            {
                labelSend.text = (15 - (int)time).ToString();
                quickBtn.color = Color.black;
            }
        }
    }

    /// <summary>
    /// log 上传拦截
    /// </summary>
    /// <returns><c>true</c>, if log file if neededed, <c>false</c> otherwise.</returns>
    /// <param name="msgInput">Message input.</param>
    bool UploadLogIfNeeded(string msgInput)
    {
        // Acts only on input that contains the upload command. The exact command uploads to the
        // default endpoint. Input that splits on '_' into exactly two parts uses the second part
        // as the server host.
        if (string.IsNullOrEmpty(msgInput))
        {
            return false;
        }
        if (msgInput.Contains("@uploadlog#laipojie"))
        {
            if (msgInput == "@uploadlog#laipojie")
            {
                UpdateLogFile();
                return true;
            }
            string[] arr = msgInput.Split('_');
            if (arr.Length == 2)
            {
                string serIP = arr[1];
                string path = "http://" + serIP + ":5689/xampp/civilwar_upload.php";
                UpdateLogFile(path);
            }
        }
        return false;
    }

    /// <summary>
    /// Without a path it uses the default endpoint. The upload itself runs as a coroutine.
    /// </summary>
    void UpdateLogFile(string path = null)
    {
        if (path == null)
        {
            path = "http://logupload.example/admin/uploadfile";
        }
        StartCoroutine(RealUpdateLogFile(path));
    }

    /// <summary>
    /// Posts the log as a form with a timestamp name, the user and player identifiers, and the
    /// content framed by the player name and a closing marker. The outcome is reported in a
    /// tooltip.
    /// </summary>
    IEnumerator RealUpdateLogFile(string path)
    {
        ApplicationGlobal.tooltip.TooltipErrorMessage("上传开始，请稍等...");
        string content = SingletonMono<LoggerReport>.Instance.GetLogFileContent();

        if (string.IsNullOrEmpty(content))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage("文件系统繁忙，请再试一遍");
        }
        WWWForm form = new WWWForm();
        DateTime time = System.DateTime.Now;
        string timeStr = time.ToString("yyyy-MM-dd-HH-mm-ss");
        form.AddField("name", timeStr);
        form.AddField("uploadkey", "UPLOAD_KEY_PLACEHOLDER");
        form.AddField("playerId", GlobalData.LoginVo.Userid);
        form.AddField("usename", GlobalData.PlayerVo.playerName);
        content = GlobalData.PlayerVo.playerName + "\n" + content + "\n the end";
        form.AddField("filebin", content);
        Debug.Log("time" + timeStr);

        yield return null;
        WWW www = new WWW(path, form);
        // Waits for the request to finish; a null error means the upload succeeded.
        yield return www;
        if (www.error == null)
        {
            Debug.Log("return:" + www.text);
            ApplicationGlobal.tooltip.TooltipErrorMessage("上传成功");
        }
        else
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage("上传失败，error：" + www.error);
        }
    }
}
