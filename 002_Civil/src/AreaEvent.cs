/// <summary>
/// A dragged card or skill left its area (the hand) and so is being cast.
/// </summary>
public enum AreaEvent
{
	OUT_AREA,
}
