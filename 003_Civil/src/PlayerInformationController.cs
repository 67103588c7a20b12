/*
 * Handles the buttons and events of the player information panel, writing results back into that
 * panel's widgets. The constructor subscribes UPDATE_ICON and EDITOR_NAME, and onDispose must be
 * called to remove the same handlers. Name edits are checked locally before they are sent, and CD
 * keys are sent only when not empty. The sound and music switches write to GlobalData.SettingVo,
 * and closing sends the combined settings with CG_SETTING_OPTION.
 */
using UnityEngine;
using Civil.Data.Scene;

public class PlayerInformationController
{

    /// <summary>
    /// Read once, when the controller is created; each toggle flips this copy and writes it back to
    /// the setting.
    /// </summary>
    bool isOpenMusic = GlobalData.SettingVo.IsOpenMusic;
    bool isOpenSound = GlobalData.SettingVo.IsOpenSound;

    private PlayerInformationPanel playerInformationPanel;

    public PlayerInformationController(PlayerInformationPanel mModule)
    {
        this.playerInformationPanel = mModule;
        // Subscribing here pairs with the removals in onDispose; without that call the handlers
        // stay registered after the panel is gone.
        AddEventListener();
    }

    private void AddEventListener()
    {
        Messenger.AddListener(PlayerInformationEvent.UPDATE_ICON.ToString(), UpdateIcon);
        Messenger.AddListener(PlayerInformationEvent.EDITOR_NAME.ToString(), EditorNameCallback);
    }

    public void onDispose()
    {
        Messenger.RemoveListener(PlayerInformationEvent.UPDATE_ICON.ToString(), UpdateIcon);
        Messenger.RemoveListener(PlayerInformationEvent.EDITOR_NAME.ToString(), EditorNameCallback);
    }

    /// <summary>
    /// 编辑姓名回调
    /// </summary>
    private void EditorNameCallback()
    {
        // Shows the typed name in the label, then broadcasts NAME_UPDATED so other listeners can
        // refresh.
        playerInformationPanel.nameLabel.text = playerInformationPanel.editorNameInput.value;
        
        Messenger.Broadcast(PlayerInformationEvent.NAME_UPDATED.ToString());
    }

    /// <summary>
    /// vip
    /// </summary>
    public void OnClickVip()
    {
        WindowStack.Instance.OpenWindow(WindowResId.VipPanel);
    }

    /// <summary>
    /// 刷新头像
    /// </summary>
    private void UpdateIcon()
    {
        // The icon id is read from the global player data, which is cast to ScenePlayerVO.
        playerInformationPanel.spriteIcon.spriteName = Util.Instance.GetPlayerIcon(((ScenePlayerVO)GlobalData.PlayerVo).playerIconId);
    }

    /// <summary>
    /// 编辑姓名
    /// </summary>
    public void OnClickEditorNameCommitBtn()
    {
        EditorName();
    }

    /// <summary>
    /// 取消cdkey
    /// </summary>
    public void OnClickCancelBtn()
    {
        // Clears the input so the next time the box opens it does not show the old key.
        playerInformationPanel.cdKeyInput.value = string.Empty;	
        playerInformationPanel.cdkey.gameObject.SetActive(false);
    }

    /// <summary>
    /// 提交cdkey
    /// </summary>
    public void OnClickCommitBtn()
    {
        // An empty key does nothing and leaves the CD key box open.
        if(!string.IsNullOrEmpty( playerInformationPanel.cdKeyInput.value))
        {
            SettingModel.Instance.CG_CDKEY(playerInformationPanel.cdKeyInput.value);
            playerInformationPanel.cdkey.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 打开CDKEY
    /// </summary>
    public void OnClickCdkeyBtn()
    {
        playerInformationPanel.cdKeyInput.value = string.Empty;	
        playerInformationPanel.cdkey.gameObject.SetActive(true);
    }

    /// <summary>
    /// 切换账号
    /// </summary>
    public void OnClickReturnLogin()
    {
        // Resets the request flag before the Login scene loads, then broadcasts the network state
        // event.
        PlayerModel.Instance.isRequest = false;
        Application.LoadLevel("Login");
        Messenger.Broadcast(GameEvent.GAME_UPDATE_NETWORK_STATE.ToString());
    }

    /// <summary>
    /// 开/关 音效
    /// </summary>
    public void OnClickSound()
    {
        isOpenSound = !isOpenSound;
        GlobalData.SettingVo.IsOpenSound = isOpenSound;
        // Both toggles call ControlMusicSound(false) after writing the new value.
        GlobalData.SettingVo.ControlMusicSound(false);
    }

    /// <summary>
    /// 开/关 音乐
    /// </summary>
    public void OnClickMusic()
    {
        isOpenMusic = !isOpenMusic;
        GlobalData.SettingVo.IsOpenMusic = isOpenMusic;
        GlobalData.SettingVo.ControlMusicSound(false);
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void OnClickCloseBtn()
    {
        // Closing only sends the combined settings from here, so the switch changes are sent
        // together at that point.
        SettingModel.Instance.CG_SETTING_OPTION(GlobalData.SettingVo.CombineSetting());
    }

    /// <summary>
    /// 编辑名字
    /// </summary>
    private void EditorName()
    {
        if (!string.IsNullOrEmpty(playerInformationPanel.editorNameInput.value))
        {
            string inputValue = playerInformationPanel.editorNameInput.value;
            int charCount = Util.Instance.GetStringLength(inputValue);
            // The sensitive word check runs before the length check; a failure in either clears
            // the input and sends nothing.
            if (ChatFiltler.HasSensitiveWord(inputValue))
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_PlayerInformationController_0"));
                playerInformationPanel.editorNameInput.value = string.Empty;
            }
            else if (charCount > GameCommonValue.NameCharMaxNum)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_PlayerInformationController_1"));
                playerInformationPanel.editorNameInput.value = string.Empty;
            }
            else
            {
                PlayerModel.Instance.CG_PLAYER_UPDATE_NAME(playerInformationPanel.editorNameInput.value);
                // The edit box is hidden once the request is sent; the label changes later, in
                // EditorNameCallback.
                playerInformationPanel.editorNamePanel.gameObject.SetActive(false);
            }
        }
        else
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_PlayerInformationController_2"));
        }
    }
}
