/*
 * Keeps the client's chat history. It turns server chat, quick-chat, system-broadcast and reward
 * packets into ChatInfoData, ChatSystemData or ChatPersonalData objects, appends them to
 * per-channel linked lists, and trims each list from the head so it holds only its newest 40
 * entries. Initialize must run before anything else, because every list field starts null. A
 * static counter shared by all ChatVO instances stamps most chat and system messages with a Key.
 * Readers get either the stored lists themselves or new lists of chatLoopItemData wrappers.
 * SourceTypeEnum separately turns a numeric source code into a Chinese label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
public class ChatVO : IDispose {
    /// <summary>
    /// Cap for each stored message list. After an append, the list is trimmed from its head, which
    /// is the oldest end, back down to this count.
    /// </summary>
    private const int MSG_MAX_COUNT = 40; //存储40条信息
    /// <summary>
    /// Cap for CacheLastMsgs, enforced in the LastMsg setter.
    /// </summary>
    private const int MSG_LAST_MAX_COUNT = 10; //聊天界面上次输入显示条数
    public bool GMTest = false;
    /// <summary>
    /// Static, so one counter runs across all ChatVO instances and Dispose never resets it. Each
    /// use reads and then increments it (key++), so the first message gets 0. In C#'s default
    /// unchecked context it wraps to int.MinValue after int.MaxValue.
    /// </summary>
    private static int key = 0;

    //支援最后发送的请求id
    public int lastRequestId;

    //世界聊天信息
    LinkedList<ChatInfoData> worldMsgs;
    //公会聊天信息
    LinkedList<ChatInfoData> gangMsgs;
    //系统信息
    LinkedList<ChatSystemData> systemMsgs;
    //私聊聊天信息
    LinkedList<ChatInfoData> privateMsgs;
    //战神聊天信息
    LinkedList<ChatInfoData> supportMsgs;
    //个人消息
    LinkedList<ChatPersonalData> personalMsgs;

    //标识最近10条消息
    public LinkedList<string> CacheLastMsgs;


    public List<ChatSystemData> BroadcastImportanceList;
    public List<ChatSystemData> BroadcastCommonList;

    //战斗的快捷聊天信息
    List<ChatInfoData> battleQuickMsg;

    //当前聊天面板所在的Mono层级顺序定义
    public WindowLayerDefinition currentChatLayerDefine = WindowLayerDefinition.wldSceneWindowLayer;


    //用户点击UI主动私聊标识 msg==true 私聊
    public bool IsInitiativePrivateChat = false;

    //当前聊天界面所处的频道聊天类型
    public ChannelType CurrentChannelType = ChannelType.ChanenelWorld;
    /// <summary>
    /// Backing field for LastMsg; it holds only the newest value, while CacheLastMsgs holds the
    /// recent history.
    /// </summary>
    private string lastMsg;

    /// <summary>
    /// 聊天界面记忆上次输出
    /// </summary>
    public string LastMsg {
        get { return lastMsg; }
        set {
            // Every assignment is appended, including repeats of the same text, so the cache is an
            // ordered history and not a set. CacheLastMsgs must already exist, so Initialize has
            // to have run.
            lastMsg = value;
            CacheLastMsgs.AddLast(value);
            // Trims from the head. After the 11th assignment the first one is removed, leaving the
            // latest 10 in oldest-first order.
            while (CacheLastMsgs.Count > MSG_LAST_MAX_COUNT) {
                CacheLastMsgs.RemoveFirst();
            }
        }
    }

    //是否是聊天closed状态
    public bool ChatState = false;

    /// <summary>
    /// Must run before most other members are used, because the setters, Set methods, getters and
    /// Dispose all work on these lists. Calling it again replaces every list with an empty one and
    /// drops the history.
    /// </summary>
    public override void Initialize() {
        supportMsgs = new LinkedList<ChatInfoData>();
        worldMsgs = new LinkedList<ChatInfoData>();
        gangMsgs = new LinkedList<ChatInfoData>();
        privateMsgs = new LinkedList<ChatInfoData>();
        personalMsgs = new LinkedList<ChatPersonalData>();
        systemMsgs = new LinkedList<ChatSystemData>();
        BroadcastImportanceList = new List<ChatSystemData>();
        BroadcastCommonList = new List<ChatSystemData>();
        battleQuickMsg = new List<ChatInfoData>();
        CacheLastMsgs = new LinkedList<string>();
    }

    /// <summary>
    /// 通过modelId来获取Fast_chatData表中的一条数据
    /// </summary>
    /// <param name="modelId">短语id</param>
    /// <returns>短语表中的一条数据</returns>
    public static Fast_chatData GetFastData(int modelId) {
        // Looks up the fast_chat table row by id and casts it to Fast_chatData. The cast throws
        // InvalidCastException if the row has another type, and a null lookup result stays null.
        Fast_chatData temp = (Fast_chatData)DATA.GetItemInFileById("fast_chat", modelId);
        return temp;
    }

    /// <summary>
    /// 快捷世界显示（struct）
    /// </summary>
    public ChatInfoData SetQuickWorldMsg(C2010_GC_SEND_FAST_CHAT data) {
        // The table row supplies the channel and the content template; the packet supplies the
        // sender and the parameter values.
        Fast_chatData fastData = GetFastData(data.modelId);

        ChatInfoData chatData = new ChatInfoData();
        chatData.Icon = data.iconId;
        chatData.RoleId = data.playerId;
        chatData.RoleName = data.playerName;
        chatData.modelid = data.modelId;
        chatData.virtualId = data.id;
        chatData.textParamsMap = data.textParamsMap;
        // Ordering stamp taken from the shared static counter; see key.
        chatData.Key = key++;

        // Marks messages whose sender is the local player, so GlobalData.PlayerVo must already be
        // set. FormatStr later reads this flag.
        if (chatData.RoleId == GlobalData.PlayerVo.playerId) {
            chatData.isMy = true;
        }

        chatData.isQuickMsg = true;

        // Only table channels 0 and 4 are mapped. For any other value, ChannelType keeps the
        // enum's default and the message is stored wherever GetMsgsByChannelType sends that
        // default.
        if (fastData.Channel == 0) {
            chatData.ChannelType = ChannelType.ChanenelWorld;
        } else if (fastData.Channel == 4) {
            chatData.ChannelType = ChannelType.ChannelWarGod;
        }

        // The template is filled with the packet's parameters here, so the stored Msg is final
        // text that is not resolved again later.
        chatData.Msg = GameTextResolve.TextParseKey(fastData.content, chatData.textParamsMap);
        // Stores, trims, then raises the hint event. That event carries the raw table channel cast
        // to ChannelType, not chatData.ChannelType.
        LinkedList<ChatInfoData> msgs = GetMsgsByChannelType(chatData.ChannelType);
        //存储40条信息
        msgs.AddLast(chatData);
        // With 40 entries already stored, the 41st message pushes out the oldest one.
        while (msgs.Count > MSG_MAX_COUNT) {
            msgs.RemoveFirst();
        }

        //提示消息已发送
        Messenger.Broadcast(ChatEvent.chat_btn_hint.ToString(), (ChannelType)fastData.Channel);
        return chatData;
    }

    /// <summary>
    /// 快捷战斗显示（struct）
    /// </summary>
    public ChatInfoData SetQuickBattleMsg(C2010_GC_SEND_FAST_CHAT data) {
        Fast_chatData fastData = GetFastData(data.modelId);

        // Unlike SetQuickWorldMsg, this sets neither Msg nor ChannelType, stores nothing in a
        // channel list and raises no event.
        ChatInfoData chatData = new ChatInfoData();
        chatData.Icon = data.iconId;
        chatData.RoleId = data.playerId;
        chatData.RoleName = data.playerName;
        chatData.modelid = data.modelId;
        chatData.virtualId = data.id;
        chatData.textParamsMap = data.textParamsMap;
        chatData.Key = key++;

        if (chatData.RoleId == GlobalData.PlayerVo.playerId) {
            chatData.isMy = true;
        }

        chatData.isQuickMsg = true;
        chatData.isInBattle = true;
        // Only the newest battle quick message is kept. The list is emptied before each add, so it
        // never holds more than one entry.
        battleQuickMsg.Clear();
        battleQuickMsg.Add(chatData);
        return chatData;
    }

    /// <summary>
    /// 设置聊天信息
    /// </summary>
    public ChatInfoData SetMsgData(C2010_GC_CHAT_PUSH data) {
        // Turns a pushed chat packet into a ChatInfoData. msgType is cast straight to ChannelType,
        // so its numbers have to line up with the enum's values.
        ChatInfoData chatData = new ChatInfoData();
        chatData.Icon = data.icon;
        chatData.Country = data.country;
        chatData.RoleId = data.sendId;
        chatData.ToRoleName = data.toName;
        chatData.RoleName = data.sendName;
        chatData.ToRoleId = data.toId;
        chatData.ChannelType = (ChannelType)data.msgType;
        chatData.Msg = data.msgContent;
        chatData.Key = key++;
        if (chatData.RoleId == GlobalData.PlayerVo.playerId) {
            chatData.isMy = true;
        }
        // A channel value without its own case falls back to the world list in
        // GetMsgsByChannelType.
        LinkedList<ChatInfoData> msgs = GetMsgsByChannelType(chatData.ChannelType);

        //存储40条信息
        msgs.AddLast(chatData);
        // After trimming, the hint event fires once with the message's own channel; a War God
        // message is not announced a second time for its world copy.
        while (msgs.Count > MSG_MAX_COUNT) {
            msgs.RemoveFirst();
        }
        //提示消息已发送（解决使用setActive是黄点的隐藏和显示）
        Messenger.Broadcast(ChatEvent.chat_btn_hint.ToString(), chatData.ChannelType);

        //带验证的战神消息把一份消息发到世界频道
        if (chatData.ChannelType == ChannelType.ChannelWarGod) {
            // War God messages are stored twice: the original in the support list and a copy
            // relabelled as world in the world list, each capped at 40 on its own. The copy keeps
            // the same Key, so Key alone does not identify a single stored entry.
            ChatInfoData tempData = ChatInfoData.Clone(chatData);
            tempData.ChannelType = ChannelType.ChanenelWorld;
            LinkedList<ChatInfoData> tempMsgs = GetMsgsByChannelType(tempData.ChannelType);
            tempMsgs.AddLast(tempData);

            while (tempMsgs.Count > MSG_MAX_COUNT) {
                tempMsgs.RemoveFirst();
            }
        }

        // Returns the original entry, not its world copy.
        return chatData;
    }

    /// <summary>
    /// 设置个人信息
    /// </summary>
    public ChatPersonalData SetPersonalData(C2007_GC_ADD_CARD data) {
        // Every card in the packet counts once. For example, three cards yield three model ids and
        // nums {1, 1, 1}. Count() is the LINQ extension and is evaluated again on each loop test.
        var len = data.cardList.Count();
        int[] itemIds = new int[len];
        int[] nums = new int[len];
        for (int i = 0; i < data.cardList.Count(); i++) {
            itemIds[i] = data.cardList[i].cardModelId;
            nums[i] = 1;
        }
        // Returns null, and stores nothing, when AddPersonalData filters out the source.
        return AddPersonalData(itemIds, nums, data.source);
    }

    /// <summary>
    /// 添加个人信息
    /// </summary>
    public ChatPersonalData AddPersonalData(int itemId, int num, int sourceId) {
        // Wraps a single item in one-element arrays so that both overloads share one formatting
        // path.
        int[] itemIds = new int[] { itemId };
        int[] nums = new int[] { num };
        return AddPersonalData(itemIds, nums, sourceId);
    }

    /// <summary>
    /// 添加个人信息
    /// </summary>
    public ChatPersonalData AddPersonalData(int[] itemIds /*itemId*/, int[] nums/*数量*/, int sourceId) {
        // Only sources listed in item_reward_reason with addChat equal to 1 produce a personal
        // message. Any other sourceId returns null before anything is stored or broadcast.
        var itemDic = DATA.GetItemsByFilename("item_reward_reason") as Dictionary<int, object>;
        if (!itemDic.ContainsKey(sourceId)) {
            return null;
        }

        Item_reward_reasonData itemReasonData = itemDic[sourceId] as Item_reward_reasonData;
        if (itemReasonData.addChat != 1) {
            return null;
        }

        StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(LS.StrFormat("chat_person_1", itemReasonData.info));
        // Pairs items with counts only up to the shorter array. For example, 3 ids and 2 counts
        // format just the first two.
        int len = itemIds.Length < nums.Length ? itemIds.Length : nums.Length;
        var cardDic = DATA.GetItemsByFilename("card") as Dictionary<int, object>;
        var itemDic2 = DATA.GetItemsByFilename("item") as Dictionary<int, object>;

        for (int i = 0; i < len; i++) {
            // A separator goes before every entry except the first, so three entries read A,B,C
            // after the chat_person_1 prefix.
            if (i > 0) {
                sb.Append(",");
            }

            // The item table is checked before the card table, so an id found in both takes its
            // name from the item table. An id found in neither adds no text, although the comma
            // before it has already been appended.
            if (itemDic2.ContainsKey(itemIds[i])) {
                ItemData data = itemDic2[itemIds[i]] as ItemData;
                sb.Append(LS.StrFormat("chat_person_2", data.name, nums[i]));
            } else if (cardDic.ContainsKey(itemIds[i])) {
                CardData data = cardDic[itemIds[i]] as CardData;
                sb.Append(LS.StrFormat("chat_person_2", data.name, nums[i]));
            }
        }
        ChatPersonalData chatData = new ChatPersonalData();
        // The time comes from TimeManager's server clock, not the device clock.
        chatData.TimeStamp = TimeManager.Instance.ServerTimeNow;
        chatData.Msg = sb.ToString();

        // Personal notices share the same 40-entry cap as the chat channels.
        personalMsgs.AddLast(chatData);

        while (personalMsgs.Count > MSG_MAX_COUNT) {
            personalMsgs.RemoveFirst();
        }

        // Raises chat_update_personal_list after each stored notice; the system-message methods
        // raise no event.
        Messenger.Broadcast(ChatEvent.chat_update_personal_list.ToString());
        return chatData;
    }

    /// <summary>
    /// 设置系统信息
    /// </summary>
    public ChatSystemData SetSystemData(C2010_GC_CHAT_SYSTEM_PUSH data) {

        ChatSystemData chatData = new ChatSystemData();

        // The template id selects a broadcast row. Its info key is localized with LS.Str, then
        // filled with the packet's parameters, and scope, type and priority are copied from the
        // same row.
        BroadcastData broadData = (BroadcastData)DATA.GetItemInFileById("broadcast", data.templateModelId);
        chatData.Id = data.templateModelId;
        // Stamped from the same static counter as chat messages, so keys interleave across chat
        // and system entries.
        chatData.Key = key++;
        chatData.Msg = GameTextResolve.TextParseKey(LS.Str(broadData.info), data.textParamsMap);
        chatData.Scope = broadData.scope;
        chatData.Type = broadData.type;
        chatData.Priority = broadData.priority;
        // Stored under the 40-entry cap with no event raised. RoleId and RoleName are not set, so
        // they stay 0 and null.
        systemMsgs.AddLast(chatData);
        while (systemMsgs.Count > MSG_MAX_COUNT) {
            systemMsgs.RemoveFirst();
        }

        return chatData;
    }

    /// <summary>
    /// 设置帮派信息，擂台消息推送到帮派
    /// </summary>
    public void SetCityWarGangMsgs(C3036_GC_CITY_MESSAGE data) {
        // The city_war_log row supplies the log template, and messageId is kept in modelid.
        City_war_logData logData = (City_war_logData)DATA.GetItemInFileById("city_war_log", data.messageId);
        ChatInfoData chatData = new ChatInfoData();
        chatData.modelid = data.messageId;
        chatData.RoleName = data.name;
        chatData.Icon = data.iconId;

        // If a CITY_ID_GO parameter exists, the message becomes clickable and targetId is parsed
        // from its value. Int32.Parse requires a decimal integer there and throws otherwise,
        // before the message is stored.
        mapTextParams text = GetParamsIsCanClick(data.textParamsMap);
        if (text != null) {
            chatData.isGoTo = true;
            chatData.targetId = Int32.Parse(text.paramValue);
        }

        chatData.Msg = GameTextResolve.TextParseKey(logData.log, data.textParamsMap);
        // Always goes to the gang list, with no Key, no ChannelType and no event.
        LinkedList<ChatInfoData> msgs = GetMsgsByChannelType(ChannelType.ChannelGang);
        msgs.AddLast(chatData);
        // gangMsgs and msgs are the same list here, because GetMsgsByChannelType maps ChannelGang
        // to gangMsgs.
        while (gangMsgs.Count > MSG_MAX_COUNT) {
            msgs.RemoveFirst();
        }
    }

    /// <summary>
    /// Returns the last non-null entry whose paramKey is CITY_ID_GO, or null when the array is
    /// null, empty or holds no such entry. A non-null entry with a null paramKey throws on Equals.
    /// </summary>
    private mapTextParams GetParamsIsCanClick(mapTextParams[] textParams) {
        mapTextParams result = null;
        if (textParams == null || textParams.Length == 0) {
            return null;
        }
        for (int i = 0; i < textParams.Length; i++) {
            if (textParams[i] == null) {
                continue;
            }
            if (textParams[i].paramKey.Equals("CITY_ID_GO")) {
                result = textParams[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Builds entries the same way as SetSystemData, from the broadcast table. A single removal
    /// suffices because each call adds exactly one entry to a list that this class's trims keep at
    /// 40 or fewer.
    /// </summary>
    public ChatSystemData SetSystemCommonData(C2010_GC_CHAT_NORMAL_SYSTEM_PUSH data) {
        ChatSystemData chatData = new ChatSystemData();

        BroadcastData broadData = (BroadcastData)DATA.GetItemInFileById("broadcast", data.templateModelId);
        chatData.Id = data.templateModelId;
        chatData.Key = key++;
        chatData.Msg = GameTextResolve.TextParseKey(LS.Str(broadData.info), data.textParamsMap);
        chatData.Scope = broadData.scope;
        chatData.Type = broadData.type;
        chatData.Priority = broadData.priority;
        systemMsgs.AddLast(chatData);

        if (systemMsgs.Count > MSG_MAX_COUNT) {
            systemMsgs.RemoveFirst();
        }

        return chatData;
    }

    /// <summary>
    /// 根据类型，获取哪一条消息队列
    /// </summary>
    public LinkedList<ChatInfoData> GetMsgsByChannelType(ChannelType type) {
        // Returns the live stored list, not a copy, so callers see later appends and trims. Any
        // channel without its own case falls back to worldMsgs.
        LinkedList<ChatInfoData> msgs = null;
        switch (type) {
            case ChannelType.ChanenelWorld:
                msgs = worldMsgs;
                break;
            case ChannelType.ChannelGang:
                msgs = gangMsgs;
                break;
            case ChannelType.ChannelPrivate:
                msgs = privateMsgs;
                break;
            case ChannelType.ChannelWarGod:
                msgs = supportMsgs;       // 支援就是战神
                break;
            default:
                msgs = worldMsgs;
                break;
        }
        return msgs;
    }

    /// <summary>
    /// Uses the same channel mapping as GetMsgsByChannelType but builds a new list on each call,
    /// with every message wrapped as an OTHER chatLoopItemData in oldest-first order. Later appends
    /// do not change the returned list, though the wrapped message objects are still shared.
    /// </summary>
    public List<object> GetMsgsByChannelType2(ChannelType type) {
        LinkedList<ChatInfoData> msgs = null;
        List<object> mList = new List<object>();
        switch (type) {
            case ChannelType.ChanenelWorld:
                msgs = worldMsgs;
                break;
            case ChannelType.ChannelGang:
                msgs = gangMsgs;
                break;
            case ChannelType.ChannelPrivate:
                msgs = privateMsgs;
                break;
            case ChannelType.ChannelWarGod:
                msgs = supportMsgs;       // 支援就是战神
                break;
            default:
                msgs = worldMsgs;
                break;
        }

        foreach (var m in msgs) {
            Syvenex_LoopItemData data = new chatLoopItemData(ChatInfoType.OTHER, m);
            mList.Add(data);
        }
        return mList;
    }

    /// <summary>
    /// New oldest-first list of the system messages, each wrapped as SYSTEM.
    /// </summary>
    public List<object> GetSystemMsg2() {
        List<object> mList = new List<object>();
        var enumerator = systemMsgs.GetEnumerator();
        while (enumerator.MoveNext()) {
            ChatSystemData m = enumerator.Current;
            Syvenex_LoopItemData data = new chatLoopItemData(ChatInfoType.SYSTEM, m);
            mList.Add(data);
        }
        return mList;
    }

    /// <summary>
    /// Returns the stored list itself; callers see later appends and trims, and any change they
    /// make alters the history.
    /// </summary>
    public LinkedList<ChatSystemData> GetSystemMsg() {
        return systemMsgs;
    }

    public LinkedList<ChatPersonalData> GetPersonalMsg() {
        return personalMsgs;
    }

    /// <summary>
    /// New oldest-first list of the personal notices, each wrapped as PERSONAL.
    /// </summary>
    public List<object> GetPersonalMsg2() {
        List<object> mList = new List<object>();
        var enumerator = personalMsgs.GetEnumerator();
        while (enumerator.MoveNext()) {
            ChatPersonalData m = enumerator.Current;
            Syvenex_LoopItemData data = new chatLoopItemData(ChatInfoType.PERSONAL, m);
            mList.Add(data);
        }
        return mList;
    }

    /// <summary>
    /// 根据id获取name
    /// </summary>
    public string GetNameById(long id) {
        // Searches the list for CurrentChannelType from oldest to newest, then the system
        // messages, and returns the first matching RoleName. If nothing matches it returns
        // string.Empty.
        LinkedList<ChatInfoData> msgs = GetMsgsByChannelType(CurrentChannelType);
        var enumerator = msgs.GetEnumerator();
        while (enumerator.MoveNext()) {
            if (enumerator.Current.RoleId == id) {
                return enumerator.Current.RoleName;
            }
        }

        var otherEnumerator = systemMsgs.GetEnumerator();
        while (otherEnumerator.MoveNext()) {
            if (otherEnumerator.Current.RoleId == id) {
                return otherEnumerator.Current.RoleName;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 根据Id 获取某一个人聊天数据
    /// </summary>
    public ChatInfoData GetChatDataByRoleId(long roleId) {
        // Checks the world, gang, private and support lists in that order, each from its oldest
        // entry, and returns the first message sent by roleId, or null. War God messages also have
        // copies in the world list, so they are normally found there first.
        var enumerator = worldMsgs.GetEnumerator();
        while (enumerator.MoveNext()) {
            if (enumerator.Current.RoleId == roleId) {
                return enumerator.Current;
            }
        }

        var enumerator1 = gangMsgs.GetEnumerator();
        while (enumerator1.MoveNext()) {
            if (enumerator1.Current.RoleId == roleId) {
                return enumerator1.Current;
            }
        }

        var enumerator2 = privateMsgs.GetEnumerator();
        while (enumerator2.MoveNext()) {
            if (enumerator2.Current.RoleId == roleId) {
                return enumerator2.Current;
            }
        }

        var enumerator3 = supportMsgs.GetEnumerator();
        while (enumerator3.MoveNext()) {
            if (enumerator3.Current.RoleId == roleId) {
                return enumerator3.Current;
            }
        }
        return null;
    }

    /// <summary>
    /// 转换聊天字符串
    /// </summary>
    public string FormatStr(ChatInfoData data) {
        // Only world, gang and private messages get a localized prefix plus their text; any other
        // channel yields an empty string.
        StringBuilder sb = new StringBuilder();
        switch (data.ChannelType) {
            case ChannelType.ChanenelWorld:
                sb.Append(LS.StrFormat("file_cs_ChatVO_0", data.RoleName));
                sb.Append(data.Msg);
                break;
            case ChannelType.ChannelGang:
                sb.Append(LS.StrFormat("file_cs_ChatVO_1", data.RoleName));
                sb.Append(data.Msg);
                break;
            case ChannelType.ChannelPrivate:
                // In private chat, the player's own messages use file_cs_ChatVO_2 with the
                // recipient's name; others use file_cs_ChatVO_3 with the sender's name.
                sb.Append(LS.StrFormat(data.isMy ? "file_cs_ChatVO_2" : "file_cs_ChatVO_3", data.isMy ? data.ToRoleName : data.RoleName));
                sb.Append(data.Msg);
                break;
        }
        return sb.ToString();
    }

    /// <summary>
    /// Empties the histories and both broadcast lists. battleQuickMsg, lastMsg and the static key
    /// counter keep their values. Initialize must have run, because every cleared list is
    /// dereferenced.
    /// </summary>
    public override void Dispose(bool gc = false) {
        worldMsgs.Clear();
        gangMsgs.Clear();
        privateMsgs.Clear();
        systemMsgs.Clear();
        personalMsgs.Clear();
        supportMsgs.Clear();
        CacheLastMsgs.Clear();

        BroadcastImportanceList.Clear();
        BroadcastCommonList.Clear();
    }
}

//#####################################################
//聊天面板信息
public class ChatInfoData {
    /// <summary>
    /// Plain holder for one chat line, filled by ChatVO's Set methods or by Clone.
    /// </summary>
    public ChatInfoData() {
    }

    /// <summary>
    /// 形象
    /// </summary>
    public Int32 Icon {
        get;
        set;
    }

    public byte Country {
        get;
        set;
    }

    public ChannelType ChannelType {
        get;
        set;
    }

    public long RoleId{
        get;
        set;
    }

    public string RoleName {
        get;
        set;
    }

    public long ToRoleId {
        get;
        set;
    }

    public string ToRoleName {
        get;
        set;
    }

    public string Msg {
        get;
        set;
    }

    /// <summary>
    /// Ordering stamp from ChatVO's static counter; a War God message and its world copy carry the
    /// same value.
    /// </summary>
    public int Key {
        get;
        set;
    }

    /// <summary>
    /// True when the sender is the local player; FormatStr uses it to choose the private-chat
    /// wording and name.
    /// </summary>
    public bool isMy {
        get;
        set;
    }

    ///新增快捷聊天字段(快捷聊天)
    public bool isQuickMsg = false;         //是否是快捷聊天
    public bool isInBattle = false;        // 是否有战斗快捷聊天
    public QuickMsgType quickType = QuickMsgType.emotion;//默认快捷聊天类型为表情
    public long virtualId = 0;              //快捷聊天唯一Id
    public int modelid = 0;                 //快捷聊天fast_chat表modelId
    /// <summary>
    /// isGoTo and targetId are set only by SetCityWarGangMsgs, and only when a CITY_ID_GO parameter
    /// is present.
    /// </summary>
    public bool isGoTo = false;//能否点击
    public int targetId = 0;  //点击后跳转的战场
    /// <summary>
    /// Parameter values used to fill templates. Clone passes on this same array reference instead
    /// of copying it.
    /// </summary>
    public mapTextParams[] textParamsMap;

    /// <summary>
    /// Shallow copy of the fields assigned below. isGoTo and targetId are not copied, so the copy
    /// has false and 0, and textParamsMap points to the original array.
    /// </summary>
    public static ChatInfoData Clone(ChatInfoData target) {
        ChatInfoData chatData = new ChatInfoData();
        chatData.Icon = target.Icon;
        chatData.Country = target.Country;
        chatData.ChannelType = target.ChannelType;
        chatData.RoleId = target.RoleId;
        chatData.RoleName = target.RoleName;
        chatData.ToRoleId = target.ToRoleId;
        chatData.ToRoleName = target.ToRoleName;
        chatData.Msg = target.Msg;
        chatData.Key = target.Key;
        chatData.isMy = target.isMy;
        chatData.isQuickMsg = target.isQuickMsg;
        chatData.isInBattle = target.isInBattle;
        chatData.quickType = target.quickType;
        chatData.virtualId = target.virtualId;
        chatData.modelid = target.modelid;
        chatData.textParamsMap = target.textParamsMap;
        return chatData;
    }
}

//#####################################################
//系统广播信息
public class ChatSystemData
{
    /// <summary>
    /// Holder for one system broadcast. ChatVO fills Id, Msg, Key, Scope, Type and Priority from
    /// the broadcast table; CardQuality, RoleId and RoleName are not set there.
    /// </summary>
    public ChatSystemData() {
    }

    /// <summary>
    /// 模板Id
    /// </summary>
    public Int32 Id {
        get;
        set;
    }

    /// <summary>
    /// 查看信息
    /// </summary>
    public string Msg {
        get;
        set;
    }

    /// <summary>
    /// 卡牌品质
    /// </summary>
    public Int32 CardQuality {
        get;
        set;
    }

    public Int32 RoleId {
        get;
        set;
    }

    public string RoleName {
        get;
        set;
    }

    public Int32 Key {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID作用域
    /// </summary>
    public Int32 Scope {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID记录
    /// </summary>
    public Int32 Type {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID优先级
    /// </summary>
    public Int32 Priority {
        get;
        set;
    }

}

//#####################################################
//个人广播信息
public class ChatPersonalData {
    /// <summary>
    /// Holder for one reward notice; ChatVO sets only Msg and TimeStamp, and every other field
    /// keeps its default.
    /// </summary>
    public ChatPersonalData() {
    }

    /// <summary>
    /// 模板Id
    /// </summary>
    public Int32 Id {
        get;
        set;
    }

    /// <summary>
    /// 查看信息
    /// </summary>
    public string Msg {
        get;
        set;
    }

    /// <summary>
    /// 卡牌品质
    /// </summary>
    public int CardQuality {
        get;
        set;
    }

    /// <summary>
    /// Server time taken from TimeManager.Instance.ServerTimeNow when the notice is created.
    /// </summary>
    public long TimeStamp{
        get;
        set;
    }

    public Int32 RoleId {
        get;
        set;
    }

    public string RoleName {
        get;
        set;
    }

    public Int32 Key {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID作用域
    /// </summary>
    public Int32 Scope {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID记录
    /// </summary>
    public Int32 Type {
        get;
        set;
    }

    /// <summary>
    /// 消息优先级ID优先级
    /// </summary>
    public Int32 Priority {
        get;
        set;
    }
}

/// <summary>
/// Wraps one message for list display; chatType records which of the three fields holds it.
/// </summary>
public class chatLoopItemData : Syvenex_LoopItemData
{
    public ChatPersonalData personalData;
    public ChatSystemData systemData;
    public ChatInfoData chatInfoData;

    public ChatInfoType chatType;
    public chatLoopItemData(ChatInfoType type, object obj)
    {
        // Only the field matching type is filled. The as cast yields null if obj is a different
        // type, and a type without a case leaves all three fields null.
        chatType = type;
        switch (chatType) {
            case ChatInfoType.SYSTEM:
                systemData = obj as ChatSystemData;
                break;
            case ChatInfoType.OTHER:
                chatInfoData = obj as ChatInfoData;
                break;
            case ChatInfoType.PERSONAL:
                personalData = obj as ChatPersonalData;
                break;
        }
    }
}


/// <summary>
/// 广播消息
/// </summary>
public class BroadcastVo {
    public string msg;
    public int priority;
}
/// <summary>
/// Empty base type. chatLoopItemData derives from it, which lets GetMsgsByChannelType2 and the
/// other wrapper methods hold the wrappers through this type.
/// </summary>
public class Syvenex_LoopItemData {

}

/// <summary>
/// 消息来源编码
/// </summary>
public class SourceTypeEnum {
    public SourceTypeEnum() {
    }

    /// <summary>
    /// Maps a source code to a label. The code is split into a thousands part and a remainder:
    /// 2007003 gives Source 2007 and SourceSwitch 3, and returns 钻石抽卡. A pair with no entry returns
    /// string.Empty.
    /// </summary>
    public static string Str(int sourceId) {
        string result = string.Empty;
        // Integer division truncates toward zero, so codes 1 to 999 fall into case 0; for example,
        // 2 gives 补丁. A negative code gives a negative remainder, which matches no entry.
        int Source = sourceId / 1000;
        int SourceSwitch = sourceId % 1000;
        switch (Source) {
            case 2001:
                // The checks within a case are separate ifs, not else-if, but SourceSwitch can
                // equal only one tested value, so at most one assignment runs.
                if (SourceSwitch == 1) {
                    result = "体力购买";
                }
                if (SourceSwitch == 2) {
                    result = "修改角色名称";
                }
                break;
            case 2006:
                if (SourceSwitch == 1) {
                    result = "排位赛：掉落";
                }
                if (SourceSwitch == 2) {
                    result = "排位赛：购买";
                }
                if (SourceSwitch == 3) {
                    result = "排位赛：领取奖励";
                }
                if (SourceSwitch == 4) {
                    result = "商店：排位刷新";
                }
                if (SourceSwitch == 5) {
                    result = "木宝箱";
                }
                if (SourceSwitch == 6) {
                    result = "连胜宝箱";
                }
                if (SourceSwitch == 7) {
                    result = "金宝箱";
                }
                if (SourceSwitch == 8) {
                    result = "定时宝箱";
                }
                if (SourceSwitch == 9) {
                    result = "赛季奖励宝箱";
                }                
                break;
            case 2007:
                if (SourceSwitch == 1) {
                    result = "金币抽卡";
                }
                if (SourceSwitch == 2) {
                    result = "十次金币抽卡";
                }
                if (SourceSwitch == 3) {
                    result = "钻石抽卡";
                }
                if (SourceSwitch == 4) {
                    result = "十次钻石抽卡";
                }
                if (SourceSwitch == 5) {
                    result = "卡牌装备道具合成";
                }
                if (SourceSwitch == 6) {
                    result = "卡牌装备道具";
                }
                if (SourceSwitch == 7) {
                    result = "卡牌兑换";
                }
                if (SourceSwitch == 8) {
                    result = "卡牌升级";
                }
                if (SourceSwitch == 9) {
                    result = "卡牌进阶";
                }
                if (SourceSwitch == 10) {
                    result = "卡牌初始化";
                }
                if (SourceSwitch == 11) {
                    result = "兑换卡牌";
                }
                if (SourceSwitch == 12) {
                    result = "卡牌升星";
                }
                if (SourceSwitch == 13) {
                    result = "卡牌一键进阶";
                }
                if (SourceSwitch == 14) {
                    result = "卡牌一键装备";
                }
                if (SourceSwitch == 15) {
                    result = "卡牌装备数据修复";
                }
                if (SourceSwitch == 16) {
                    result = "酒馆兑换商品";
                }
                if (SourceSwitch == 17) {
                    result = "酒馆购买酒";
                }
                break;
            case 2008:
                if (SourceSwitch == 1) {
                    result = "主将合成";
                }
                if (SourceSwitch == 2) {
                    result = "将军技能升级";
                }
                if (SourceSwitch == 3) {
                    result = "将军升星";
                }
                if (SourceSwitch == 4) {
                    result = "将军装备强化";
                }
                if (SourceSwitch == 5) {
                    result = "穿将军装备";
                }
                if (SourceSwitch == 6) {
                    result = "脱将军装备";
                }
                if (SourceSwitch == 7) {
                    result = "将军装备进阶";
                }
                if (SourceSwitch == 8) {
                    result = "主将初始化";
                }
                if (SourceSwitch == 9) {
                    result = "任务选择主将";
                }
                if (SourceSwitch == 10) {
                    result = "主将升级";
                }
                if (SourceSwitch == 11) {
                    result = "主将奖励经验升级";
                }
                break;
            case 2009:
                if (SourceSwitch == 1) {
                    result = "好友赠送体力";
                }
                break;
            case 2010:
                if (SourceSwitch == 1) {
                    result = "世界聊天";
                }
                break;
            case 2013:
                if (SourceSwitch == 1) {
                    result = "任务完成奖励";
                }
                if (SourceSwitch == 2) {
                    result = "日常任务体力粮饷领取";
                }
                break;
            case 2017:
                if (SourceSwitch == 1) {
                    result = "排行榜：领取奖励";
                }
                break;
            case 2018:
                if (SourceSwitch == 1) {
                    result = "充值";
                }
                if (SourceSwitch == 2) {
                    result = "首冲奖励领取";
                }
                if (SourceSwitch == 3) {
                    result = "月卡领取奖励";
                }
                if (SourceSwitch == 4) {
                    result = "首次充值";
                }
                break;
            case 2019:
                if (SourceSwitch == 1) {
                    result = "战役通关";
                }
                if (SourceSwitch == 2) {
                    result = "战役体力消耗";
                }
                if (SourceSwitch == 3) {
                    result = "战役扫荡";
                }
                if (SourceSwitch == 4) {
                    result = "战役升级增加体力";
                }
                if (SourceSwitch == 5) {
                    result = "战役初始化体力";
                }
                if (SourceSwitch == 6) {
                    result = "战役上线恢复体力";
                }
                if (SourceSwitch == 7) {
                    result = "战役定时恢复体力";
                }
                if (SourceSwitch == 8) {
                    result = "战役领取宝箱";
                }
                break;
            case 2023:
                if (SourceSwitch == 1) {
                    result = "道具宝箱开启";
                }
                if (SourceSwitch == 2) {
                    result = "道具使用";
                }
                if (SourceSwitch == 3) {
                    result = "道具出售";
                }
                if (SourceSwitch == 4) {
                    result = "道具初始化";
                }
                break;
            case 2024:
                if (SourceSwitch == 1) {
                    result = "VIP奖励领取";
                }
                break;
            case 2027:
                if (SourceSwitch == 1) {
                    result = "累计登陆奖励领取";
                }
                break;
            case 2028:
                if (SourceSwitch == 1) {
                    result = "连续登陆奖励领取";
                }
                break;
            case 2029:
                if (SourceSwitch == 1) {
                    result = "邮件领取";
                }
                break;
            case 2034:
                if (SourceSwitch == 1) {
                    result = "点石成金";
                }
                break;
            case 2035:
                if (SourceSwitch == 1) {
                    result = "公会：创建公会";
                }
                if (SourceSwitch == 2) {
                    result = "公会：商店购买";
                }
                if (SourceSwitch == 3) {
                    result = "公会：任务提交";
                }
                if (SourceSwitch == 4) {
                    result = "公会：任务刷新";
                }
                if (SourceSwitch == 5) {
                    result = "公会：任务快速完成";
                }
                if (SourceSwitch == 6) {
                    result = "公会：膜拜高手";
                }
                if (SourceSwitch == 7) {
                    result = "公会：召回佣兵";
                }
                if (SourceSwitch == 8) {
                    result = "公会：租借佣兵";
                }
                if (SourceSwitch == 9) {
                    result = "公会：购买盛宴";
                }
                if (SourceSwitch == 10) {
                    result = "公会：领取盛宴";
                }
                break;
            case 3036:
                if (SourceSwitch == 1) {
                    result = "探索城市群";
                }
                if (SourceSwitch == 2) {
                    result = "挑战城市关卡";
                }
                if (SourceSwitch == 3) {
                    result = "扫荡城市关卡";
                }
                if (SourceSwitch == 4) {
                    result = "城市探索集市";
                }
                if (SourceSwitch == 5) {
                    result = "城市攻打城市";
                }
                if (SourceSwitch == 6) {
                    result = "城市点赞";
                }
                if (SourceSwitch == 7) {
                    result = "城市占领";
                }
                if (SourceSwitch == 8) {
                    result = "城市城市宝箱领取";
                }
                if (SourceSwitch == 9) {
                    result = "增加钻石到城市";
                }
                if (SourceSwitch == 10) {
                    result = "城市税收奖励";
                }
                if (SourceSwitch == 11) {
                    result = "城市购买探索次数";
                }
                if (SourceSwitch == 12) {
                    result = "城市战斗购买消耗";
                }
                break;
            case 2046:
                if (SourceSwitch == 1) {
                    result = "商店系统商店购买";
                }
                if (SourceSwitch == 2) {
                    result = "行脚商人购买";
                }
                if (SourceSwitch == 3) {
                    result = "家园卡魂购买";
                }
                if (SourceSwitch == 4) {
                    result = "家园军械购买";
                }
                if (SourceSwitch == 5) {
                    result = "VIP商店购买";
                }
                // Remainder 6 has no entry in 2046, so the code 2046006 returns string.Empty.
                if (SourceSwitch == 7) {
                    result = "商店系统刷新";
                }
                if (SourceSwitch == 8) {
                    result = "行脚商人刷新";
                }
                if (SourceSwitch == 9) {
                    result = "家园卡魂刷新";
                }
                if (SourceSwitch == 10) {
                    result = "家园军械刷新";
                }
                if (SourceSwitch == 11) {
                    result = "VIP商店刷新";
                }
                break;
            case 2047:
                if (SourceSwitch == 1) {
                    result = "庄园种植种子";
                }
                if (SourceSwitch == 2) {
                    result = "庄园收获种子";
                }
                if (SourceSwitch == 3) {
                    result = "庄园开垦土地";
                }
                if (SourceSwitch == 4) {
                    result = "庄园快速完成";
                }
                break;
            case 2050:
                if (SourceSwitch == 1) {
                    result = "活动购买";
                }
                if (SourceSwitch == 2) {
                    result = "活动任务";
                }
                if (SourceSwitch == 3) {
                    result = "充值返利";
                }
                if (SourceSwitch == 4) {
                    result = "抽奖活动";
                }
                if (SourceSwitch == 5) {
                    result = "探索令购买";
                }
                if (SourceSwitch == 6) {
                    result = "限制兑换";
                }
                if (SourceSwitch == 7) {
                    result = "VIP周礼包";
                }
                if (SourceSwitch == 8) {
                    result = "成长基金";
                }
                if (SourceSwitch == 9) {
                    result = "每日在线";
                }
                if (SourceSwitch == 10) {
                    result = "财神";
                }
                if (SourceSwitch == 11) {
                    result = "内测返利";
                }
                if (SourceSwitch == 12) {
                    result = "消费返利";
                }
                if (SourceSwitch == 13) {
                    result = "豪华签到";
                }
                break;
            case 2051:
                if (SourceSwitch == 1) {
                    result = "航道挑战关卡";
                }
                if (SourceSwitch == 2) {
                    result = "航道扫荡关卡";
                }
                if (SourceSwitch == 3) {
                    result = "航道商店购买";
                }
                break;
            case 2053:
                if (SourceSwitch == 1) {
                    result = "低级大转盘转盘";
                }
                break;
            case 2054:
                if (SourceSwitch == 1) {
                    result = "高级大转盘转盘";
                }
                break;
            case 2055:
                if (SourceSwitch == 1) {
                    result = "香蕉园兑换";
                }
                if (SourceSwitch == 2) {
                    result = "香蕉园获取单个";
                }
                if (SourceSwitch == 3) {
                    result = "香蕉园获取剩余";
                }
                break;
            case 2056:
                if (SourceSwitch == 1) {
                    result = "农田兑换";
                }
                if (SourceSwitch == 2) {
                    result = "农田获取单个";
                }
                if (SourceSwitch == 3) {
                    result = "农田获取多个";
                }
                break;
            case 2057:
                if (SourceSwitch == 1) {
                    result = "盗宝兑换";
                }
                if (SourceSwitch == 2) {
                    result = "盗宝获取单个";
                }
                if (SourceSwitch == 3) {
                    result = "盗宝获取多个";
                }
                break;
            case 2058:
                if (SourceSwitch == 1) {
                    result = "挖钻石玩法-完成战斗";
                }
                break;
            case 2059:
                if (SourceSwitch == 1) {
                    result = "金字塔战斗";
                }
                if (SourceSwitch == 2) {
                    result = "金字塔领取宝箱";
                }
                break;
            case 2060:
                if (SourceSwitch == 1) {
                    result = "斗兽场战斗";
                }
                break;
            case 2061:
                if (SourceSwitch == 1) {
                    result = "护送玩法战斗";
                }
                break;
            case 2062:
                if (SourceSwitch == 1) {
                    result = "公会战报名";
                }
                if (SourceSwitch == 2) {
                    result = "公会战玩家奖励";
                }
                if (SourceSwitch == 3) {
                    result = "公会战公会奖励";
                }
                break;
            case 2063:
                if (SourceSwitch == 1) {
                    // 2063 reuses labels that 2046 also produces, such as VIP商店购买 and VIP商店刷新, so
                    // the label alone cannot tell the two codes apart.
                    result = "VIP商店购买";
                }
                if (SourceSwitch == 2) {
                    result = "VIP商店常驻";
                }
                if (SourceSwitch == 3) {
                    result = "VIP商店刷新";
                }
                break;
            case 2064:
                if (SourceSwitch == 1) {
                    result = "阵法装备";
                }
                if (SourceSwitch == 2) {
                    result = "阵法分解装备";
                }
                if (SourceSwitch == 3) {
                    result = "阵法卸载装备";
                }
                if (SourceSwitch == 4) {
                    result = "阵法合成装备";
                }
                break;
            //副本
            case 2068:
                if (SourceSwitch == 1) {
                    result = "购买令牌";
                }
                if (SourceSwitch == 2) {
                    result = "领取支援宝箱";
                }
                if (SourceSwitch == 3) {
                    result = "购买副本次数";
                }
                if (SourceSwitch == 4) {
                    result = "领取副本宝箱";
                }
                if (SourceSwitch == 5) {
                    result = "副本战斗";
                }
                break;
            //新手周
            case 2075:
                if (SourceSwitch == 1) {
                    result = "新手周天标签奖励领取";
                }
                if (SourceSwitch == 2) {
                    result = "新手周打折抢购";
                }
                if (SourceSwitch == 3) {
                    result = "新手周天任务";
                }
                if (SourceSwitch == 4) {
                    result = "新手周周任务";
                }
                break;
            //比武大会
            case 2076:
                if (SourceSwitch == 1) {
                    result = "比武大会竞猜奖励领取";
                }
                if (SourceSwitch == 2) {
                    result = "比武大会冠军奖励领取";
                }
                if (SourceSwitch == 3) {
                    result = "比武大会竞猜";
                }
                if (SourceSwitch == 4) {
                    result = "比武大会战斗";
                }
                break;
            //公平竞技
            case 2077:
                if (SourceSwitch == 1) {
                    result = "公平竞技战斗";
                }
                if (SourceSwitch == 2) {
                    result = "公平竞技商店";
                }
                break;
            //系统 (0)
            case 0:
                // Code 0 itself has remainder 0 and gets no label; only codes 1, 2 and 3 are named
                // in this case.
                if (SourceSwitch == 1) {
                    result = "GM命令";
                }
                if (SourceSwitch == 2) {
                    result = "补丁";
                }
                if (SourceSwitch == 3) {
                    result = "快速发放资源";
                }
                break;
        }
        // string.Empty means the code has no label, and it is also what any unlisted thousands
        // part returns.
        return result;
    }
}
