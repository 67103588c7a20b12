using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

/// <summary>
/// Reply carrying the list of other guilds.
/// </summary>
public class C2035_GC_OTHER_GANGS:ProtocolBase {
	/// <summary>
	/// Command key for this reply, exposed to Lua without a setter.
	/// </summary>
	public const int CmdKey = 20351060;
///<summary>
///状态
///</summary>
public short status;
///<summary>
///其他帮派列表
///</summary>
public listGang[] gangList;
} // end class C2035_GC_OTHER_GANGS
