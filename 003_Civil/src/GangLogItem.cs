/*
 * Shows one gang log row. Awake caches the time label, the content label and the box collider.
 * SetData fills the texts and sets the collider height to the content label's height, which the
 * height property also exposes for layout.
 */
using UnityEngine;

public class GangLogItem : MonoBehaviour
{
	UILabel labelTime;
	UILabel labelLog;
	BoxCollider boxColloderItem;

	public int height 
	{
		get { return labelLog.height; }
	}

	void Awake()
	{
        labelTime = transform.Find("LabelTime").GetComponent<UILabel>();
        labelLog = transform.Find("LabelContent").GetComponent<UILabel>();
		boxColloderItem = gameObject.GetComponent<BoxCollider>();
	}
		
	public void SetData(GangLogVo vo)
	{
		labelTime.text = TimeUtility.FormatDate(vo.recordTime);
        labelLog.text = vo.logContent;
		labelLog.MakePixelPerfect();
		boxColloderItem.size = new Vector3(boxColloderItem.size.x,labelLog.height);
	}
}
