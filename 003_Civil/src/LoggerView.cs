/// <summary>
/// The on-screen logger; "@logger" typed into chat turns it on.
/// </summary>
public class LoggerView : SingletonMono<LoggerView>
{
	public bool isLogger;
}
