/*
 * Shows a day-by-day task panel with a row of week-task treasure chests, one button per day,
 * per-day tabs and a scrolling task list. Initialize finds the widgets, hides the tab, item and
 * chest templates, clones one chest per week-task table row and wires the day buttons. Show calls
 * the controller, and the public methods SetPanelData, SetDayData, UpdateRedPoint, UpdataCurTab
 * and ChangeTreasure take the data and redraw. Most state lives in GlobalData.NoobWeekManager
 * (treasureBtnDic, curDay, curChooseDay, curChooseTab, tabType), which the panel both reads and
 * writes. SetDayData fills tabBtnDic, and UpdateRedPoint and UpdataCurTab read from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Config;
using Util;

public class NoobWeekPanel :JallavanDialogBase
{
	private UILabel labelTips;//  任务是否达成提示   x/y 达成
	private UILabel labelActivity;//活动截止日期
	private UILabel labelEndTimeActivity;
	private UILabel labelAcceptPrize;//领奖截止日期
	private UILabel labelEndTimeAcceptPrize;
	private UILabel labelTipsDone;//本页签内的任务全部完成的提示
	private UIButton backBtn;
	private UIButton checkBtn;//查
	private UISlider progress;
	private GameObject tabPrefab;
	private GameObject itemPrefab;
	private GameObject treasurePrefab;
	private UIListContent taskScrollView;
	/// <summary>
	/// Indexed by day minus one, with length NoobWeekManager.dayNum; daySprite stays null for the
	/// last day, so code touching daySprite must skip that slot.
	/// </summary>
	private UIButton[] dayBtn;
	private UISprite[] daySprite;
	/// <summary>
	/// Tab clones keyed by tab type id. SetDayData rebuilds this from scratch, and each clone's
	/// name is the same id, which OnTabBtnClick parses back.
	/// </summary>
	private Dictionary<int, GameObject> tabBtnDic;
	protected override void Initialize()
	{
		base.Initialize();
		labelTips = Find("LabelTips") as UILabel;
		labelActivity = Find("LabelActivity") as UILabel;
		labelEndTimeActivity = Find("LabelEndTimeActivity") as UILabel;
		labelAcceptPrize = Find("LabelAcceptPrize") as UILabel;
		labelEndTimeAcceptPrize = Find("LabelEndTimeAcceptPrize") as UILabel;
		labelTipsDone = Find("LabelTipsDone") as UILabel;
		backBtn = Find("Button_Back") as UIButton;
		checkBtn = Find("BtnCheck") as UIButton;
		progress = Find("Progress") as UISlider;
		tabPrefab=Find("BtnTab") as GameObject;
		itemPrefab=Find("Item") as GameObject;
		treasurePrefab=Find("BtnTreasure") as GameObject;
		// The templates stay hidden so only their clones show; every clone turns itself on with
		// SetActive(true).
		tabPrefab.SetActive(false);
		itemPrefab.SetActive(false);
		treasurePrefab.SetActive(false);
		taskScrollView=Find("ScrollViewContent") as UIListContent;
		taskScrollView.ComType=typeof(NoobWeekTaskItem);
		taskScrollView.ItemRenderer=itemPrefab;
		// InitTreasure clones treasurePrefab, so it must run after that template is found.
		InitTreasure();
		InitDayBtn();
		tabBtnDic=new Dictionary<int, GameObject>();
		labelActivity.text = LS.Str("ex_sc_week_task_name_83");
		labelAcceptPrize.text = LS.Str("ex_sc_week_task_name_84");
		labelTipsDone.text = LS.Str("ex_sc_week_task_name_99");
		UIEventListener.Get(backBtn.gameObject).onClick = CloseNoobWeekPanel;
		UIEventListener.Get(checkBtn.gameObject).onClick=OnCheckBtnClick;
	}

	/// <summary>
	/// Clones one chest per row of the week tasks table, at the row's PosX and the template's y and
	/// z, named by row id so OnTreasureClick can parse the id back. An id already in the manager's
	/// treasureBtnDic keeps its entry, state included, and only has its go replaced; a new id gets
	/// a fresh vo.
	/// </summary>
	private void InitTreasure()
	{
		Noob_week_week_tasksData data;
		object obj= DATA.GetItemsByFilename("noob_week_week_tasks");
		Dictionary<int, object> dic=(Dictionary<int, object>)obj;
		Dictionary<int, object>.Enumerator iter = dic.GetEnumerator();
		while (iter.MoveNext())
		{
			data = (Noob_week_week_tasksData)iter.Current.Value;
			GameObject go=GameObject.Instantiate(treasurePrefab) as  GameObject;
			go.transform.parent=treasurePrefab.transform.parent;
			go.transform.localPosition=new Vector3(data.PosX,treasurePrefab.transform.localPosition.y,treasurePrefab.transform.localPosition.z);
			go.transform.localScale=Vector3.one;
			go.name=data.id.ToString();
			go.SetActive(true);
			go.transform.FindChild("Label").GetComponent<UILabel>().text=data.TaskNum.ToString();
			UIEventListener.Get(go).onClick=OnTreasureClick;
			NoobWeekTaskVo vo=new NoobWeekTaskVo();
			vo.go=go;
			if(GlobalData.NoobWeekManager.treasureBtnDic.ContainsKey(data.id))
			{
				GlobalData.NoobWeekManager.treasureBtnDic[data.id].go=go;
			}
			else
			{
				GlobalData.NoobWeekManager.treasureBtnDic.Add(data.id,vo);
			}
		}
	}
	
	/// <summary>
	/// Finds buttons Day1 to DayN, with N = NoobWeekManager.dayNum. Days 1 to N-1 get a name label,
	/// a number label and a Sprite used for the selection look; day N fills three tip labels
	/// instead and gets no daySprite entry. With dayNum 7, Day7 is the special button and
	/// daySprite[6] stays null.
	/// </summary>
	private void InitDayBtn()
	{
		int count=NoobWeekManager.dayNum;
		dayBtn=new UIButton[count];
		daySprite=new UISprite[count];
		for(int i=0;i<count;i++)
		{
			// One-based, because the button names start at Day1.
			int index=i+1;
			dayBtn[i]=Find("Day"+index) as UIButton;
			if(index!=count)
			{
				dayBtn[i].transform.FindChild("LabelName").GetComponent<UILabel>().text= string.Format(LS.Str("ex_sc_week_task_name_85"),index);
				dayBtn[i].transform.FindChild("LabelNum").GetComponent<UILabel>().text=index.ToString();
				daySprite[i]=dayBtn[i].transform.FindChild("Sprite").GetComponent<UISprite>();
			}
			else
			{
				dayBtn[i].transform.FindChild("LabelTip_1").GetComponent<UILabel>().text= string.Format(LS.Str("ex_sc_week_task_name_85"),index);
				dayBtn[i].transform.FindChild("LabelTip_2").GetComponent<UILabel>().text=LS.Str("ex_sc_week_task_name_86");
				dayBtn[i].transform.FindChild("LabelTip_3").GetComponent<UILabel>().text=LS.Str("ex_sc_week_task_name_87");
			}
			UIEventListener.Get(dayBtn[i].gameObject).onClick=OnDayClick;
		}
	}
	
	protected override void Show()
	{
		base.Show();
		// Runs on every show, not once in Initialize, so chest and red point data are requested
		// again each time the panel opens.
		NoobWeekController.Instance.CG_NOOB_WEEK_BASE_INFO();
		NoobWeekController.Instance.CG_NOOB_WEEK_MARK();
	}
	
	private void OnDayClick(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Label_Switching);
		// The day number is read from the button name, so "Day3" gives 3.
		int i=int.Parse(go.name.Replace("Day", ""));
		// Only days up to curDay can be opened. With curDay 2, clicking Day3 shows the error tip
		// formatted with 3 instead.
		if(GlobalData.NoobWeekManager.curDay>=i)
		{
			NoobWeekController.Instance.CG_NOOB_WEEK_DAY_INFO(i);
		}
		else
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(string.Format(LS.Str("ex_sc_week_task_name_89"),i));
		}
	}
	
	/// <summary>
	/// Stores the chosen day in the manager and switches its button sprite. Days past curDay and
	/// the last day are skipped, and the last day has no daySprite.
	/// </summary>
	private void UpdateDayTask(int dayIndex)
	{
		GlobalData.NoobWeekManager.curChooseDay=dayIndex;
		if(dayIndex<=GlobalData.NoobWeekManager.curDay&&dayIndex!=NoobWeekManager.dayNum)
		{
			daySprite[dayIndex-1].spriteName="bth-qiri-yeqian-d";
		}
	}
	
	/// <summary>
	/// Finds the day reward row whose dayIndex equals dayNum; if several match, the last one
	/// enumerated wins. It then takes a CARD id from that row's output (again the last CARD entry
	/// wins) and opens the card preview for it. It returns silently when no row or no card is
	/// found.
	/// </summary>
	private void OnCheckBtnClick(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Button_Click);
		Dictionary<int, object> dic =DATA.GetItemsByFilename("noob_week_day_reward") as Dictionary<int, object>;
		Dictionary<int, object>.Enumerator enumerator=dic.GetEnumerator();
		Noob_week_day_rewardData data=null;
		while(enumerator.MoveNext())
		{
			var tempData=enumerator.Current.Value as Noob_week_day_rewardData;
			if(tempData.dayIndex==NoobWeekManager.dayNum)
			{
				data=tempData;
			}
		}
		if(data==null)
		{
			return;
		}
		var outputvo =GlobalData.OutputDataMng.GetNewOutPut(data.outputId.ToString());
		// -1 means no card entry was seen.
		int cardModelId=-1;
		for (int i = 0; i < outputvo.NewOwnLists.Count; i++)
		{
			if (outputvo.NewOwnLists[i].ItemType == OutputType.CARD)
			{
				cardModelId = outputvo.NewOwnLists[i].Id;
			}
		}
		if(cardModelId == -1)
		{
			return;
		}
		CardPreviewPanel dialog = (CardPreviewPanel)WindowStack.Instance.OpenWindow(WindowResId.CardPreviewPanel, this, false);
		if (!dialog) return;
		Civil.Data.Card.CardVO card =GlobalData.PlayerVo.GetCardVoByModelId(cardModelId);
		dialog.SetCardData(card,true,120);
	}
	
	/// <summary>
	/// The chest name is its task id. A locked chest previews its reward output, a chest that can
	/// be accepted submits that id to the controller, and a completed chest does nothing.
	/// </summary>
	private void OnTreasureClick(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Button_Click);
		var id=int.Parse(go.name);
		NoobWeekTaskVo tempVo=GlobalData.NoobWeekManager.treasureBtnDic[id];
        switch (tempVo.state)
        {
            case TaskStateType.LOCKED:
			Noob_week_week_tasksData data= DATA.GetItemInFileById("noob_week_week_tasks",id) as Noob_week_week_tasksData;
			ShowOutput(data.rewardOutputId,LS.Str("ex_sc_week_task_name_90"));
                break;
            case TaskStateType.CAN_ACCEPT:
			NoobWeekController.Instance.CG_NOOB_WEEK_SUBMIT_WEEK_TASK(id);
                break;
            case TaskStateType.COMPLETED:
                break;
        }
	}
	
	private void ShowOutput(int outputID,string desc)
	{
		ActivityRewardPanel panel=(ActivityRewardPanel)WindowStack.Instance.OpenWindow(WindowResId.ActivityRewardPanel,this,false);
		panel.SetOutputId(outputID,desc,false);
	}
	
	/// <summary>
	/// Redraws one chest from its state in treasureBtnDic. Locked shows the b icon tinted black.
	/// Can-accept shows the b icon in white with the light on. Completed shows the a icon in white.
	/// </summary>
	public void ChangeTreasure(int index)
	{
		NoobWeekTaskVo tempVo=GlobalData.NoobWeekManager.treasureBtnDic[index];
		if(tempVo==null||tempVo.go==null)
		{
			return;
		}
		UISprite sprite01=tempVo.go.transform.FindChild("Sprite").GetComponent<UISprite>();
		GameObject goLight=tempVo.go.transform.FindChild("SpriteLight").gameObject;
		if(sprite01==null||goLight==null)
		{
			return;
		}
		// The light is switched off first so only the CAN_ACCEPT case leaves it on.
		goLight.SetActive(false);
        switch (tempVo.state)
        {
		case TaskStateType.LOCKED:
			sprite01.spriteName="icon-baoxiang-b";
			sprite01.color=Color.black;
                break;
            case TaskStateType.CAN_ACCEPT:
			sprite01.spriteName="icon-baoxiang-b";
			sprite01.color=Color.white;
			goLight.SetActive(true);
                break;
            case TaskStateType.COMPLETED:
			sprite01.spriteName="icon-baoxiang-a";
			sprite01.color=Color.white;
                break;
        }
	}
	
	/// <summary>
	/// Fills both end-time labels, copies each week task's state into treasureBtnDic and redraws
	/// its chest, then shows progress. The current value is the largest first-target curValue over
	/// all tasks, and the maximum is the largest maxValue, each taken on its own: first targets 3/5
	/// and 4/10 give 4 of 10 and a slider at 0.4.
	/// </summary>
	public void SetPanelData(C2075_GC_NOOB_WEEK_BASE_INFO obj)
	{
		labelEndTimeActivity.text=TimeUtility.FormatLongDate(obj.taskEndTime);
		labelEndTimeAcceptPrize.text=TimeUtility.FormatLongDate(obj.submitEndTime);
		int tempCurValue=0;
		int tempMaxValue=0;
		for (int i = 0; i < obj.weekTasksList.Length; i++)
		{
			
			listWeekTasks listWeekTask = obj.weekTasksList[i];
			if(GlobalData.NoobWeekManager.treasureBtnDic.ContainsKey(listWeekTask.taskId))
			{
				GlobalData.NoobWeekManager.treasureBtnDic[listWeekTask.taskId].state=(TaskStateType)listWeekTask.state;
			}
			ChangeTreasure(listWeekTask.taskId);
			if(listWeekTask.targetsList.Length>0)
			{
				tempCurValue=tempCurValue>listWeekTask.targetsList[0].curValue?tempCurValue:listWeekTask.targetsList[0].curValue;
				tempMaxValue=tempMaxValue>listWeekTask.targetsList[0].maxValue?tempMaxValue:listWeekTask.targetsList[0].maxValue;
			}
		}
		labelTips.text=string.Format(LS.Str("ex_sc_week_task_name_88"),tempCurValue,tempMaxValue);
		progress.value=(float)tempCurValue/(float)tempMaxValue;
		
	}
	
	/// <summary>
	/// Resets the day sprites, clamps dayIndex to dayNum, selects that day, then replaces all tab
	/// clones with one per entry in the manager's tabType. The tab chosen before is selected again
	/// if it still exists, otherwise the first tab is. With no tabs the method returns before
	/// selecting a tab or updating red points.
	/// </summary>
	public void SetDayData(int dayIndex)
	{
		RecoverDaySprite();
		if(dayIndex>NoobWeekManager.dayNum)
		{
			dayIndex=NoobWeekManager.dayNum;
		}
		UpdateDayTask(dayIndex);
		Dictionary<int, GameObject>.Enumerator enumerator2=tabBtnDic.GetEnumerator();
		while(enumerator2.MoveNext())
		{
			// The dictionary is the panel's only handle on old clones, so they are destroyed
			// before it is cleared.
			UnityEngine.Object.DestroyImmediate(enumerator2.Current.Value);
		}
		tabBtnDic.Clear();
		for(int j=0;j<GlobalData.NoobWeekManager.tabType.Count;j++)
		{
			int index=GlobalData.NoobWeekManager.tabType[j];
			GameObject go=GameObject.Instantiate(tabPrefab) as  GameObject;
			go.transform.parent=tabPrefab.transform.parent;
			// Tabs sit 150 units apart along x: the third tab (j = 2) lands at the template
			// position plus 300.
			go.transform.localPosition=tabPrefab.transform.localPosition+new Vector3(150*j,0,0);
			go.transform.localScale=Vector3.one;
			go.name=index.ToString();
			go.SetActive(true);
			go.transform.FindChild("Label").GetComponent<UILabel>().text=LS.Str("c_noob_week_tabs_name_"+index);
			UIEventListener.Get(go).onClick=OnTabBtnClick;
			if(!tabBtnDic.ContainsKey(index))
			{
				tabBtnDic.Add(index,go);
			}
		}
		if(GlobalData.NoobWeekManager.tabType.Count<=0)
		{
			return;
		}
		if(!tabBtnDic.ContainsKey(GlobalData.NoobWeekManager.curChooseTab))
		{
			GlobalData.NoobWeekManager.curChooseTab=GlobalData.NoobWeekManager.tabType[0];
		}
		OnTabBtnClick(tabBtnDic[GlobalData.NoobWeekManager.curChooseTab]);
		UpdateRedPoint();
	}
	
	/// <summary>
	/// Sets every tab to the unselected sprite, marks the clicked one, stores its parsed id as
	/// curChooseTab and refills the list. SetDayData and UpdataCurTab call it directly as well, so
	/// those refreshes also play the switch sound.
	/// </summary>
	private void OnTabBtnClick(GameObject go)
	{
		RecoverTabSprite();
		go.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName="bth-qiri-yeqian-a";
		AudioManager.Play(AudioEnum.Audio_Label_Switching);
		var index=int.Parse(go.name);
		GlobalData.NoobWeekManager.curChooseTab=index;
		SetTabTaskData(index);
	}
	
	/// <summary>
	/// Gets the current day's tasks for the tab type. For tab 9 the sorted dayGoodsList entries are
	/// appended, so the list can mix NoobWeekTaskVo and listDayGoods items, which NoobWeekTaskItem
	/// tells apart.
	/// </summary>
	private void SetTabTaskData(int index)
	{
		//日常任务
		ListCollection tempList=new ListCollection();
		tempList=GlobalData.NoobWeekManager.GetCurDayTask((TaskType)index);
		//商店
		if(index==9)
		{
			GlobalData.NoobWeekManager.SortNoobWeekGoodsList();
			for (int i = 0; i < GlobalData.NoobWeekManager.dayGoodsList.Count; i++)
			{
				tempList.Add(GlobalData.NoobWeekManager.dayGoodsList[i]);
			}
		}
		
		// The all-done tip shows only when the list is empty.
		labelTipsDone.gameObject.SetActive(tempList.Count>0? false : true);
		taskScrollView.DataProvider=tempList;
	}
	
	private void RecoverTabSprite()
	{
		Dictionary<int, GameObject>.Enumerator enumerator=tabBtnDic.GetEnumerator();
		while(enumerator.MoveNext())
		{
			UISprite sp=enumerator.Current.Value.transform.FindChild("Sprite").GetComponent<UISprite>();
			if(sp!=null)
			{
				sp.spriteName="bth-qiri-yeqian-b";
			}
		}
	}
	
	/// <summary>
	/// The null check skips the last day's slot, which InitDayBtn never fills.
	/// </summary>
	private void RecoverDaySprite()
	{
		for(int i=0;i<daySprite.Length;i++)
		{
			if(daySprite[i]!=null)
			{
				daySprite[i].spriteName="bth-qiri-yeqian-c";
			}
		}
	}
	
	
	/// <summary>
	/// Clears every day and tab hint first. Then, for each mark entry, it lights the day button
	/// (dayTag is one-based) when the entry has any type marks. For the chosen day only, it also
	/// lights each marked tab that exists in tabBtnDic.
	/// </summary>
	public void UpdateRedPoint()
	{
		for(int i=0;i<dayBtn.Length;i++)
		{
			ShowGoRedPoint(dayBtn[i].transform,false);
		}
		Dictionary<int, GameObject>.Enumerator enumerator=tabBtnDic.GetEnumerator();
		while(enumerator.MoveNext())
		{
			ShowGoRedPoint(enumerator.Current.Value.transform,false);
		}
		List<listTagMark> list=GlobalData.NoobWeekManager.noobWeekMarkVo.listTagMark;
		for (int i = 0; i < list.Count; i++)
		{
			listTagMark tempVo=list[i];
			if(tempVo.typeMarkList.Length>0)
			{
				ShowGoRedPoint(dayBtn[tempVo.dayTag-1].transform,true);
			}
			if(tempVo.dayTag==GlobalData.NoobWeekManager.curChooseDay)
			{
				for (int j = 0; j < tempVo.typeMarkList.Length; j++)
				{
					if(tabBtnDic.ContainsKey(tempVo.typeMarkList[j].typeId))
					{
						ShowGoRedPoint(tabBtnDic[tempVo.typeMarkList[j].typeId].transform,true);
					}
				}
			}
		}
	}
	/// <summary>
	/// Redraws the list only when the given day and tab are the ones on screen; for any other pair
	/// nothing visible changes.
	/// </summary>
	public void UpdataCurTab(int dayIndex,int tabIndex)
	{
		if(GlobalData.NoobWeekManager.curChooseDay==dayIndex&&GlobalData.NoobWeekManager.curChooseTab==tabIndex)
		{
			OnTabBtnClick(tabBtnDic[tabIndex]);
		}
		
	}
	
	public void ShowGoRedPoint(Transform go,bool isShow=true)
	{
		go.FindChild("SpriteHint").gameObject.SetActive(isShow);
	}
	
	/// <summary>
	/// Resetting curChooseTab to 0 means the next SetDayData falls back to the first tab, unless a
	/// tab type 0 exists.
	/// </summary>
	public void CloseNoobWeekPanel(GameObject go)
	{
		base.Close();
		GlobalData.NoobWeekManager.curChooseTab=0;
		GlobalData.NoobWeekManager.curChooseDay=0;
	}
}
