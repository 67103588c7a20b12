/*
 * Shows one titled group of up to three route rows and reuses the row objects between calls.
 * UpdateInfo takes the title from the first entry, clones the grid's template child for any
 * missing rows and destroys surplus rows. It then gives each row its entry and has the grid lay
 * the rows out again.
 */
using Civil.CommonItem;
using System;
using System.Collections.Generic;
using UnityEngine;

public class OutputGoToItem : MonoBehaviour
{
	private void Awake()
	{
		this.labelName = base.transform.Find("Label_Name").GetComponent<UILabel>();
		this.gridPlace = base.transform.Find("Grid").GetComponent<UIGrid>();
		this.transPrefab = this.gridPlace.transform.Find("GoToItem");
	}

	public void UpdateInfo(List<Output_gotoData> mList)
	{
		// mList needs at least one entry, because its first element supplies the group title.
		this.labelName.text = mList[0].function_name;
		int maxRows = 3;
		int existingRows = this.list_place.Count;
		int targetRows = mList.Count;
		// Example: 5 entries with 1 existing row clamps to 3, so two rows are cloned and entries 3
		// and 4 never appear.
		if (targetRows > maxRows)
		{
			targetRows = maxRows;
		}
		if (targetRows > existingRows)
		{
			GameObject gameObject = null;
			OutputGoToPlace outputGoToPlace = null;
			for (int i = existingRows; i < targetRows; i++)
			{
				gameObject = NGUITools.AddChild(this.gridPlace.gameObject, this.transPrefab.gameObject);
				gameObject.gameObject.SetActive(true);
				gameObject.name = i.ToString();
				outputGoToPlace = NGUITools.AddMissingComponent<OutputGoToPlace>(gameObject);
				this.list_place.Add(outputGoToPlace);
			}
		}
		else
		{
			for (int j = targetRows; j < existingRows; j++)
			{
				UnityEngine.Object.Destroy(this.list_place[j].gameObject);
			}
			// Destroy only takes effect at the end of the frame, so the references are also
			// dropped from the list to keep its count equal to the row count.
			this.list_place.RemoveRange(targetRows, existingRows - targetRows);
		}
		int count = this.list_place.Count;
		for (int k = 0; k < count; k++)
		{
			this.list_place[k].UpdateInfo(mList[k]);
		}
		this.gridPlace.Reposition();
	}

	private UILabel labelName;

	private UIGrid gridPlace;

	private Transform transPrefab;

	private List<OutputGoToPlace> list_place = new List<OutputGoToPlace>();
}
