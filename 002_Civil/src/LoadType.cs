/// <summary>
/// This enum is exported to Lua through SLua, and ltNormal is also EnterScene's default load type.
/// </summary>
[CustomLuaClass]
public enum LoadType
{
	/// <summary>
	/// 普通副本，天下争锋
	/// </summary>
	ltNormal = 0,           

	/// <summary>
	/// 闯荡副本，PVP
	/// </summary>
	ltPvp = 1,
	LOAD = ltNormal,
	PVP = ltPvp,              
}
