/// <summary>
/// The game functions whose start and cancel are reported to the analytics log (SDKLogData.ActStart/ActCancel).
/// </summary>
public enum BIFunStatDefine
{
	QUALIFY_MATCH_START = 1,
}
