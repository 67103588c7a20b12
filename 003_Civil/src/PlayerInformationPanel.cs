using UnityEngine;

/// <summary>
/// The player's profile (the first commit holds only its controller): name and head icon, rename,
/// CDKEY, sound and music, VIP, back to the login. The buttons go to PlayerInformationController; closing saves
/// the settings.
/// </summary>
public class PlayerInformationPanel : JallavanDialogBase
{
	public UILabel nameLabel;
	public UISprite spriteIcon;
	public UIInput editorNameInput;
	public UIInput cdKeyInput;
	public GameObject cdkey;
	public GameObject editorNamePanel;
	private PlayerInformationController controller;

	protected override void Initialize()
	{
		base.Initialize();
		nameLabel = Find("Label_Name") as UILabel;
		spriteIcon = Find("Sprite_Icon") as UISprite;
		editorNameInput = Find("Input_Name") as UIInput;
		cdKeyInput = Find("Input_Cdkey") as UIInput;
		cdkey = Find("Cdkey") as GameObject;
		editorNamePanel = Find("EditorName") as GameObject;
		controller = new PlayerInformationController(this);
		nameLabel.text = GlobalData.PlayerVo.playerName;
		OnClick("Button_Vip", go => controller.OnClickVip());
		OnClick("Button_EditorName", go => editorNamePanel.SetActive(true));
		OnClick("Button_NameCommit", go => controller.OnClickEditorNameCommitBtn());
		OnClick("Button_Cdkey", go => controller.OnClickCdkeyBtn());
		OnClick("Button_CdkeyCommit", go => controller.OnClickCommitBtn());
		OnClick("Button_CdkeyCancel", go => controller.OnClickCancelBtn());
		OnClick("Button_Sound", go => controller.OnClickSound());
		OnClick("Button_Music", go => controller.OnClickMusic());
		OnClick("Button_Close", go => { controller.OnClickCloseBtn(); Close(); });
		// Back to the login: the controller leaves the game's scene, the SDK switches the account (it answers with a logout).
		OnClick("Button_ReturnLogin", go => { controller.OnClickReturnLogin(); Close(); Messenger.Broadcast(SDKEvent.SDK_SWITCH_ACCOUNT.ToString()); });
	}

	private void OnClick(string name, UIEventListener.VoidDelegate action)
	{
		UIEventListener.Get(((Component)Find(name)).gameObject).onClick = action;
	}

	protected override void Dispose()
	{
		controller.onDispose();
		base.Dispose();
	}
}
