using UnityEngine;

/// <summary>
/// Keeps the special guide view of a battle guide, which a movie dialogue hands back to when its lines run out.
/// </summary>
public class NewGuideController : SingletonMono<NewGuideController>
{
	public NewSpecialGuideView SpecialGuideView;
}

public class NewSpecialGuideView : MonoBehaviour
{
	public void OnShowGuide()
	{
		gameObject.SetActive(true);
	}
}
