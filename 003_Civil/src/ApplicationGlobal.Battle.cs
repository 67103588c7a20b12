/// <summary>
/// The battle's Lua hooks (attack, skill, death), made with the battle scene.
/// </summary>
public partial class ApplicationGlobal
{
	public static BattleLuaSupport battleLuaSupport;
}
