// Module 2029 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_DELETE : ProtocolBase
{
	/// <summary>
	/// 2029 * 10000 + 8105 = 20298105. After status, the reply carries the same id (a long) and
	/// type (a byte) fields, in the same order, as C2029_CG_EMAIL_DELETE_8104.
	/// </summary>
	public const int CmdKey = 20298105;
	public short status { get; set; }
	public long id { get; set; }
	public byte type { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		id = rnp.ReadLong();
		type = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8105);
		wnp.Write(status);
		wnp.Write(id);
		wnp.Write(type);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_LIST : ProtocolBase
{
	public const int CmdKey = 20298103;
	public short status { get; set; }
	public listEmail[] emailList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The mail count is a short read straight into the array size. Zero gives an empty list
		// rather than null, and a negative count throws.
		emailList = new listEmail[rnp.ReadShort()];
		for (int i = 0; i < emailList.Length; i++)
		{
			emailList[i] = new listEmail();
			emailList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8103);
		wnp.Write(status);
		// A null emailList is sent as count 0. Because the count is a short, at most 32767 mails
		// fit in one message.
		int count = emailList == null ? 0 : emailList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			emailList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_NUM : ProtocolBase
{
	/// <summary>
	/// A reply with no body fields: Read and Write handle only the header, module 2029 and command
	/// 8101.
	/// </summary>
	public const int CmdKey = 20298101;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8101);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_PUSH : ProtocolBase
{
	public const int CmdKey = 20298106;
	public short status { get; set; }
	public long removedId { get; set; }
	public listEmail[] emailList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// removedId sits between status and the list, so this long must be read before the count
		// short. That differs from C2029_GC_EMAIL_LIST, where the count follows status directly.
		removedId = rnp.ReadLong();
		emailList = new listEmail[rnp.ReadShort()];
		for (int i = 0; i < emailList.Length; i++)
		{
			emailList[i] = new listEmail();
			emailList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8106);
		wnp.Write(status);
		wnp.Write(removedId);
		// As in the list reply, null turns into count 0 and each listEmail writes its own fields
		// after the count.
		int count = emailList == null ? 0 : emailList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			emailList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_REFRESH : ProtocolBase
{
	/// <summary>
	/// A header-only reply for command 8107, whose key is 20298107.
	/// </summary>
	public const int CmdKey = 20298107;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8107);
	}
}

/// <summary>Reads (type 1) or takes the goods of and deletes (type 2) a mail; answered by C2029_GC_EMAIL_DELETE.</summary>
public class C2029_CG_EMAIL_DELETE_8104 : ProtocolBase
{
	public long id { get; set; }
	public byte type { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// id is read as a long and then type as a byte, the order that Write emits them after the
		// header.
		id = rnp.ReadLong();
		type = rnp.ReadByte();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8104);
		wnp.Write(id);
		wnp.Write(type);
	}
}
