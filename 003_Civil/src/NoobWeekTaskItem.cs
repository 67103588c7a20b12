/*
 * Draws one row of the task list. A row holds either a day task (NoobWeekTaskVo) or, only while
 * curChooseTab is 9, a shop good (listDayGoods). CommitData picks the layout from the type of
 * mData, fills the labels and the reward preview, and sets id and, for goods, isGoods. OnClickBtn
 * then uses id and isGoods to send either a buy or a day-task submit to NoobWeekController.
 */
using UnityEngine;
using Config;
using Util;

public class NoobWeekTaskItem : UIItemRenderer
{
	private UILabel labelName;
	private UILabel labelProgress;
	private UILabel labelBtnSubmit;//叠筹码按钮的描述
	private UILabel labelDiscount;//折扣标签
	private UISprite spriteIcon_1;//金币加钻石的样子
	private UISprite spriteIcon_2;
	private UISprite spriteSubmit;//按钮的样子
	private GameObject goods;
	private GameObject goodsitem;//商品显示
	private GameObject discount;//折扣标签的显示
	private GameObject btnSubmit;//提交按钮
	public int id;
	public bool isGoods;//是否是折扣品
	public bool isBtnClick;//当前按钮是否可点击
	protected override void Start ()
	{
		labelName = Find("LabelName") as UILabel;
		labelProgress = Find("LabelProgress") as UILabel;
		labelBtnSubmit = Find("Label") as UILabel;
		labelDiscount = Find("LabelDiscount") as UILabel;
		spriteIcon_1 = Find("SpriteIcon_1") as UISprite;
		spriteIcon_2 = Find("SpriteIcon_2") as UISprite;
		spriteSubmit = Find("Sprite") as UISprite;
		goods = Find("Goods") as GameObject;
		discount = Find("SpriteDiscount") as GameObject;
		btnSubmit= Find("Btn") as GameObject;
		
		spriteIcon_1.gameObject.SetActive(false);
		spriteIcon_2.gameObject.SetActive(false);
		discount.gameObject.SetActive(false);
		UIEventListener.Get(btnSubmit.gameObject).onClick=OnClickBtn;
		
		base.Start ();
	}
	
	private void OnClickBtn(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Button_Click);
		//商店
		if(isGoods)
		{
			NoobWeekController.Instance.CG_NOOB_WEEK_BUY(id);
		}
		else
		{
			NoobWeekController.Instance.CG_NOOB_WEEK_SUBMIT_DAY_TASK(id);
		}
		
	}
	
	/// <summary>
	/// A task vo always wins. Any other data is drawn as a good only when the chosen tab is 9 and
	/// it casts to listDayGoods; otherwise the row is left as it was.
	/// </summary>
	protected override void CommitData ()
	{
		if(mData==null)
		{
			return ;
		}
		bool b=GlobalData.NoobWeekManager.curChooseTab==9?true:false;
		NoobWeekTaskVo taskVo= mData as NoobWeekTaskVo;
		if(taskVo!=null)
		{
			SetDayTaskItem(taskVo);
		}
		else
		{
			//商店
			if(!b)
			{
				return;
			}
			listDayGoods goodVo=mData as listDayGoods;
			if(goodVo==null)
			{
				return;
			}
			SetDayGoodItem(goodVo);
			isGoods=true;
		}
	}
	/// <summary>
	/// The name comes from the day task table, and progress shows only the first target. A locked
	/// row gets a black button with isBtnClick false, and a can-accept row gets a white one with
	/// isBtnClick true. A completed row leaves the button label and color as they were.
	/// </summary>
	private void SetDayTaskItem(NoobWeekTaskVo taskVo)
	{
		id=taskVo.id;
		Noob_week_day_taskData data= DATA.GetItemInFileById("noob_week_day_task",taskVo.id) as Noob_week_day_taskData;
		labelName.text=LS.Str(data.name);
		if(taskVo.listTargets.Count>0)
		{
			labelProgress.text=string.Format(LS.Str("ex_sc_week_task_name_91"),taskVo.listTargets[0].curValue,taskVo.listTargets[0].maxValue);
		}
		switch (taskVo.state)
		{
		case TaskStateType.LOCKED:
			labelBtnSubmit.text=LS.Str("ex_sc_week_task_name_93");
			spriteSubmit.color=Color.black;
			isBtnClick=false;
			break;
		case TaskStateType.CAN_ACCEPT:
			labelBtnSubmit.text=LS.Str("ex_sc_week_task_name_92");
			spriteSubmit.color=Color.white;
			isBtnClick=true;
			break;
		case TaskStateType.COMPLETED:
			
			break;
		}
		// The price icons and discount tag belong to goods, so they are hidden before the task's
		// reward preview is rebuilt.
		spriteIcon_1.gameObject.SetActive(false);
		spriteIcon_2.gameObject.SetActive(false);
		discount.gameObject.SetActive(false);
		SetGoods(data.rewardOutputId);
	}
	
	/// <summary>
	/// Goods with state 1 get one button text and a white button; any other state gets the other
	/// text and a black button. If either consume row is missing, the method returns after the
	/// output and button are set, so the price labels and icons keep their old values.
	/// </summary>
	private void SetDayGoodItem(listDayGoods goodVo)
	{
		id=goodVo.goodId;
		Noob_week_shopData data= DATA.GetItemInFileById("noob_week_shop",id) as Noob_week_shopData;
		SetGoods(data.outputId);
		labelDiscount.text=string.Format(LS.Str("ex_sc_week_task_name_96"),goodVo.discount);
		labelBtnSubmit.text=goodVo.state==1?LS.Str("ex_sc_week_task_name_97"):LS.Str("ex_sc_week_task_name_98");
		spriteSubmit.color=goodVo.state==1?Color.white:Color.black;
		
		ConsumeData originConsumeData= DATA.GetItemInFileById("consume",goodVo.originConsumeId) as ConsumeData;
		ConsumeData curConsumeData= DATA.GetItemInFileById("consume",goodVo.currentConsumeId) as ConsumeData;
		if(originConsumeData==null||curConsumeData==null)
		{
			return;
		}
		// Each price is the larger of the row's gold and diamond cost, and the icon follows the
		// same comparison: gold 100 with diamond 0 shows 100 and the gold icon. A tie picks
		// diamond.
		var originNum=(originConsumeData.consume_gold>originConsumeData.consume_diamond?originConsumeData.consume_gold:originConsumeData.consume_diamond);//原价
		var disNum=(curConsumeData.consume_gold>curConsumeData.consume_diamond?curConsumeData.consume_gold:curConsumeData.consume_diamond);//折扣
		// The original price is wrapped in NGUI's [s] tag so it shows struck through.
		labelName.text=string.Format("[s]{0}[/s]",LS.Str("ex_sc_week_task_name_94")+originNum);
		labelProgress.text=LS.Str("ex_sc_week_task_name_95")+disNum;
		
		ShowIcon(labelName,spriteIcon_1,originConsumeData.consume_gold>originConsumeData.consume_diamond?1:2);
		ShowIcon(labelProgress,spriteIcon_2,curConsumeData.consume_gold>curConsumeData.consume_diamond?1:2);
		discount.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// The previous preview is destroyed first so a reused row shows only one.
	/// </summary>
	private void SetGoods(int rewardOutputId)
	{
		if(goodsitem!=null)
		{
			GameObject.DestroyImmediate(goodsitem);
		}
		goodsitem=OutputManager.Instance.CreatLeftOrRightInstancesByOutputId(goods.transform,  rewardOutputId.ToString(), true, true,110, 110,3);
	}
	
	/// <summary>
	/// Puts the icon 5 units past the label's x plus its width: a label at x 20 with width 80 puts
	/// the icon at x 105. An i other than 1 or 2 leaves the sprite name empty.
	/// </summary>
	private void ShowIcon(UILabel label,UISprite sprite,int i=1)
	{
		string s=string.Empty;
		switch(i)
		{
		case 1:
			s="icon-gold coin";
			break;
		case 2:
			s="icon-diamond";
			break;
		}
		float x=label.transform.localPosition.x+label.width+5;
		sprite.transform.localPosition=new Vector3( x,sprite.transform.localPosition.y,sprite.transform.localPosition.z);
		sprite.spriteName=s;
		sprite.gameObject.SetActive(true);
	}
}
