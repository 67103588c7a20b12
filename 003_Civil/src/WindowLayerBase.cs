/// <summary>
/// A panel that lives on a layer of "UI Root" (made by WindowLayer.Builder or the boot), not on the window stack.
/// Its owner calls Initialize; Dispose runs when it is destroyed. Find is dynamic here because layer panels
/// use what it returns both as a component (as UIButton) and as a GameObject (ChatPanel).
/// </summary>
public class WindowLayerBase : WindowControl
{
	public new dynamic Find(string name)
	{
		return base.Find(name);
	}
}
