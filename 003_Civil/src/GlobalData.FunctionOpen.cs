/// <summary>
/// Which functions are open to the player (the function_open rows).
/// </summary>
public partial class GlobalData
{
	public static Civil.Data.FunctionOpenVO FunctionOpenVO = Initialized(new Civil.Data.FunctionOpenVO());
}
