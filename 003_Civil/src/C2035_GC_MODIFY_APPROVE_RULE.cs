using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

/// <summary>
/// Reply to changing the join approval rule, echoing the new rule.
/// </summary>
public class C2035_GC_MODIFY_APPROVE_RULE:ProtocolBase {
	/// <summary>
	/// Command key for this reply; read-only from Lua.
	/// </summary>
	public const int CmdKey = 20351092;
///<summary>
///状态
///</summary>
public short status;
///<summary>
///审批规则
///</summary>
public int approveRule;
} // end class C2035_GC_MODIFY_APPROVE_RULE
