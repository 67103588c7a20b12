// Module 2068 requests on one war-god dungeon (the command is the reply's minus one): the dungeon id after the header.
using System.Reflection;
using Net.Package;

/// <summary>
/// The dungeon requests share one layout: the module short 2068, then the subclass's command, then
/// the dungeon id as an int.
/// </summary>
[Obfuscation(Exclude = true)]
public abstract class C2068_CG_WAR_GOD_DUNGEON : ProtocolBase
{
	/// <summary>
	/// Each subclass returns a fixed command here, and Write sends it as the second header short. A
	/// new request on one dungeon therefore needs only a subclass that returns its number.
	/// </summary>
	protected abstract short FuncId { get; }
	public int dungeonId { get; set; }

	/// <summary>
	/// Read mirrors Write: it drops the two header shorts and takes the int dungeonId. The field
	/// order must stay the same in both methods.
	/// </summary>
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		dungeonId = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write(FuncId);
		wnp.Write(dungeonId);
	}
}

public class C2068_CG_WAR_GOD_FIGHT_1009 : C2068_CG_WAR_GOD_DUNGEON { protected override short FuncId { get { return 1009; } } }
public class C2068_CG_WAR_GOD_BUY_DUNGEON_1007 : C2068_CG_WAR_GOD_DUNGEON { protected override short FuncId { get { return 1007; } } }
/// <summary>
/// For example, a sweep of dungeon 5 writes the shorts 2068 and 1011, then the int 5.
/// </summary>
public class C2068_CG_WAR_GOD_SWEEP_1011 : C2068_CG_WAR_GOD_DUNGEON { protected override short FuncId { get { return 1011; } } }
public class C2068_CG_WAR_GOD_SEEK_HELP_1013 : C2068_CG_WAR_GOD_DUNGEON { protected override short FuncId { get { return 1013; } } }
public class C2068_CG_WAR_GOD_GET_DUNGEON_BOX_1015 : C2068_CG_WAR_GOD_DUNGEON { protected override short FuncId { get { return 1015; } } }

/// <summary>The war-god top info (tokens, helps and the open stages), and a token pack (its war_god_buy_token_count id).</summary>
[Obfuscation(Exclude = true)]
public class C2068_CG_GET_WAR_TOP_INFO_1001 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1001);
	}
}

[Obfuscation(Exclude = true)]
public class C2068_CG_WAR_GOD_BUY_TOKEN_1003 : ProtocolBase
{
	/// <summary>
	/// The token pack id is written as an int right after the header, and Read takes it back from
	/// that same place.
	/// </summary>
	public int id { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		id = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1003);
		wnp.Write(id);
	}
}
