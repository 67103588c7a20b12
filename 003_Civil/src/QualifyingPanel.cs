using UnityEngine;

/// <summary>
/// The ranked (qualifying) screen: hosts QualifyingViewControl and asks for the player's qualifying info,
/// whose first reply sets up the chests and their timers (isFrist).
/// </summary>
public class QualifyingPanel : JallavanDialogBase
{
	// The prefab's chest objects carry other names than their variables; OnClickTreasure tells them apart by these.
	private static readonly string[] chestNames = { "woodTreasureObj", "WoodTreasure", "globTreasureObj", "GlobTreasure",
		"timerTresureObj", "TimerTresure", "conWinTreasureObj", "ConWinTreasure" };

	protected override void Initialize()
	{
		base.Initialize();
		var viewControl = Find("ViewControl") as QualifyingViewControl;
		viewControl.qualifyingPanel = this;
		viewControl.Initialize();
		for (int i = 0; i < chestNames.Length; i += 2)
			((GameObject)viewControl.Find(chestNames[i])).name = chestNames[i + 1];
		UIEventListener.Get(Find("btnClose") as GameObject).onClick = Close;
		GlobalData.TreasureDataManager.Initialize();
		GlobalData.QualifyingMng.isFrist = true;
		QualifyingModel.Instance.CG_QUALIFYING_INFO();
	}
}
