using Net.Package;

/// <summary>
/// The player's settings on the server (module 2026): CDKEY redeeming and the saved options.
/// </summary>
public class SettingModel
{
	public static readonly SettingModel Instance = new SettingModel();

	/// <summary>Registers the CDKEY and settings replies; the start calls it with the other models' Init.</summary>
	public void Init()
	{
		NetService.Add(C2026_GC_CDKEY.CmdKey, obj => ErrorInfo.Refused(((C2026_GC_CDKEY)obj).status));
		NetService.Add(C2026_GC_SETTING_OPTION.CmdKey, obj => ErrorInfo.Refused(((C2026_GC_SETTING_OPTION)obj).status));
	}

	public void CG_CDKEY(string code)
	{
		NetService.Send(new C2026_CG_CDKEY_8034 { code = code });
	}

	/// <summary>Sends all options at once, combined by SettingVO.CombineSetting.</summary>
	public void CG_SETTING_OPTION(int option)
	{
		NetService.Send(new C2026_CG_SETTING_OPTION_8032 { option = option });
	}
}

/// <summary>The CDKEY request (module 2026, command 8034; the reply is C2026_GC_CDKEY).</summary>
public class C2026_CG_CDKEY_8034 : ProtocolBase
{
	public string code { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		code = rnp.ReadString();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2026);
		wnp.Write((short)8034);
		wnp.Write(code);
	}
}

/// <summary>The settings request (module 2026, command 8032; the reply is C2026_GC_SETTING_OPTION).</summary>
public class C2026_CG_SETTING_OPTION_8032 : ProtocolBase
{
	public int option { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		option = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2026);
		wnp.Write((short)8032);
		wnp.Write(option);
	}
}
