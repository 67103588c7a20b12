/*
 * A popup that offers actions on another player: private chat, view details and add friend.
 * Initialize fills in the localized captions, lets a mask click close the popup, and sends all
 * three buttons to one handler. UpdataView must be called after opening, because it sets the role
 * id, shown name and parent window the buttons use. Each button plays a sound and acts on roleId,
 * and then the panel closes.
 */
using UnityEngine;

public class ChatSelectPanel : JallavanDialogBase
{
    private UILabel labelName;
    private UIButton privateBtn;
    private UIButton lookBtn;
    private UIButton addBtn;
    private bool isInChat;
    /// <summary>
    /// Stays 0 until UpdataView sets it, so a button pressed before that acts on id 0.
    /// </summary>
    private long roleId = 0;
    private WindowBase parentWindowBase;

    protected override void Initialize()
    {
        base.Initialize();
        this.allowMaskClick = true;
        labelName = Find("nameLbl") as UILabel;
        privateBtn = Find("privateChatBtn") as UIButton;
        lookBtn = Find("lookBtn") as UIButton;
        addBtn = Find("addFriendBtn") as UIButton;

        (Find("privateChatLbl") as UILabel).text = LS.Str("friend_private_chat");
        (Find("lookLbl") as UILabel).text = LS.Str("friend_look_at");
        (Find("addFriendLbl") as UILabel).text = LS.Str("friend_add");


        UIEventListener.Get(privateBtn.gameObject).onClick = ClickHandler;
        UIEventListener.Get(lookBtn.gameObject).onClick = ClickHandler;
        UIEventListener.Get(addBtn.gameObject).onClick = ClickHandler;
    }

    /// <summary>
    /// Matches the clicked object against each button. Close runs after any click, even one from an
    /// object that matches no button.
    /// </summary>
    private void ClickHandler(GameObject go)
    {
        if (go == privateBtn.gameObject)
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            if (isInChat)
            {
                // The private channel is opened with the name shown in labelName, which UpdataView
                // sets.
                ChatPanel.SelectPrivateChannel(roleId, labelName.text);
            }
            else
            {
                ChatPanel.SelectPrivateChannel(roleId, labelName.text);
            }
        }
        else if (go == lookBtn.gameObject)
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            // The id is stored on FriendManager and then read back to fill the details panel. That
            // panel opens over parentWindowBase, which is null unless it was passed to UpdataView.
            GlobalData.FriendManager.LookPlayerId = roleId;
            CheckRoleDetailsPanel m_ExpeditionPanel = WindowStack.Instance.OpenWindow(WindowResId.CheckRoleDetailsPanel, parentWindowBase, false) as CheckRoleDetailsPanel;
            m_ExpeditionPanel.SetRoleDetailsData(GlobalData.FriendManager.LookPlayerId, 0);
        }
        else if (go == addBtn.gameObject)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            FriendController.Instance.CG_FRIEND_ADD(roleId);
        }
        this.Close();
    }
    /// <summary>
    /// type true聊天室打开
    /// false聊天详情打开
    /// </summary>
    public void UpdataView(long id, string name, bool type = true, WindowBase windowBase = null)
    {
        isInChat = type;
        roleId = id;
        labelName.text = name;
        parentWindowBase = windowBase;
    }
}
