using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

/// <summary>
/// Reply to handling a join request, echoing the player and whether it was agreed.
/// </summary>
public class C2035_GC_HANDLE_APPLYES:ProtocolBase {
	/// <summary>
	/// Command key for this reply, exposed to Lua without a setter.
	/// </summary>
	public const int CmdKey = 20351012;
///<summary>
///状态,短整
///</summary>
public short status;
///<summary>
///玩家Id,长整
///</summary>
public long playerId;
///<summary>
///是否同意
///</summary>
public byte isAgree;
} // end class C2035_GC_HANDLE_APPLYES
