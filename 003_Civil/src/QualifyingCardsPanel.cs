using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The ranked grades' cards (WindowResId.QualifyingCardsPanel), opened by the ranked screen's cards button and
/// after a grade-up: a QualifyingCardContainer row per grade of the qualifying_grade table, stacked downwards.
/// A pending grade-up plays the unlock effect on the reached grade's row.
/// </summary>
public class QualifyingCardsPanel : JallavanDialogBase
{
	protected override void Initialize()
	{
		base.Initialize();
		UIEventListener.Get(Find("btnClose") as GameObject).onClick = Close;
	}

	public void ShowPanel(int grade)
	{
		var rows = Find("Rows") as GameObject;
		var template = Find("Rows/Row") as GameObject;
		foreach (var old in rows.GetComponentsInChildren<QualifyingCardContainer>())
			Object.DestroyImmediate(old.gameObject);
		float y = 0;
		foreach (int level in ((Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_grade")).Keys.OrderBy(id => id))
		{
			GameObject go = NGUITools.AddChild(rows, template);
			go.SetActive(true);
			var row = go.AddComponent<QualifyingCardContainer>();
			row.SetData(level, new Vector3(0, y));
			y -= row.ContainerHeight;
			if (level == grade && GlobalData.QualifyingMng.IsUpdateGrade)
				row.ShowEffect(delegate { });
		}
	}
}
