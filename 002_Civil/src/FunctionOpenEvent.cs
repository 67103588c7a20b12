/// <summary>
/// OPEN_PVP is 0, and FunctionOpenInfo follows implicitly as 1.
/// </summary>
public enum FunctionOpenEvent
{
    OPEN_PVP = 0,
    FunctionOpenInfo,
}
