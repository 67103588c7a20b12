/// <summary>
/// The popup of level-ups; the first commit holds neither the class nor its view. Keeps the last
/// experience reply that went up a level.
/// </summary>
public class CommonPopupWindow : SingletonMono<CommonPopupWindow>
{
	public C2021_GC_LEVEL_GET_EXP levelUp;

	public void OnUpdateExp(C2021_GC_LEVEL_GET_EXP msg)
	{
		if (msg.upgrade == 1)
			levelUp = msg;
	}
}
