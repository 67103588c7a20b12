/// <summary>The look of a tooltip message.</summary>
public enum TipsType
{
	Normal
}
