/// <summary>
/// The chat panel's listener on the window stack. The callers only add and remove it; nothing says what it
/// does when a screen opens or closes, so it does nothing.
/// </summary>
public class ChatListener : IWindowListener
{
	public void Initialize()
	{
	}

	public void OnOpenWindow(WindowBase window)
	{
	}

	public void OnCloseWindow(WindowBase window)
	{
	}
}
