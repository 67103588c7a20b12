/*
 * Draws one row of a chat list in one of three layouts: a left or right bubble with a head icon
 * for room messages, or a shared notice layout for personal and system messages. SetData keeps
 * exactly one of its three data fields and sets the other two to null, then calls SetType, which
 * checks those fields to choose and show a child layout and to bind labels, sprites and click
 * handlers. SetData then fills the labels and sizes the row. The row height and the layout's
 * vertical offset both grow with the line count measured on an optional shared label. Clicking a
 * bubble or head on another player's message opens a city panel, sends a quick-chat reply, or
 * opens the player action panel.
 */
using System;
using Assets.Scripts.gameobject.UI.chat.Data;
using Assets.Scripts.utils;
using UnityEngine;

public class ChatItem : ScriptBehaviour
{
    /// <summary>
    /// SetType only checks for Mine, so every other value, including the quick ones, selects the
    /// left layout.
    /// </summary>
    public enum ItemType
    {
        Others,
        Mine,
        QuickOthers,
        QuickMine
    }

    /// <summary>
    /// These point at children of whichever layout is active, and SetType rebinds them on every
    /// call, so after SetData they belong to the current data type.
    /// </summary>
    private UISprite headIcon;
    private UILabel nameLabel;
    private UILabel msgLabel;
    private UISprite bgSprite;

    //播报item
    private UISprite systemBgSprite;

    private GameObject headLeftItem;
    private GameObject headRightItem;
    private GameObject systemItem;
    /// <summary>
    /// Root of the active layout, chosen in SetType; SetData moves it vertically after the height
    /// is computed.
    /// </summary>
    private GameObject setPosGo;
    /// <summary>
    /// After SetData only one of these three is non-null, and SetType tests them in this order to
    /// choose the layout.
    /// </summary>
    private ChatInfoData chatInfoData;
    private ChatPersonalData personalData;
    private ChatSystemData systemData;
    private UIWidget chatWidget;
    //固定宽度
    UILabel heightLabel;

    /// <summary>
    /// SetType uses the first name for quick-message bubbles and the second for all other bubbles.
    /// </summary>
    private string redSpriteName = "BG-liaotian-qipao-2";
    private string whiteSpriteName = "BG-liaotian-qipao-2";

    protected override void Awake()
    {
        base.Awake();
    }

    private void OnDrag(Vector2 delta)
    {
    }

    /// <summary>
    /// Does nothing without room data or on the player's own message. isGoTo is checked before
    /// isQuickMsg, so a message with both flags only opens the city panel, and only when targetId
    /// is positive.
    /// </summary>
    private void OnQuickBtnClick(GameObject obj)
    {
        if (null == chatInfoData)
        {
            return;
        }
        if (chatInfoData.isMy)
        {
            return;
        }
        if (chatInfoData.isGoTo)
        {
            if (chatInfoData.targetId > 0)
            {
                CitySystemItemVo citySystemItemVo = GlobalData.CitySystemVo.CityDictionary[chatInfoData.targetId];
                CityInnerPanel cityInnerPanel = WindowStack.Instance.OpenWindow(WindowResId.CityInnerPanel, null, false) as CityInnerPanel;
                cityInnerPanel.SetCityInnerData(citySystemItemVo);
            }
        }
        else if (chatInfoData.isQuickMsg)
        {
            // The template's modelid is saved to lastRequestId before the reply is sent with the
            // message's virtualId.
            GlobalData.Chatvo.lastRequestId = chatInfoData.modelid;
            ChatModel.Instance.CG_RESPONSE_FAST_CHAT(chatInfoData.virtualId);
        }
    }

    /// <summary>
    /// Only reacts to other players' messages, and passes false as the third argument, which the
    /// select panel stores as isInChat.
    /// </summary>
    private void OnFaceClick(GameObject go)
    {
        if (!chatInfoData.isMy)
        {
            ChatSelectPanel chatSelectPanel = WindowStack.Instance.OpenWindow(WindowResId.ChatSelectPanel, null, false) as ChatSelectPanel;
            chatSelectPanel.UpdataView(chatInfoData.RoleId, chatInfoData.RoleName, false);
        }
    }


    /// <summary>
    /// All three layouts are hidden first so that only the chosen one ends up visible. If all three
    /// data fields are null, nothing is shown, and the labels and setPosGo keep their earlier
    /// values.
    /// </summary>
    private void SetType(ItemType itemType, bool isQuick)
    {
        //初始化
        headLeftItem = transform.FindChild("touxiang_zaizuo").gameObject;
        headRightItem = transform.FindChild("touxiang_zaiyou").gameObject;
        systemItem = transform.FindChild("systemItem").gameObject;

        systemItem.SetActive(false);
        headLeftItem.SetActive(false);
        headRightItem.SetActive(false);
        chatWidget = transform.GetComponent<UIWidget>();
        if (null != chatInfoData)
        {
            if (itemType == ItemType.Mine)
            {
                headIcon = Find("headRight") as UISprite;
                nameLabel = Find("nameRight") as UILabel;
                msgLabel = Find("contentRight") as UILabel;
                bgSprite = headRightItem.transform.FindChild("ditu").GetComponent<UISprite>();
                headRightItem.SetActive(true);
                setPosGo = headRightItem;
            }
            else
            {
                headIcon = Find("headLeft") as UISprite;
                nameLabel = Find("nameLeft") as UILabel;
                msgLabel = Find("contentLeft") as UILabel;
                bgSprite = headLeftItem.transform.FindChild("ditu1").GetComponent<UISprite>();
                headLeftItem.SetActive(true);
                setPosGo = headLeftItem;
            }
            // Handlers are assigned with = rather than +=, so reusing the row replaces the earlier
            // callback instead of adding another one.
            bgSprite.transform.GetComponent<UIEventListener>().onClick = OnQuickBtnClick;
            headIcon.GetComponent<UIEventListener>().onClick = OnFaceClick;
            bgSprite.gameObject.GetIfNotAdd<UIDragScrollView>();//如果气泡不能拖动聊天框
            if (isQuick)
            {
                bgSprite.spriteName = redSpriteName;
            }
            else
            {
                bgSprite.spriteName = whiteSpriteName;
            }
        }
        else if (null != personalData)
        {
            // The personal and system branches are identical: both reuse systemItem's name and
            // content labels and tint its background grey.
            nameLabel = systemItem.transform.FindChild("name").GetComponent<UILabel>();
            systemBgSprite = systemItem.transform.FindChild("ditu3").GetComponent<UISprite>();
            systemBgSprite.color = new Color(0.654902f, 0.6627451f, 0.6901961f);
            msgLabel = Find("systemContent") as UILabel;
            systemItem.SetActive(true);
            setPosGo = systemItem;
        }
        else if (null != systemData)
        {
            nameLabel = systemItem.transform.FindChild("name").GetComponent<UILabel>();
            systemBgSprite = systemItem.transform.FindChild("ditu3").GetComponent<UISprite>();
            systemBgSprite.color = new Color(0.654902f, 0.6627451f, 0.6901961f);
            msgLabel = Find("systemContent") as UILabel;
            systemItem.SetActive(true);
            setPosGo = systemItem;
        }
    }

    public void SetData(chatLoopItemData data, UILabel label = null)
    {
        heightLabel = label;
        // minLabel stays 0 when no height label is passed, so the row gets height 94 + 26 * (0 -
        // 1) = 68 and offset 25 + 10 * (0 - 1) = 15.
        int minLabel = 0;
        if (ChatInfoType.RoomChat == data.chatType)
        {
            chatInfoData = data.chatInfoData;
            personalData = null;
            systemData = null;
            if (chatInfoData.isMy)
            {
                SetType(ItemType.Mine, chatInfoData.isQuickMsg);
            }
            else
            {
                SetType(ItemType.Others, chatInfoData.isQuickMsg);

            }
            msgLabel.color = GameColorUtils.WhiteColor;
            headIcon.spriteName = Util.Instance.GetPlayerIcon(chatInfoData.Icon);
            string s = chatInfoData.Msg;
            // For another player's quick message, the template's btnContent is appended after the
            // message text before it is shown.
            if (!chatInfoData.isMy && chatInfoData.isQuickMsg)
            {
                Fast_chatData fast_chatData = ChatVO.GetFastData(chatInfoData.modelid);
                s = s + fast_chatData.btnContent;
            }
            if (chatInfoData.isQuickMsg)
            {
                msgLabel.color = GameColorUtils.WhiteColor;
            }
            msgLabel.text = s;
            if (heightLabel != null)
            {
                heightLabel.text = s;
                // The division is done in float, so CeilToInt rounds up a partial line. A 50-high
                // label gives 3 lines and a 66-high label gives 3.
                minLabel = Mathf.CeilToInt(heightLabel.height / 22f);
            }
            // The name label gets markup text from FormatHelper, not the plain role name.
            nameLabel.text = FormatHelper(chatInfoData);
        }
        else if (ChatInfoType.System == data.chatType)
        {
            chatInfoData = null;
            personalData = data.personalData;
            systemData = null;

            this.SetType(ItemType.Others, false);
            msgLabel.color = GameColorUtils.WhiteColor;

            if (heightLabel != null)
            {
                heightLabel.text = personalData.Msg;
                minLabel = Mathf.CeilToInt(heightLabel.height / 22f);
            }
            // The personal notice shows its send time, in local time, where the sender's name
            // would go.
            nameLabel.text = GetDateTime(personalData.TimeStamp).ToString("yyyy-MM-dd HH:mm:ss");
            msgLabel.text = personalData.Msg;
        }
        else
        {
            chatInfoData = null;
            personalData = null;
            systemData = data.systemData;

            this.SetType(ItemType.Others, false);
            msgLabel.color = GameColorUtils.WhiteColor;

            if (heightLabel != null)
            {
                heightLabel.text = systemData.Msg;
                minLabel = Mathf.CeilToInt(heightLabel.height / 22f);
            }
            nameLabel.text = "[" + LS.StrWithCharp("chat_system") + "]";
            msgLabel.text = systemData.Msg;
        }
        // With 3 lines, the height is 94 + 26 * 2 = 146 and the y offset is 25 + 10 * 2 = 45;
        // since itemPostionY starts at 0, adding it to itself changes nothing.
        float itemPostionY = 0;
        int h = 94;
        chatWidget.height = h + 26 * (minLabel-1);
        itemPostionY += 25 + itemPostionY + 10 * (minLabel - 1);
        setPosGo.transform.localPosition = new Vector3(0, itemPostionY, 0);
    }

    /// <summary>
    /// Builds NGUI markup in which the name is wrapped in a url tag that carries a role id. In the
    /// private channel, another player's message links to its sender. The player's own message uses
    /// localized fragments around ToRoleId and ToRoleName, so it shows the recipient instead.
    /// </summary>
    private string FormatHelper(ChatInfoData msg)
    {
        string str = null;
        if (GlobalData.Chatvo.CurrentChannelType == ChannelType.Privately)
        {
            if (!msg.isMy)
            {
                str = "[f8e79f][u][url=" + msg.RoleId + "]" + msg.RoleName + LS.Str("file_cs_ChatControler_0");
            }
            else
            {
                str = LS.Str("file_cs_ChatControler_1") + msg.ToRoleId + "]" + msg.ToRoleName + LS.Str("file_cs_ChatControler_2");
            }
        }
        else
        {
            str = "[url=" + msg.RoleId + "][f8e79f]" + msg.RoleName + "[-][-]";
        }
        return str;
    }

    /// <summary>
    /// Expects milliseconds since the Unix epoch, so 0 gives midnight on 1970-01-01 UTC, shown in
    /// local time.
    /// </summary>
    private DateTime GetDateTime(long timeStamp)
    {
        DateTime time = DateTime.MinValue;
        // The milliseconds are added to the UTC epoch and the sum is converted to local time.
        time = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(timeStamp).ToLocalTime();
        return time;
    }
}
