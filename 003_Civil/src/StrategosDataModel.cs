using Civil.Data.Strategos;
/// <summary>
/// The general (strategos) requests of the lineup screen: choosing the general that leads a battle type.
/// The reply makes it the main general and tells the lineup screen that its lineup changed. The server's
/// list of the player's generals (GC_STRATEGOS) fills the held generals.
/// </summary>
public class StrategosDataModel : BaseDataModel
{
	public static readonly StrategosDataModel Instance = new StrategosDataModel();

	private StrategosDataModel()
	{
		NetService.Add(C2008_GC_STRATEGOS_MAIN.CmdKey, GC_STRATEGOS_MAIN);
	}

	public void Init()
	{
		NetService.Add(C2008_GC_STRATEGOS.CmdKey, GC_STRATEGOS);
	}

	/// <summary>The generals the player holds, with their level, stars and swords.</summary>
	private void GC_STRATEGOS(object obj)
	{
		var recv = (C2008_GC_STRATEGOS)obj;
		if (DealStatus(recv.status, true))
			return;
		foreach (listStrategos item in recv.strategosList)
		{
			StrategosItemVO vo = GlobalData.Strategosvo.GetStrategosById(item.modelId);
			vo.HasNow = true;
			vo.Level = item.level;
			vo.StrategosStar = item.star;
			vo.Sword = item.sword;
			GlobalData.Strategosvo.StrategosDic[item.modelId] = vo;
		}
	}

	public void CG_STRATEGOS_MAIN(int strategosId, int battleHandlerId)
	{
		NetService.Send(new C2008_CG_STRATEGOS_MAIN_6011 { main_strategos = strategosId, battleHandlerId = battleHandlerId });
	}

	/// <summary>Makes the general the main one on the client only (the city war's lineup request follows).</summary>
	public void ChangeMainStrategos(int strategosId, int battleHandlerId)
	{
		GlobalData.Strategosvo.MainStrategos = strategosId;
	}

	private void GC_STRATEGOS_MAIN(object obj)
	{
		var recv = (C2008_GC_STRATEGOS_MAIN)obj;
		if (DealStatus(recv.status, true))
			return;
		GlobalData.Strategosvo.MainStrategos = recv.main_strategos;
		Messenger.Broadcast(StrategosModuleEvent.STRATEGOS_EMBATTLE_UPDATE.ToString());
	}
}
