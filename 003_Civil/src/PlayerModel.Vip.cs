public partial class PlayerModel
{
	/// <summary>Buys one portion of rations (stamina) at the day's next price.</summary>
	public void CG_BUY_RATIONS()
	{
		NetService.Send(new C2001_CG_BUY_RATIONS_126());
	}

	/// <summary>The rations and the day's ration purchases (allowed, left): the purchase's reply, also sent with the player's data.</summary>
	private void GC_BUY_RATIONS(object obj)
	{
		var data = (C2001_GC_BUY_RATIONS)obj;
		if (ErrorInfo.Refused(data.status)) return;
		GlobalData.PlayerVo.CurrPower = data.ration;
		GlobalData.PlayerVo.TotalPurchaseFatigueTime = data.buyTimes;
		GlobalData.PlayerVo.RemainingPurchaseFatigueTime = data.leftBuyTimes;
	}
}

/// <summary>The ration purchase request (module 2001, command 126; the reply is C2001_GC_BUY_RATIONS).</summary>
public class C2001_CG_BUY_RATIONS_126 : Net.Package.ProtocolBase
{
	public override void Read(Net.Package.ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(Net.Package.WriteNetPacket wnp)
	{
		wnp.Write((short)2001);
		wnp.Write((short)126);
	}
}
