using Net.Package;

public partial class PlayerModel
{
	private string requestedName;

	/// <summary>Registers the rename reply and the functions' switches; the start calls it with the other models' Init.</summary>
	public void Init()
	{
		NetService.Add(C2001_GC_PLAYER_UPDATE_NAME.CmdKey, GC_PLAYER_UPDATE_NAME);
		NetService.Add(C2001_GC_GET_FUNCTION_STATUS.CmdKey, GC_GET_FUNCTION_STATUS);
		NetService.Add(C2001_GC_BUY_RATIONS.CmdKey, GC_BUY_RATIONS);
		NetService.Add(C2001_GC_UPDATE_DIAMOND.CmdKey, GC_UPDATE_DIAMOND);
		NetService.Add(C2001_GC_UPDATE_GOLD.CmdKey, GC_UPDATE_GOLD);
	}

	/// <summary>The functions' switches; the home screen hears the message after this.</summary>
	private void GC_GET_FUNCTION_STATUS(object obj)
	{
		GlobalData.PlayerVo.SetFunStatus(((C2001_GC_GET_FUNCTION_STATUS)obj).funStatusList);
		ShowFirstRecharge();
	}

	/// <summary>The first recharge's state (function 410: 1 or 2 open, 3 taken) goes to the home screen's button.</summary>
	public void ShowFirstRecharge()
	{
		ListFunStatus firstRecharge = GlobalData.PlayerVo.GetFunStatus(FunctionStateType.FIRST_RECHARGE_REWARDS);
		if (firstRecharge != null) Messenger.Broadcast<byte>(FirstRechargeEvent.FIRSTCHARGE_STATE.ToString(), firstRecharge.state);
	}

	/// <summary>The reply names only the player; the name is the one this client asked for.</summary>
	private void GC_PLAYER_UPDATE_NAME(object obj)
	{
		var data = (C2001_GC_PLAYER_UPDATE_NAME)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		if (!GlobalData.PlayerVo.IsMyPlayer(data.playerId))
			return;
		GlobalData.PlayerVo.playerName = requestedName;
		Messenger.Broadcast(PlayerInformationEvent.EDITOR_NAME.ToString());
	}

	public void CG_PLAYER_UPDATE_NAME(string name)
	{
		requestedName = name;
		NetService.Send(new C2001_CG_PLAYER_UPDATE_NAME_121 { name = name });
	}

	/// <summary>Asks for another player's details (the reply is C2001_GC_GET_PLAYER_INFO).</summary>
	public void CG_GET_PLAYER_INFO(long playerId)
	{
		NetService.Send(new C2001_CG_GET_PLAYER_INFO_157 { playerId = playerId });
	}
}

/// <summary>Another player's details request (module 2001, command 157; the reply is C2001_GC_GET_PLAYER_INFO).</summary>
public class C2001_CG_GET_PLAYER_INFO_157 : ProtocolBase
{
	public long playerId { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		playerId = rnp.ReadLong();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001);
		wnp.Write((short)157);
		wnp.Write(playerId);
	}
}

/// <summary>The rename request (module 2001, command 121; the reply is C2001_GC_PLAYER_UPDATE_NAME).</summary>
public class C2001_CG_PLAYER_UPDATE_NAME_121 : ProtocolBase
{
	public string name { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		name = rnp.ReadString();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001);
		wnp.Write((short)121);
		wnp.Write(name);
	}
}
