/// <summary>The outcome of a fight as the fight-result replies carry it (1 = won, as SceneManager reads it).</summary>
public enum GameFightResult
{
	Fail = 0,
	Win = 1,
	Quit = 2,
}
