/*
 * Receives chat replies and pushes from the network layer, turns them into chat state and UI
 * events, and builds outgoing chat requests. Init registers each handler with NetService under a
 * protocol id. Each handler casts the received object to its message type, and if status is
 * nonzero it shows an error tooltip and stops. Successful messages are stored through
 * GlobalData.Chatvo, and the records it returns feed Messenger broadcasts and, on the big map, the
 * scrolling broadcast bar. The CG_ methods only fill a request object and send it.
 */
using UnityEngine;
using System;
using Civil.Data.Scene;
using Civil.DestLib;
using Validation;

public class ChatModel
{
    private ChatModel() { }
    /// <summary>
    /// Single shared instance; the private constructor stops other code from creating more.
    /// </summary>
    public static readonly ChatModel Instance = new ChatModel();

    /// <summary>
    /// Binds each incoming protocol id to its handler; a new handler below does nothing until it is
    /// added to this list.
    /// </summary>
    public void Init()
    {
        NetService.Add(20106306, new ProtocolAction(GC_CHAT_SEND));
        NetService.Add(20106307, new ProtocolAction(GC_CHAT_PUSH));
        NetService.Add(20106309, new ProtocolAction(GC_CHAT_CRYPTOLALIA));
        NetService.Add(20106310, new ProtocolAction(GC_CHAT_SYSTEM_PUSH));
        NetService.Add(20106312, new ProtocolAction(GC_SEND_FAST_CHAT));
        NetService.Add(20106314, new ProtocolAction(GC_RESPONSE_FAST_CHAT));
        NetService.Add(20106318, new ProtocolAction(GC_CHAT_NORMAL_SYSTEM_PUSH));
        NetService.Add(20106320, new ProtocolAction(GC_FIREWORK));
    }
    /// <summary>
    /// 发送快捷语音
    /// </summary>
    /// <param name="value"></param>
    void GC_SEND_FAST_CHAT(object value)
    {
        C2010_GC_SEND_FAST_CHAT chat = (C2010_GC_SEND_FAST_CHAT)value;
        // Nonzero status means the request failed, so the error text for that code is shown and no
        // chat state changes.
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
        // The message carries only the template id; the channel and send type come from the
        // fast-chat config looked up by that id.
        Fast_chatData chatData = ChatVO.GetFastData(chat.modelId);
        // sendType 0 goes to world chat history; 1 and 2 both go to the main UI quick-chat list;
        // any other value leaves state unchanged.
        if (chatData.sendType == 0)
        {
            ChatInfoData chatInfoData = GlobalData.Chatvo.SetQuickWorldMsg(chat);
            // SetSendTime is called only when the stored message is the local player's own.
            if (chatInfoData.isMy) ChatPanel.SetSendTime();
            // LastMsg is updated and chat_new_world_msg is broadcast for every sendType 0 message,
            // even when Channel is neither 0 nor 4 and no channel event follows.
            GlobalData.Chatvo.LastMsg = GlobalData.Chatvo.FormatStr(chatInfoData);
            Messenger.Broadcast<string>("chat_new_world_msg", GlobalData.Chatvo.LastMsg);
            if (chatData.Channel == 0)
            {
                Messenger.Broadcast<ChannelType>(ChatEvent.chat_add_new_receiveMsg.ToString(),
                    ChannelType.CHANNEL_WORLD);
                // Only the local player's own messages are passed to SDKLogData.Chat, along with
                // the channel number (0 here, 4 below).
                if (chat.playerId == GlobalData.PlayerVo.playerId)
                {
                    SDKLogData.Chat(chatInfoData.Msg, 0);
                }
            }
            else if (chatData.Channel == 4)
            {
                Messenger.Broadcast<ChannelType>(ChatEvent.chat_add_new_receiveMsg.ToString(),
                    ChannelType.BIG_WORLD);
                if (chat.playerId == GlobalData.PlayerVo.playerId)
                {
                    SDKLogData.Chat(chatInfoData.Msg, 4);
                }

                // The scroll bar is used only when the current scene is the big map and its main
                // UI panel and tooltip exist; otherwise the scroll is skipped but the chat is
                // still stored.
                BigMapInstance bm = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
                if (bm != null &&
                    bm.mainUIPanel != null &&
                    bm.mainUIPanel.mainUITooltip != null)
                {
                    // The val of a common config entry is parsed as an int and passed in the same
                    // argument position that system pushes fill with their Priority.
                    CommonData yingluID = DATA.GetItemInFileById("common", 2065001) as CommonData;
                    bm.mainUIPanel.mainUITooltip.
                        ShowCommonBroadcastScroll(chatInfoData.Msg, int.Parse(yingluID.val));
                }
            }
            return;
        }
        if (chatData.sendType == 1)
        {
            ChatInfoData chatInfoData = GlobalData.Chatvo.SetQuickBattleMsg(chat);
            Messenger.Broadcast<System.Object>("MainUIQuickChat_NewMsg", chatInfoData);
            return;
        }
        if (chatData.sendType == 2)
        {
            ChatInfoData chatInfoData = GlobalData.Chatvo.SetQuickBattleMsg(chat);
            Messenger.Broadcast<System.Object>("MainUIQuickChat_NewMsg", chatInfoData);
            return;
        }
    }


    /// <summary>
    /// 收到被推送快捷语音
    /// </summary>
    /// <param name="value"></param>
    void GC_RESPONSE_FAST_CHAT(object value)
    {
        C2010_GC_RESPONSE_FAST_CHAT chat = (C2010_GC_RESPONSE_FAST_CHAT)value;
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
        // The reply does not name the template, so the tip comes from the template whose id is
        // stored in Chatvo.lastRequestId, which must hold the id of the fast chat being answered.
        Fast_chatData chatData = ChatVO.GetFastData(GlobalData.Chatvo.lastRequestId);
        ApplicationGlobal.tooltip.TooltipErrorMessage(chatData.tip);
    }

    /// <summary>
    /// 发送自定义语音  暂时不会发送给自己 所以没有return消息
    /// </summary>
    /// <param name="value"></param>
    void GC_CHAT_SEND(object value)
    {
        C2010_GC_CHAT_SEND chat = (C2010_GC_CHAT_SEND)value;
        // Only failure needs handling here; a successful send changes no state.
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
    }
    /// <summary>
    /// 收到自定义语音
    /// </summary>
    /// <param name="value"></param>
    void GC_CHAT_PUSH(object value)
    {
        C2010_GC_CHAT_PUSH chat = (C2010_GC_CHAT_PUSH)value;
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
        // SetMsgData stores the message and returns the record whose formatted text becomes
        // LastMsg.
        ChatInfoData chatInfoData = GlobalData.Chatvo.SetMsgData(chat);
        GlobalData.Chatvo.LastMsg = GlobalData.Chatvo.FormatStr(chatInfoData);
        Messenger.Broadcast<string>("chat_new_world_msg", GlobalData.Chatvo.LastMsg);
        // The raw msgType byte is cast directly to ChannelType, so the server's channel values
        // must match the enum's numbering.
        Messenger.Broadcast<ChannelType>(ChatEvent.chat_add_new_receiveMsg.ToString(),
                    (ChannelType)chat.msgType);
        if (chat.sendId == GlobalData.PlayerVo.playerId)
        {
            SDKLogData.Chat(chat.msgContent, (int)chat.msgType);
        }
    }

    /// <summary>
    /// 发送密语  暂时不会发送给自己 所以没有return消息
    /// </summary>
    /// <param name="value"></param>
    void GC_CHAT_CRYPTOLALIA(object value)
    {
        C2010_GC_CHAT_CRYPTOLALIA chat = (C2010_GC_CHAT_CRYPTOLALIA)value;
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
    }

    /// <summary>
    /// 收到系统滚动消息
    /// </summary>
    /// <param name="value"></param>
    void GC_CHAT_SYSTEM_PUSH(object value)
    {
        C2010_GC_CHAT_SYSTEM_PUSH chat = (C2010_GC_CHAT_SYSTEM_PUSH)value;
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }
        // Every successful system push opens the system broadcast view, whatever its Scope.
        ChatSystemData chatSysData = GlobalData.Chatvo.SetSystemData(chat);
        Messenger.Broadcast(ChatEvent.chat_OpenSystemBroadcast.ToString());
        // Only Scope 0 messages join the scrolling broadcast; the others still update LastMsg.
        if (chatSysData.Scope == 0)
        {
            // If no listener is registered yet for chat_AddScrollingBroadcast, the message is
            // queued in BroadcastImportanceList instead of being broadcast.
            if (!Messenger.eventTable.ContainsKey(ChatEvent.chat_AddScrollingBroadcast.ToString()))
            {
                GlobalData.Chatvo.BroadcastImportanceList.Add(chatSysData);
            }
            else
            {
                Messenger.Broadcast<ChatSystemData>(ChatEvent.chat_AddScrollingBroadcast.ToString(), chatSysData);
            }
        }
        // LastMsg gets a localized prefix before the system text.
        GlobalData.Chatvo.LastMsg = LS.StrWithCharp("file_cs_ChatModel_0") + chatSysData.Msg; 
        Messenger.Broadcast<string>("chat_new_world_msg", GlobalData.Chatvo.LastMsg);
    }

    /// <summary>
    /// 收到普通游戏系统滚动消息
    /// </summary>
    /// <param name="value"></param>
    void GC_CHAT_NORMAL_SYSTEM_PUSH(object value)
    {
        C2010_GC_CHAT_NORMAL_SYSTEM_PUSH chat = (C2010_GC_CHAT_NORMAL_SYSTEM_PUSH)value;
        if (chat.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(chat.status));
            return;
        }

        ChatSystemData chatSysData = GlobalData.Chatvo.SetSystemCommonData(chat);
        Messenger.Broadcast(ChatEvent.chat_OpenSystemBroadcast.ToString());
        // Unlike the system push above, Scope 0 messages here are always queued in
        // BroadcastCommonList with no listener check, and LastMsg is left unchanged.
        if (chatSysData.Scope == 0)
        {            
             GlobalData.Chatvo.BroadcastCommonList.Add(chatSysData);  
        }

        // The message is shown on the big map scroll for every Scope, using its own Priority.
        BigMapInstance bm = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (bm != null &&
            bm.mainUIPanel != null &&
            bm.mainUIPanel.mainUITooltip != null)
        {
            bm.mainUIPanel.mainUITooltip.
                ShowCommonBroadcastScroll(chatSysData.Msg,chatSysData.Priority); 
        }
    }


    public void CG_CHAT_SEND(byte channelType, string msg)
    {
        C2010_CG_CHAT_SEND_6305 chat = new C2010_CG_CHAT_SEND_6305();
        chat.msgType = channelType;
        chat.msgContent = msg;
        // This method only sends the request; no local chat state is changed here.
        NetService.Send(chat);
    }

    public void CG_CHAT_CRYPTOLALIA(long roleId, string msg)
    {
        C2010_CG_CHAT_CRYPTOLALIA_6308 chat = new C2010_CG_CHAT_CRYPTOLALIA_6308();
        chat.playerId = roleId;
        chat.msgContent = msg;
        NetService.Send(chat);
    }

    public void CG_SEND_FAST_CHAT(int modelId)
    {
        C2010_CG_SEND_FAST_CHAT_6311 chat = new C2010_CG_SEND_FAST_CHAT_6311();
        chat.modelId = modelId;
        NetService.Send(chat);
    }

    public void CG_RESPONSE_FAST_CHAT(long chatId)
    {
        C2010_CG_RESPONSE_FAST_CHAT_6313 chat = new C2010_CG_RESPONSE_FAST_CHAT_6313();
        chat.id = chatId;
        NetService.Send(chat);
    }

    public void CG_CHAT_FIRE_NOTICE()
    {
        C2010_CG_CHAT_FIRE_NOTICE_6315 chat = new C2010_CG_CHAT_FIRE_NOTICE_6315();
        // The request carries no fields.
        NetService.Send(chat);
    }

    public void GC_FIREWORK(object obj)
    {
        // The message content is ignored; every firework message broadcasts the same value, 1.
        Messenger.Broadcast<int>("chat_bigmap_yanhua", 1);
    }
}
