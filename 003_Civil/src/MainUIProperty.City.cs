using UnityEngine;

/// <summary>The home screen's walking tip: shown while the role walks to a city, with the target's name.</summary>
public partial class MainUIProperty
{
	public GameObject moveRoleObj { get { return Find("MoveRole") as GameObject; } }
	public UILabel lblTarget { get { return Find("MoveRole/Label_Target") as UILabel; } }
	public GameObject spMoveRoleAnim { get { return Find("MoveRole/RoleAnim") as GameObject; } }

	public void UpdateMoveRole()
	{
		spMoveRoleAnim.SetActive(true);
	}

	public void RemoveMoveRole()
	{
		spMoveRoleAnim.SetActive(false);
	}
}
