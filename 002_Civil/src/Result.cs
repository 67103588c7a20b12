/// <summary>
/// A battle's outcome as the server gives it (winResult).
/// </summary>
public enum Result
{
	Lose = 0, Win = 1, Draw = 2,
}
