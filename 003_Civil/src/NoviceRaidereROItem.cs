/*
 * Draws a novice raiders list row with a localized title and description. The row also has a Go
 * button, shown only when the entry's button field is 1, that jumps to the module in fonction_id.
 * NoviceRaidersTab just holds a tab's object, open flag, sub-tab objects, ids and per-sub-tab
 * content lists.
 */
using UnityEngine;
using System.Collections.Generic;
using Config;
using Config.ConfigInterface;
using Activity;
public class NoviceRaidereROItem :UIItemRenderer
{

	private UILabel labelTitle;
	private UILabel labelDesc;
	private UILabel labelGo;
	private GameObject goBtn;
	private Novice_raidersData data;
	protected override void Start ()
	{
		labelTitle=transform.FindChild("LabelTitle").GetComponent<UILabel>();
		labelDesc=transform.FindChild("LabelDesc").GetComponent<UILabel>();
		labelGo=transform.FindChild("Go/LabelGo").GetComponent<UILabel>();
		goBtn=transform.FindChild("Go").gameObject;
		
		UIEventListener.Get(goBtn).onClick=OnClickGo;
		base.Start ();
	}
    
	private void OnClickGo(GameObject go)
	{
		Util.Util.Instance.JumpToModule(data.fonction_id, null);
	}

	protected override void CommitData ()
	{
		base.CommitData ();
		data=mData as Novice_raidersData;
		// Data that is not a Novice_raidersData leaves the row's labels unchanged.
		if(data==null)
			return;

		labelTitle.text=LS.Str(data.title);
		labelDesc.text=LS.Str(data.desc);
		labelGo.text=LS.Str("ex_c_NoviceRaiders_BtnDes0");
		goBtn.SetActive(data.button==1?true:false);
	}

}



public class NoviceRaidersTab
{
	public bool isOpen;
	public GameObject TabGo;
	public List<GameObject> subGo=new List<GameObject>();
	public List<int> subData=new List<int>();
	public Dictionary<int,List<Novice_raidersData>> subTabContentDic=new  Dictionary<int, List<Novice_raidersData>>();
}
