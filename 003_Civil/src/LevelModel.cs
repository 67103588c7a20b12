/*
 * Applies level and experience replies to GlobalData.PlayerVo: the full level info initialises
 * experience, while an experience gain updates it, tells listeners whether it caused an upgrade,
 * and feeds the common popup.
 */
using Civil.Data.Scene;
using Proto;
using Telnefen.Core.Base;

public class LevelModel
{
	private LevelModel()
	{
	}

	public static readonly LevelModel Instance = new LevelModel();

	public void Init()
	{
		NetService.Add(20218003, GC_LEVEL_GET_EXP);
		NetService.Add(20218002, GC_LEVEL_INFO);
	}

	private void GC_LEVEL_GET_EXP(object val)
	{
		GlobalData.PlayerVo.UpdateExp(val as C2021_GC_LEVEL_GET_EXP);
		// The bool payload is true only when the reply's upgrade field equals 1.
		Messenger.Broadcast<bool>(RoleEvent.EVENT_EXP_CHANGE.ToString(), (val as C2021_GC_LEVEL_GET_EXP).upgrade == 1);
		SingletonMono<CommonPopupWindow>.Instance.OnUpdateExp(val as C2021_GC_LEVEL_GET_EXP);
		Messenger.Broadcast("player_level_update");
	}

	private void GC_LEVEL_INFO(object val)
	{
		GlobalData.PlayerVo.InitExp(val as C2021_GC_LEVEL_INFO);
		Messenger.Broadcast(RoleEvent.EVENT_LEVEL_CHANGE.ToString());
	}

	public void CG_LEVEL_INFO()
	{
		C2021_CG_LEVEL_INFO_8001 info = new C2021_CG_LEVEL_INFO_8001();
		NetService.Send(info);
	}
}
