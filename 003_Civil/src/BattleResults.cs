using UnityEngine;

// The result windows of the fight types that have their own (SceneManager.CreateResultUI); each
// shows what SimplyResult shows.
public class QualifyingResultControl : SimplyResult { }
public class CruciataResult : SimplyResult { }
public class BigMapCorpResultController : SimplyResult { }
public class FairPlayingResult : SimplyResult { }

/// <summary>
/// One gang-war score row of the result window: its cells go to the row's labels in order.
/// </summary>
public class UIGangWarResultItem : MonoBehaviour
{
	private string[] data;

	public string[] Data
	{
		get { return data; }
		set
		{
			data = value;
			UILabel[] labels = GetComponentsInChildren<UILabel>(true);
			for (int i = 0; i < labels.Length && i < value.Length; i++) labels[i].text = value[i];
		}
	}
}

/// <summary>
/// The dice of a contest battle, shown over the battle HUD.
/// </summary>
public class ContestDicePanel : MonoBehaviour { }
