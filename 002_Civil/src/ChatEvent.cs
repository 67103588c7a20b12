/// <summary>
/// Chat UI events numbered 0 to 19 in declaration order, followed by aliases. The file also holds
/// ChatInfoType and ChatType, whose extra names likewise share values.
/// </summary>
public enum ChatEvent
{
    chat_friend_click,                  //点击聊天好友某个按钮
    chat_friend_select,                 //选择
    chat_name_click,                    //点击聊天信息玩家名字
    chat_update_msg_list,               //更新聊天记录
    chat_update_world_list,               //更新聊天记录
    chat_update_country_list,               //更新聊天记录
    chat_update_private_list,               //更新聊天记录
    chat_update_system_list,               //更新聊天记录
    chat_update_player_info,            //更新玩家信息
    chat_open_url_by_playerid,           //通过玩家ID打开信息
    chat_open_channel,                   //打开聊天频道
    chat_update_cryptolalia_Record,      //世界频道发言
    chat_broadcast_dispose_timely,       //客户端模拟滚动的广播
    chat_goto_embattle,                  //军神轰鸣替换武将可以跳转到阵容
    chat_new_brocast,                    //新广播的消息
    chat_new_system_msg,                 //系统聊天
    chat_update_personal_list,             //个人聊天
    chat_btn_hint,                 //聊天频道按钮状态
    chat_OpenSystemBroadcast,
    chat_AddScrollingBroadcast,
    UpdatedMsgList = chat_update_msg_list,
    /// <summary>
    /// chat_add_new_receiveMsg and APPEND_CHAT_MSG both equal chat_update_msg_list (3), so raising
    /// either is the same event.
    /// </summary>
    chat_add_new_receiveMsg = chat_update_msg_list,
    APPEND_CHAT_MSG = chat_update_msg_list,
    UpdatedSystemMsgList = chat_update_system_list,
    UpdatedPersonalMsgList = chat_update_personal_list,
    ShowChatBtnHint = chat_btn_hint,
    /// <summary>
    /// SERVER_CHAT and ShowChatBtnHint are both the button-hint value 17.
    /// </summary>
    SERVER_CHAT = chat_btn_hint,
    OnSelectFriend = chat_friend_select,
    ChatWithSomeOne = chat_open_url_by_playerid,
}


public enum ChatInfoType
{
    SYSTEM = 0,
    PERSONAL = 1,
    OTHER = 2,
    /// <summary>
    /// System is 1, the same as PERSONAL, while SYSTEM is 0; the two names differ only in case and
    /// do not compare equal.
    /// </summary>
    System = PERSONAL,
    RoomChat = OTHER
}


public enum ChatType
{
    ChatWorld = 0,      //世界聊天
    ChatBattle = 1,     //战斗聊天
    ChatCityInner = 2,  //城内聊天
    BATTLE = ChatBattle,
    CityInner = ChatCityInner,
    /// <summary>
    /// CityWar and CityInner are both 2.
    /// </summary>
    CityWar = ChatCityInner
}
