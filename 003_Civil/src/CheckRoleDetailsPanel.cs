using UnityEngine;

/// <summary>
/// Another player's details (its file is not in the first commit): SetRoleDetailsData asks the server for that
/// player; the reply fills the details (CheckRoleDetailsVo) and shows the player's name and level.
/// </summary>
public class CheckRoleDetailsPanel : JallavanDialogBase
{
	public CheckRoleDetailsVo RoleDetails;

	protected override void Initialize()
	{
		base.Initialize();
		RoleDetails = new CheckRoleDetailsVo();
		RoleDetails.Initialize();
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		Messenger.AddListenerProtocol(C2001_GC_GET_PLAYER_INFO.CmdKey.ToString(), GC_GET_PLAYER_INFO);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListenerProtocol(C2001_GC_GET_PLAYER_INFO.CmdKey.ToString(), GC_GET_PLAYER_INFO);
		base.Dispose();
	}

	public void SetRoleDetailsData(object playerId, int type)
	{
		PlayerModel.Instance.CG_GET_PLAYER_INFO((long)playerId);
	}

	private void GC_GET_PLAYER_INFO(object obj)
	{
		C2001_GC_GET_PLAYER_INFO data = (C2001_GC_GET_PLAYER_INFO)obj;
		if (ErrorInfo.Refused(data.status)) return;
		RoleDetails.SetRoleInfo(data);
		(Find("Label_Name") as UILabel).text = RoleDetails.PlayerName;
		(Find("Label_Level") as UILabel).text = RoleDetails.PlayerLevel.ToString();
	}
}
