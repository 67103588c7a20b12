/// <summary>The tavern waitress's Animator states that BarWindowModel.Play runs by name.</summary>
public enum BarModelState
{
	Idea2,
	Idea3
}
