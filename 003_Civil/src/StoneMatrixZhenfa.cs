/*
 * Runs a stone-inlay window with eighteen slots in three groups of 3, 6 and 9. Each slot is backed
 * by a StoneMatrixEntity in gameList whose State is 0 locked, 1 open or 2 filled. An equip starts
 * at ZhuangBei, which picks the group's first open slot; CG_LAW_EQUIP remembers the request in
 * lastOperation and sends it, and GC_LAW_EQUIP then applies that request to the slot and to
 * GlobalData.StoneDataMng. Slot clicks go through xieZai to toggle a highlight and info tip. After
 * slot changes, SetRightItem rebuilds the summed attribute rows and compares them with preList to
 * animate rows whose value grew.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class StoneMatrixZhenfa : WindowBase
{
	#region Attribute
	/// <summary>
	/// The group sizes add up to the 18 slots, and gameList, effectZFInlays and every real slot
	/// index share one layout: 0–2 for group 0, 3–8 for group 1 and 9–17 for group 2.
	/// </summary>
	public const int JingHuaCount = 3;
	public const int FuwenCount = 6;
	public const int YinjiCount = 9;

	protected GameObject gObjAttributeMount;
	protected GameObject gObjAttributePref;
	GameObject effectMountPanel;
	
	/// <summary>
	/// SetChangeValue writes the +value text on this label, and PlayValueChangeEffect shows the
	/// label and hides it again when its tween ends.
	/// </summary>
	protected GameObject valueChange;	//新增属性值动效位置
	
	protected UISprite btnSpriteJingHuaCao1;
	protected UISprite btnSpriteJingHuaCao2;
	protected UISprite btnSpriteJingHuaCao3;
	protected UISprite btnSpriteFuWen1;
	protected UISprite btnSpriteFuWen2;
	protected UISprite btnSpriteFuWen3;
	protected UISprite btnSpriteFuWen4;
	protected UISprite btnSpriteFuWen5;
	protected UISprite btnSpriteFuWen6;
	protected UISprite btnSpriteYinJi1;
	protected UISprite btnSpriteYinJi2;
	protected UISprite btnSpriteYinJi3;
	protected UISprite btnSpriteYinJi4;
	protected UISprite btnSpriteYinJi5;
	protected UISprite btnSpriteYinJi6;
	protected UISprite btnSpriteYinJi7;
	protected UISprite btnSpriteYinJi8;
	protected UISprite btnSpriteYinJi9;
	protected UISprite btnSpriteQingChu;
	protected UISprite btnSpriteZhengfaHecheng;
	protected UISprite btnSpriteZhenfaFenjie;
	protected UISprite btnSpriteZhengfaTujian;

	/// <summary>
	/// Slot sprites per group in on-screen order; InitGameList and InitEffect mount entities and
	/// inlay effects on them, so these arrays must be filled before either of them runs.
	/// </summary>
	private UISprite[] jingHuaSprites;
	private UISprite[] fuWenSprites;
	private UISprite[] yinJiSprites;

	protected UILabel localLabelZhenfashuxing;
	protected UILabel localLabeZhenfaHecheng;
	protected UILabel localLabelZhenfaFenjie;
	protected UILabel localLabelTuJian;

	private UIScrollView scrollview;
	StoneMatrixPanel matrixmodule;
	/// <summary>
	/// GC_LAW_EQUIP reads this to know which group, slot and model a server reply refers to, so
	/// only the most recently sent request is applied.
	/// </summary>
	C2064_CG_LAW_EQUIP_1003 lastOperation;
	GameObject effectZFInlay;
	/// <summary>
	/// One inlay effect per slot in real-index order, created once by InitEffect; effect_init keeps
	/// a second call from creating them again.
	/// </summary>
	List<GameObject> effectZFInlays = new List<GameObject>();
	bool effect_init;

	/// <summary>
	/// One highlight per group; SelectEffect shows at most one of them and moves all three to the
	/// clicked slot.
	/// </summary>
	private GameObject selectEffectJingHua;
	private GameObject selectEffectFuWen;
	private GameObject selectEffectYinJi;

	private StoneMatrixInfoTip stoneMatrixInfoTip;
	/// <summary>
	/// Real index (0–17) of the slot last clicked in xieZai, or -1 after a second click on the same
	/// filled slot has cleared the selection.
	/// </summary>
	private int selectRealIndex;
	#endregion

	#region Init
	/// <summary>
	/// Aggregated attributes from the previous SetRightItem call, used as the baseline for spotting
	/// which attribute grew; it is rebuilt at the end of every call.
	/// </summary>
	List<StoneMatrixDescription> preList = new List<StoneMatrixDescription>();
	/// <summary>
	/// One StoneMatrixEntity per real slot index, created once by InitGameList.
	/// </summary>
	List<StoneMatrixEntity> gameList = new List<StoneMatrixEntity>();
	/// <summary>
	/// Attribute row objects in display order, index 0 being the top row; each row is matched to
	/// its entry through the data.id of its StoneMatrixzhenfaItem.
	/// </summary>
	List<GameObject> attriDescs = new List<GameObject>();
	protected override void Initialize()
	{
		var panelTf = trans.Find("Panel");
		btnSpriteJingHuaCao1 = panelTf.Find("Caos/BtnSprite_jinghuacao1").GetComponent<UISprite>();
		btnSpriteJingHuaCao2 = panelTf.Find("Caos/BtnSprite_jinghuacao2").GetComponent<UISprite>();
		btnSpriteJingHuaCao3 = panelTf.Find("Caos/BtnSprite_jinghuacao3").GetComponent<UISprite>();
		btnSpriteFuWen1 = panelTf.Find("Caos/BtnSprite_fuwen1").GetComponent<UISprite>();
		btnSpriteFuWen2 = panelTf.Find("Caos/BtnSprite_fuwen2").GetComponent<UISprite>();
		btnSpriteFuWen3 = panelTf.Find("Caos/BtnSprite_fuwen3").GetComponent<UISprite>();
		btnSpriteFuWen4 = panelTf.Find("Caos/BtnSprite_fuwen4").GetComponent<UISprite>();
		btnSpriteFuWen5 = panelTf.Find("Caos/BtnSprite_fuwen5").GetComponent<UISprite>();
		btnSpriteFuWen6 = panelTf.Find("Caos/BtnSprite_fuwen6").GetComponent<UISprite>();
		btnSpriteYinJi1 = panelTf.Find("Caos/BtnSprite_yinji1").GetComponent<UISprite>();
		btnSpriteYinJi2 = panelTf.Find("Caos/BtnSprite_yinji2").GetComponent<UISprite>();
		btnSpriteYinJi3 = panelTf.Find("Caos/BtnSprite_yinji3").GetComponent<UISprite>();
		btnSpriteYinJi4 = panelTf.Find("Caos/BtnSprite_yinji4").GetComponent<UISprite>();
		btnSpriteYinJi5 = panelTf.Find("Caos/BtnSprite_yinji5").GetComponent<UISprite>();
		btnSpriteYinJi6 = panelTf.Find("Caos/BtnSprite_yinji6").GetComponent<UISprite>();
		btnSpriteYinJi7 = panelTf.Find("Caos/BtnSprite_yinji7").GetComponent<UISprite>();
		btnSpriteYinJi8 = panelTf.Find("Caos/BtnSprite_yinji8").GetComponent<UISprite>();
		btnSpriteYinJi9 = panelTf.Find("Caos/BtnSprite_yinji9").GetComponent<UISprite>();
		btnSpriteQingChu = panelTf.Find("BtnSprite_qingchu").GetComponent<UISprite>();
		effectMountPanel = transform.Find ("EffectPanel").gameObject;

		localLabelZhenfashuxing = panelTf.Find("Right/TOP/LocalLabel_zhenfashuxing").GetComponent<UILabel>();
		gObjAttributeMount = panelTf.Find("Right/TOP/GObj_AttributeMountPanel/Mount").gameObject;
		gObjAttributePref = panelTf.Find("Right/TOP/GObj_AttributePref").gameObject;
		btnSpriteZhengfaHecheng = panelTf.Find ("Right/Btn/BtnSprite_ZhengfaHecheng").GetComponent<UISprite>();
		btnSpriteZhenfaFenjie = panelTf.Find("Right/Btn/BtnSprite_ZhenfaFenjie").GetComponent<UISprite>();
		btnSpriteZhengfaTujian = panelTf.Find("Right/Btn/BtnSprite_ZhengfaTujian").GetComponent<UISprite>();
		localLabeZhenfaHecheng = panelTf.Find("Right/Btn/LocalLabel_ZhenfaHecheng").GetComponent<UILabel>();
		localLabelZhenfaFenjie = panelTf.Find("Right/Btn/LocalLabel_ZhenfaFenjie").GetComponent<UILabel>();
		localLabelTuJian = panelTf.Find("Right/Btn/LocalLabel_tujian").GetComponent<UILabel>();

		localLabelZhenfashuxing.text = LS.Str("stonematrix_zhenfashuxing");
		localLabeZhenfaHecheng.text = LS.Str("stonematrix_ZhenfaHecheng");
		localLabelZhenfaFenjie.text = LS.Str("stonematrix_fenjie");
		localLabelTuJian.text = LS.Str("stonematrix_tujian");

		scrollview = panelTf.Find("Right/TOP/GObj_AttributeMountPanel").GetComponent<UIScrollView>();
		valueChange = panelTf.Find("Right/TOP/Label_valueChange").gameObject;
		// AddMissingComponent reuses the tip component if the node already has one; the tip starts
		// hidden and keeps a reference back to this window.
		stoneMatrixInfoTip = panelTf.Find("Right/TopInfoTip").gameObject.AddMissingComponent<StoneMatrixInfoTip>();
		stoneMatrixInfoTip.Initialize();
		stoneMatrixInfoTip.HidTip();
		stoneMatrixInfoTip.stoneMatrixZhenfa = this;

		// Every slot button calls xieZai with its group and its position inside the group; the
		// other four buttons clear all slots or call into the parent panel.
		UIEventListener.Get(btnSpriteJingHuaCao1.gameObject).onClick = OnBtnSprite_jinghuacao1Click;
		UIEventListener.Get(btnSpriteJingHuaCao2.gameObject).onClick = OnBtnSprite_jinghuacao2Click;
		UIEventListener.Get(btnSpriteJingHuaCao3.gameObject).onClick = OnBtnSprite_jinghuacao3Click;
		UIEventListener.Get(btnSpriteFuWen1.gameObject).onClick = OnBtnSprite_fuwen1Click;
		UIEventListener.Get(btnSpriteFuWen2.gameObject).onClick = OnBtnSprite_fuwen2Click;
		UIEventListener.Get(btnSpriteFuWen3.gameObject).onClick = OnBtnSprite_fuwen3Click;
		UIEventListener.Get(btnSpriteFuWen4.gameObject).onClick = OnBtnSprite_fuwen4Click;
		UIEventListener.Get(btnSpriteFuWen5.gameObject).onClick = OnBtnSprite_fuwen5Click;
		UIEventListener.Get(btnSpriteFuWen6.gameObject).onClick = OnBtnSprite_fuwen6Click;
		UIEventListener.Get(btnSpriteYinJi1.gameObject).onClick = OnBtnSprite_yinji1Click;
		UIEventListener.Get(btnSpriteYinJi2.gameObject).onClick = OnBtnSprite_yinji2Click;
		UIEventListener.Get(btnSpriteYinJi3.gameObject).onClick = OnBtnSprite_yinji3Click;
		UIEventListener.Get(btnSpriteYinJi4.gameObject).onClick = OnBtnSprite_yinji4Click;
		UIEventListener.Get(btnSpriteYinJi5.gameObject).onClick = OnBtnSprite_yinji5Click;
		UIEventListener.Get(btnSpriteYinJi6.gameObject).onClick = OnBtnSprite_yinji6Click;
		UIEventListener.Get(btnSpriteYinJi7.gameObject).onClick = OnBtnSprite_yinji7Click;
		UIEventListener.Get(btnSpriteYinJi8.gameObject).onClick = OnBtnSprite_yinji8Click;
		UIEventListener.Get(btnSpriteYinJi9.gameObject).onClick = OnBtnSprite_yinji9Click;
		UIEventListener.Get(btnSpriteQingChu.gameObject).onClick = OnBtnSprite_qingchuClick;
		UIEventListener.Get(btnSpriteZhengfaHecheng.gameObject).onClick = OnBtnSprite_ZhengfaHechengClick;
		UIEventListener.Get(btnSpriteZhenfaFenjie.gameObject).onClick = OnBtnSprite_ZhenfaFenjieClick;
		UIEventListener.Get(btnSpriteZhengfaTujian.gameObject).onClick = OnBtnSprite_ZhengfaTujianClick;

		// These arrays map group-local positions to sprites, and InitGameList below mounts an
		// entity on each sprite, so they must exist first.
		jingHuaSprites = new UISprite[JingHuaCount];
		jingHuaSprites[0] = btnSpriteJingHuaCao1;
		jingHuaSprites[1] = btnSpriteJingHuaCao2;
		jingHuaSprites[2] = btnSpriteJingHuaCao3;
		fuWenSprites = new UISprite[FuwenCount];
		fuWenSprites[0] = btnSpriteFuWen1;
		fuWenSprites[1] = btnSpriteFuWen2;
		fuWenSprites[2] = btnSpriteFuWen3;
		fuWenSprites[3] = btnSpriteFuWen4;
		fuWenSprites[4] = btnSpriteFuWen5;
		fuWenSprites[5] = btnSpriteFuWen6;
		yinJiSprites = new UISprite[YinjiCount];
		yinJiSprites[0] = btnSpriteYinJi1;
		yinJiSprites[1] = btnSpriteYinJi2;
		yinJiSprites[2] = btnSpriteYinJi3;
		yinJiSprites[3] = btnSpriteYinJi4;
		yinJiSprites[4] = btnSpriteYinJi5;
		yinJiSprites[5] = btnSpriteYinJi6;
		yinJiSprites[6] = btnSpriteYinJi7;
		yinJiSprites[7] = btnSpriteYinJi8;
		yinJiSprites[8] = btnSpriteYinJi9;
		preList = new List<StoneMatrixDescription>();
		// Entities are created now, while InitEffect is put off one frame by StartInitEffect; Put
		// also calls InitEffect, and effect_init makes the second call return at once.
		InitGameList();
		StartCoroutine(StartInitEffect());
		// Caches the parent StoneMatrixPanel, which the merge, split and catalogue buttons call
		// into.
		SetMatrixModule();
		// Both reply handlers are removed in Dispose with the same keys and delegates, so the two
		// lists must stay in step.
		Messenger.AddListenerProtocol(20641012.ToString(),GC_LAW_CLEAR_EQUIP);
		Messenger.AddListenerProtocol(20641004.ToString(),GC_LAW_EQUIP);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListenerProtocol(20641012.ToString(),GC_LAW_CLEAR_EQUIP);
		Messenger.RemoveListenerProtocol(20641004.ToString(),GC_LAW_EQUIP);
	}

	protected override void Show()
	{
		base.Show();
		// isTweening is static and is only cleared at the end of Tween, so it is reset on each
		// show to let ZhuangBei work again.
		isTweening = false;
		// Slots are first locked or opened by player level, then RefreshData overwrites them from
		// the stored equip lists, and then a system request is sent.
		ShowLockState();
		RefreshData();
		StoneMatrixModel.Instance.CG_LAW_SYSTEM();
	}
	#endregion

	#region Process
	/// <summary>
	/// 显示界面
	/// </summary>
	public static void ShowPanel(StoneMatrixPanel matrixPanel)
	{
		WindowStack.Instance.OpenWindow(WindowResId.StoneMatrixZhenfaPanel, matrixPanel, false);
	}

	/// <summary>
	/// 关闭界面
	/// </summary>
	public static void ClosePanel()
	{
		StoneMatrixZhenfa panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel) as StoneMatrixZhenfa;
		if (panel == null)
			return;
		panel.Close();
	}

	public static void ZhuangBei(int type,int modelid)
	{
		StoneMatrixZhenfa panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel) as StoneMatrixZhenfa;
		if (panel == null)
			return;
		// Equip requests are dropped while an attribute row is still sliding.
		if (!isTweening)
		panel.zhuangBei(type,modelid);
	}

	/// <summary>
	/// 刷新数据
	/// </summary>
	public static void Refresh()
	{
		StoneMatrixZhenfa panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixZhenfaPanel) as StoneMatrixZhenfa;
		if (panel == null)
			return;
		panel.RefreshData();
	}
	#endregion

	IEnumerator StartInitEffect()
	{
		// Yielding null puts InitEffect off until the frame after Initialize.
		yield return null;
		InitEffect();
	}

	void zhuangBei(int type,int modelid)
	{
		// GetNextIndex returns a position inside the group, e.g. 2 for group 2 when slots 9 and 10
		// are filled and slot 11 is open; that position is sent with the group and lawId 0.
		int index = GetNextIndex(type);
		// -1 means the group has no open slot, so the player gets a message and nothing is sent.
		if (index == -1)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("stonematrix_MeiKongLe"));
			return;
		}
		CG_LAW_EQUIP (0,modelid, (byte)(type), (byte)(index));
	}

	void xieZai(int type,int loc,GameObject go)
	{
		// Turns group and local position into the real index: group 0 starts at 0, group 1 at 3
		// and group 2 at 9, so group 1 position 2 gives 5.
		int index = -1;
		if (type == 0) { index = 0;}
		else if (type == 1) { index = 3;}
		else if (type == 2) { index = 9;}
		index += loc;
		
		// A click counts as a new selection when it lands on a slot other than the selected one; a
		// repeat click on the same filled slot hides the tip and sets the selection to -1.
		bool isSelect = selectRealIndex != index;
		selectRealIndex = index;
		
		if (IsHas(index))
		{
			
			if (isSelect)
			{
				// The tip is given the filled slot's model id along with its group and local
				// position.
				stoneMatrixInfoTip.ShowTip((int)GetModelId(index), (byte)type,(byte)loc);
			}
			else
			{
				stoneMatrixInfoTip.HidTip();
			}
			selectRealIndex = isSelect ? index : -1;
			// With no clicked object the highlight is placed at Vector3.one.
			SelectEffect(type, isSelect,go != null ? go.transform.position : Vector3.one);
		}
		else
		{

			// Empty and locked slots never keep a highlight, and a locked one (state 0) also
			// reports the level at which it opens.
			SelectEffect(type, false, Vector3.one);
			stoneMatrixInfoTip.HidTip();
			if (GetState(index) == 0)
			{
				int level = GlobalData.StoneDataMng.OpenLevel(index);
				ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFormat("stonematrix_KaiFangDengji",level));
			}
		}
	}

	void InitEffect()
	{
		if (effect_init) {
			return;
		}
		effect_init = true;
		// Effects are added group by group in the same 3/6/9 order as gameList, so
		// effectZFInlays[i] belongs to real slot i, as Put expects.
		for (int i = 0; i < JingHuaCount; i++)
		{
			GameObject obj = ResourceLoader.Instantiate(ResPath.EffectsPath+"Effect_ZFinlayjinghua",jingHuaSprites[i].transform);
			obj.transform.localPosition = new Vector3(-3.32f,-10.0f,0);
			obj.SetActive(false);
			effectZFInlays.Add(obj);
		}

		for (int i = 0; i < FuwenCount; i++)
		{
			GameObject obj = ResourceLoader.Instantiate(ResPath.EffectsPath+"Effect_ZFinlayfuwen",fuWenSprites[i].transform);
			obj.transform.localPosition = new Vector3(-1.6f,1,0);
			obj.SetActive(false);
			effectZFInlays.Add(obj);
		}

		for (int i = 0; i < YinjiCount; i++)
		{
			GameObject obj = ResourceLoader.Instantiate(ResPath.EffectsPath+"Effect_ZFinlayyinji",yinJiSprites[i].transform);
			obj.transform.localPosition = new Vector3(-2.0f,-9.0f,0);
			obj.SetActive(false);
			effectZFInlays.Add(obj);
		}
		
		// SelectEffect dereferences these three highlights, so it needs InitEffect to have run;
		// the call below starts with all three hidden.
		selectEffectJingHua = ResourceLoader.Instantiate(ResPath.EffectsPath+"ui_zhenfa_jinghua", gameObject.transform);
		selectEffectFuWen = ResourceLoader.Instantiate(ResPath.EffectsPath+"ui_zhenfa_fuwen", gameObject.transform);
		selectEffectYinJi = ResourceLoader.Instantiate(ResPath.EffectsPath+"ui_zhenfa_yinji", gameObject.transform);
		SelectEffect(-1, false,gameObject.transform.position);
	}

	#region Logic
	/// <summary>
	/// 发送清阵法
	/// </summary>
	/// <param name="lawId"></param>
	public void CG_LAW_CLEAR_EQUIP(int lawId)
	{
		// Only sends the request; GC_LAW_CLEAR_EQUIP handles the reply and only reports errors.
		C2064_CG_LAW_CLEAR_EQUIP_1011 info = new C2064_CG_LAW_CLEAR_EQUIP_1011();
		info.lawId = lawId;
		NetService.Send(info);
	}

	//显示解锁界面

	public void ShowLockState()
	{
		// InitGameList returns at once when gameList is already filled, so entities are created
		// only on first use.
		InitGameList();
		int level = GlobalData.PlayerVo.Level;
		int levelReq = 0;
		for (int i = 0; i < 18; i++)
		{
			// An OpenLevel of -1 means the slot has no level requirement and is opened; otherwise
			// it opens once the player level reaches the required one, e.g. a level 30 player
			// stays locked out of a level 35 slot.
			levelReq = GlobalData.StoneDataMng.OpenLevel(i);
			if (levelReq == -1)
			{
				UnLock(i);
			}
			else
			{
				if (level >= levelReq)
				{
					UnLock(i);
				}
				else
				{
					Lock(i);
				}
			}
		}
	}

	public void UnLock(int loc)
	{
		gameList[loc].UnLock();
	}
	/// <summary>
	/// Maps the real index back to its group (0–2 to 0, 3–8 to 1, 9–17 to 2) and locks the entity
	/// with that group; indexes outside 0–17 change nothing.
	/// </summary>
	public void Lock(int loc)
	{
		if (loc>=0 && loc<3) {
			gameList [loc].Lock (0);
		} else if (loc>=3 && loc<9) {
			gameList [loc].Lock (1);
		} else if (loc>=9 && loc<18) {
			gameList [loc].Lock (2);
		}
	}
	
	/// <summary>
	/// A non-zero status is shown as an error; success needs no work in this handler.
	/// </summary>
	void GC_LAW_CLEAR_EQUIP (object obj)
	{
		C2064_GC_LAW_CLEAR_EQUIP info = (C2064_GC_LAW_CLEAR_EQUIP)obj;
		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return;
		}
	}

	void InitGameList()
	{
		// Runs only while the list is empty, so the placeholders and entities are created once.
		if (gameList.Count != 0) {
			return;
		}
		for (int i = 0; i < 18; i++)
		{
			// The null placeholders let each group's loop assign by real index (i, i + 3, i + 9).
			gameList.Add(null);
		}
		for (int i = 0; i < JingHuaCount; i++)
		{
			GameObject go = ResourceLoader.Instantiate("UI/StoneMatrix/StoneMatrixStoneEntity");
			go.gameObject.SetActive(true);
			StoneMatrixEntity item = go.AddComponent<StoneMatrixEntity>();
			item.SetMount(jingHuaSprites[i].transform);
			// Each entity starts locked with its group; ShowLockState and RefreshData set its real
			// state afterwards.
			item.Lock(0);
			gameList[i] = item;
		}
		for (int i = 0; i < FuwenCount; i++)
		{
			GameObject go = ResourceLoader.Instantiate("UI/StoneMatrix/StoneMatrixStoneEntity");
			go.gameObject.SetActive(true);
			StoneMatrixEntity item = go.AddComponent<StoneMatrixEntity>();
			item.SetMount(fuWenSprites[i].transform);
			item.Lock(1);
			gameList[i + 3] = item;
		}
		for (int i = 0; i < YinjiCount; i++)
		{
			GameObject go = ResourceLoader.Instantiate("UI/StoneMatrix/StoneMatrixStoneEntity");
			go.gameObject.SetActive(true);
			StoneMatrixEntity item = go.AddComponent<StoneMatrixEntity>();
			item.SetMount(yinJiSprites[i].transform);
			item.Lock(2);
			gameList[i + 9] = item;
		}
	}

	/// <summary>
	/// True only for a filled slot (state 2).
	/// </summary>
	public bool IsHas(int index)
	{
		return gameList[index].State == 2;
	}

	//0 未解锁, 1 已解锁, 2 已装备
	public int GetState(int index)
	{
		return gameList[index].State;
	}

	public int GetModelId(int index)
	{
		return gameList[index].ItemModelId;
	}

	//获得模块脚本
	void SetMatrixModule()
	{
		matrixmodule = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixPanel) as StoneMatrixPanel;
	}
	
	/// <summary>
	/// 刷新
	/// </summary>
	public void RefreshData()
	{
		// Each listRune holds one group's equip list and is dispatched by runeType; null entries
		// and other types are skipped, and a group with no entry keeps its current slot states.
		listRune[] runes = GlobalData.StoneDataMng.GetMainInfo(); ;
		if (runes != null && runes.Length > 0) {
			for (int i = 0; i < runes.Length; i++)
			{
				if (runes[i] == null)
				{
					continue;
				}
				if (runes[i].runeType == 0)
				{
					SetJinghua(runes[i]);
				}
				else if (runes[i].runeType == 1)
				{
					SetFuwen(runes[i]);
				}
				else if (runes[i].runeType == 2)
				{
					SetYinji(runes[i]);
				}
			}
		}
		// isRefresh true rebuilds the rows without playing change effects.
		SetRightItem (true);
	}
	public void Put(int type, int index,int modelId)
	{
		// Same base-0/3/9 mapping as xieZai; the entity is filled, InitEffect makes sure the
		// effect list exists, and the slot's effect is switched off and on to restart it.
		int r_index = -1;
		if (type == 0)
		{
			r_index = index;
		}
		if (type == 1)
		{
			r_index = index + 3;
		}
		if (type == 2)
		{
			r_index = index + 9;
		}
		gameList [r_index].ZhenfaGetIn (modelId);
		InitEffect ();
		Messenger.Broadcast("PLAY_MATRIX_EFFECT");
		effectZFInlays[r_index].SetActive(false);
		effectZFInlays[r_index].SetActive(true);
	}
	public void Hide(int type, int index)
	{
		// Same mapping as Put, but the entity is emptied and no effect plays.
		int r_index = -1;
		if (type == 0)
		{
			r_index = index;
		}
		if (type == 1)
		{
			r_index = index + 3;
		}
		if (type == 2)
		{
			r_index = index + 9;
		}
		gameList[r_index].ZhenfaGetOut();
	}

	/// <summary>
	/// 设置精华草
	/// </summary>
	void SetJinghua(listRune rune)
	{
		// An entry with itemId 0 is open and empty, a non-zero itemId is filled, and a slot past
		// the list's length is locked, e.g. a list [0, id] leaves slot 0 open, slot 1 filled and
		// slot 2 locked. A null or empty list locks the whole group.
		if (rune.equipList != null && rune.equipList.Length > 0)
		{
			for (int i = 0; i < JingHuaCount; i++)
			{
				if (i < rune.equipList.Length)
				{
					int modelId = rune.equipList[i].itemId;
					if (modelId == 0)
					{
						gameList[i].UnLock();
					}
					else
					{
						gameList[i].ZhenfaGetIn(modelId);
					}
				}
				else
				{
					gameList[i].Lock(0);
				}

			}
		}
		else
		{
			for (int i = 0; i < JingHuaCount; i++)
			{
				gameList[i].Lock(0);
			}
		}
	}

	/// <summary>
	/// 设置符文
	/// </summary>
	void SetFuwen(listRune rune)
	{
		// Same rules as SetJinghua, offset by 3 into gameList.
		int startIndex = 3;
		if (rune.equipList != null && rune.equipList.Length > 0)
		{
			for (int i = 0; i < FuwenCount; i++)
			{
				if (i < rune.equipList.Length)
				{
					int modelId = rune.equipList[i].itemId;
					if (modelId == 0)
					{
						gameList[i + startIndex].UnLock();
					}
					else
					{
						gameList[i + startIndex].ZhenfaGetIn(modelId);
					}
				}
				else
				{
					gameList[i + startIndex].Lock(1);
				}

			}
		}
		else
		{
			for (int i = 0; i < FuwenCount; i++)
			{
				gameList[i + startIndex].Lock(1);
			}
		}
	}

	/// <summary>
	/// 设置印记
	/// </summary>
	void SetYinji(listRune rune)
	{
		// Same rules as SetJinghua, offset by 9 into gameList.
		int startIndex = 9;
		if (rune.equipList != null && rune.equipList.Length > 0)
		{
			for (int i = 0; i < YinjiCount; i++)
			{
				if (i < rune.equipList.Length)
				{
					int modelId = rune.equipList[i].itemId;
					if (modelId == 0)
					{
						gameList[i + startIndex].UnLock();
					}
					else
					{
						gameList[i + startIndex].ZhenfaGetIn(modelId);
					}
				}
				else
				{
					gameList[i + startIndex].Lock(2);
				}

			}
		}
		else
		{
			for (int i = 0; i < YinjiCount; i++)
			{
				gameList[i + startIndex].Lock(2);
			}
		}
	}
	#endregion

	#region Attribute
	/// <summary>
	/// Linear search by Name, returning the first matching position or -1.
	/// </summary>
	int ContainsValue(List<StoneMatrixDescription> desList, string name)
	{
		for (int i = 0; i < desList.Count; i++)
		{
			if (desList [i].Name == name) {
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Rebuilds the right-hand attribute rows from the filled slots; with isRefresh false, entries
	/// that grew play their effect, and an existing row that grew slides to the top.
	/// </summary>
	public void SetRightItem(bool isRefresh = false)
	{
		// 重新组织显示数据
		List<StoneMatrixDescription> attrs = new List<StoneMatrixDescription>();
		Law_stone_attrData attr = new Law_stone_attrData();
		int index = -1, changedIndex = -1;
		bool isNew = false;
		
		// Only filled slots contribute, and entries sharing a Name are summed into the first one,
		// which keeps that first stone's id, e.g. two stones with the same name at 10 and 5 give
		// one entry of 15.
		for (int i = 0; i < gameList.Count; i++)
		{
			StoneMatrixEntity entity = gameList[i];
			if (entity.State != 2)
				continue;
			
			StoneMatrixDescription sdes = new StoneMatrixDescription();
			int mId = entity.ItemModelId;
			sdes.id = mId;
			attr = GlobalData.StoneDataMng.GetData(mId);
			
			sdes.Name = attr.name;
			sdes.attrType = attr.attrType;
			
			// The attributes field holds three '_'-separated parts: value type, attribute type and
			// value; parsing with the invariant culture lets a '.' decimal work in any locale.
			var attrs_ = attr.attributes.Split('_');
			string vType = attrs_[0];	//值类型
			string pType = attrs_[1];	//属性类型
			string vStr = attrs_[2];	//属性值
			
			sdes.value = float.Parse(vStr, System.Globalization.CultureInfo.InvariantCulture);
			
			sdes.isPercent = StoneMatrixBagItem.IsPercent(pType,vType);
			// Every entry starts marked as changed, and the comparison below clears the mark when
			// the value did not grow.
			sdes.isChange = true;
			
			index = ContainsValue(attrs,sdes.Name);
			if (index == -1) {
				attrs.Add(sdes);
			}
			else {
				attrs[index].value +=sdes.value;
			}
		}
		
		// With no baseline, as on the first call or after nothing was filled, the entries are just
		// copied into the baseline and none is moved to the top.
		if (preList!=null && preList.Count == 0) {
			for (int i = 0; i < attrs.Count; i++)
			{
				StoneMatrixDescription sde = attrs[i];
				preList.Add(sde);
			}
		}  else {
			// Each entry is looked up in the baseline by attrType. An old value equal or larger
			// clears the mark; a smaller one writes the gain to the value label, e.g. 10 before
			// and 15 now gives '+5'. isNew is set when a grown entry is not the first one, and
			// reset by any entry with no baseline match.
			for (int i = 0; i < attrs.Count; i++)
			{
				StoneMatrixDescription new_sde = attrs [i];
				bool isChexk = false;
				for (int j = 0; j < preList.Count; j++) {
					StoneMatrixDescription pre_sde = preList [j];
					if (pre_sde.attrType == new_sde.attrType) {
						if (pre_sde.value >= new_sde.value) {
							new_sde.isChange = false;
						} else {
							SetChangeValue (new_sde.value-pre_sde.value,new_sde.isPercent);
							if (i!=0) {
								isNew = true;
							}
						}
						isChexk = true;
						break;
					} else {
						new_sde.isChange = true;
					}
				}
				// changedIndex ends up as the last marked entry, which is moved to the top below.
				if (new_sde.isChange) {
					changedIndex = i;
				}
				if (!isChexk) {
					isNew = false;
				}
			}	
		}
		
		if (changedIndex != -1) {
			StoneMatrixDescription sde = attrs[changedIndex];
			attrs.RemoveAt(changedIndex);
			attrs.Insert(0, sde);
		}
		// 清除已经不存在的属性 
		for (int i = attriDescs.Count - 1; i >= 0; i--) {
			var item = attriDescs[i].GetComponent<StoneMatrixzhenfaItem>();
			// A row is kept only if some current entry carries its data.id.
			bool isR = false;
			for (int j = 0; j < attrs.Count; j++) {
				var attr_ = attrs[j];
				if (attr_.id == item.data.id) {
					isR = true;
					break;
				}
			}
			// Walking the rows backward stops RemoveAt from skipping the row after a removed one.
			if (!isR) {
				GameObject.Destroy(attriDescs[i]);
				attriDescs.RemoveAt(i);
			}
		}
		
		// The baseline is rebuilt from the current entries as each row is placed.
		preList.Clear ();
		for (int i = 0; i < attrs.Count; i++)
		{
			bool isHas = false;
			foreach (var item in attriDescs) {
				var sde = item.GetComponent<StoneMatrixzhenfaItem>();
				if (attrs[i].id == sde.data.id) {
					isHas = true;
					break;
				}
			}
			
			GameObject go = null;
			if (!isHas) {
				// New rows go in at the top of attriDescs.
				go = NGUITools.AddChild(gObjAttributeMount, gObjAttributePref);
				go.SetActive(true);
				attriDescs.Insert(0,go);
			}
			else 
			{
				// An existing row is found by id and reused.
				go = GetAttriDescsObj(attrs[i].id);
			}
			
			// Reused rows keep their one component; GetAttriDescsObj and the cleanup above
			// read the row's data through GetComponent.
			var sde_item = go.AddMissingComponent<StoneMatrixzhenfaItem>();
			sde_item.data = attrs[i];
			// Effects play only outside a refresh and only for marked entries; the value label
			// pops only when isNew was set.
			if (sde_item.data.isChange && !isRefresh) {
				if (isHas) {	//属性已经出现过，现在是更改强化等级
					// An existing row is slid to the top by Tween, which also reorders attriDescs
					// once the move ends.
					StartCoroutine(Tween(GetAttriDescsIndex(attrs[i].id)));
				}
				sde_item.PlayEffect();
				if (isNew) {
					PlayValueChangeEffect();
				}
			}
			
			preList.Add(attrs[i]);
		}
		for (int i = 0; i <attriDescs.Count; i++) {
			var item = attriDescs[i];
			// Rows are stacked 30 units apart in list order, e.g. the third row sits at y = -60.
			item.transform.localPosition = new Vector3(0,0 - i * 30,0);
		}
		
		scrollview.ResetPosition();
	}

	/// <summary>
	/// Static, so every instance shares it; it is true while Tween runs, and ZhuangBei checks it.
	/// </summary>
	public static bool isTweening = false;
	
	/// <summary>
	/// Each row above index slides to the position of the row below it, and the row at index slides
	/// to the top row's spot; after 0.5 s it is moved to position 0 so the list order matches the
	/// screen. With index 2, rows 0 and 1 move down one place and row 2 goes to the top.
	/// </summary>
	private IEnumerator Tween(int index)
	{
		isTweening = true;
		if (attriDescs != null && attriDescs.Count > 0) {
			var p = attriDescs[0].transform.localPosition;
			for (int i =0; i < attriDescs.Count; i++) {
				if (i < index) {
					var p1 = attriDescs[i + 1].transform.localPosition;
					TweenPosition.Begin(attriDescs[i],0.5f,p1);
				}
				
			}
			TweenPosition.Begin(attriDescs[index],0.5f,p);
		}
		yield return new WaitForSeconds(0.5f);
		var item = attriDescs[index];
		attriDescs.RemoveAt(index);
		attriDescs.Insert(0,item);
		isTweening = false;
	}
	
	/// <summary>
	/// Linear search for the row whose data.id matches, returning null when none does.
	/// </summary>
	private GameObject GetAttriDescsObj(int id)
	{
		for (int j = 0; j < attriDescs.Count; j++) {
			var item = attriDescs[j];
			var sdesItem = item.GetComponent<StoneMatrixzhenfaItem>();
			if (id == sdesItem.data.id) {
				return item;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same search as GetAttriDescsObj, returning the row's position or -1.
	/// </summary>
	private int GetAttriDescsIndex(int id)
	{
		for (int j = 0; j < attriDescs.Count; j++) {
			var item = attriDescs[j];
			var sdesItem = item.GetComponent<StoneMatrixzhenfaItem>();
			if (id == sdesItem.data.id) {
				return j;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Returns the position inside the group of its first open (state 1) slot, or -1 when none is
	/// open or type is not 0–2.
	/// </summary>
	public int GetNextIndex (int type)
	{
		if (type == 0) {
			for (int i = 0;i<3;i++) {
				if (gameList[i].State == 1) {
					return i;
				}
			}
		} else if (type == 1) {
			for (int i = 3;i<9;i++) {
				if (gameList[i].State == 1) {
					return i-3;
				}
			}
		} else if (type == 2) {
			for (int i = 9;i<18;i++) {
				if (gameList[i].State == 1) {
					return i-9;
				}
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Attaches a new row component holding the data and, for a changed entry, restarts its effect
	/// and the value label.
	/// </summary>
	void SetRightItem2(GameObject obj, StoneMatrixDescription data)
	{
		var item = obj.AddComponent<StoneMatrixzhenfaItem>();
		item.data = data;
		if (data.isChange)
		{
			item.effectGo.SetActive(false);
			item.effectGo.SetActive(true);
			PlayValueChangeEffect();
		}
	}
	#endregion

	#region Button Click
	void OnBtnSprite_jinghuacao1Click(GameObject obj)
	{
		xieZai (0, 0,obj);
	}
	
	void OnBtnSprite_jinghuacao2Click(GameObject obj)
	{
		xieZai (0, 1,obj);
	}
	
	void OnBtnSprite_jinghuacao3Click(GameObject obj)
	{
		xieZai (0, 2,obj);
	}

	void OnBtnSprite_fuwen1Click(GameObject obj)
	{
		xieZai (1, 0,obj);
	}

	void OnBtnSprite_fuwen2Click(GameObject obj)
	{
		xieZai (1, 1,obj);
	}

	void OnBtnSprite_fuwen3Click(GameObject obj)
	{
		xieZai (1, 2,obj);
	}

	void OnBtnSprite_fuwen4Click(GameObject obj)
	{
		xieZai (1, 3,obj);
	}

	void OnBtnSprite_fuwen5Click(GameObject obj)
	{
		xieZai (1, 4,obj);
	}

	void OnBtnSprite_fuwen6Click(GameObject obj)
	{
		xieZai (1, 5,obj);
	}

	void OnBtnSprite_yinji1Click(GameObject obj)
	{
		xieZai (2, 0,obj);
	}
	
	void OnBtnSprite_yinji2Click(GameObject obj)
	{
		xieZai (2, 1,obj);
	}
	
	void OnBtnSprite_yinji3Click(GameObject obj)
	{
		xieZai (2, 2,obj);
	}
	
	void OnBtnSprite_yinji4Click(GameObject obj)
	{
		xieZai (2, 3,obj);
	}
	
	void OnBtnSprite_yinji5Click(GameObject obj)
	{
		xieZai (2, 4,obj);
	}
	
	void OnBtnSprite_yinji6Click(GameObject obj)
	{
		xieZai (2, 5,obj);
	}
	
	void OnBtnSprite_yinji7Click(GameObject obj)
	{
		xieZai (2, 6,obj);
	}
	
	void OnBtnSprite_yinji8Click(GameObject obj)
	{
		xieZai (2, 7,obj);
	}
	
	void OnBtnSprite_yinji9Click(GameObject obj)
	{
		xieZai (2, 8,obj);
	}

	void OnBtnSprite_qingchuClick(GameObject obj)
	{
		// After confirmation, sends a clear request with lawId 0, asks for the system data again
		// and refreshes the bag list.
		ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("stonematrix_ZhaiChuSuoYou"), () =>
		                                               {
			CG_LAW_CLEAR_EQUIP (0);
			StoneMatrixModel.Instance.CG_LAW_SYSTEM();
			StoneMatrixPanel.RefreshLeftBag();
		}, LS.Str("queren_10"));
	}

	void OnBtnSprite_ZhengfaHechengClick(GameObject obj)
	{
		// These three buttons rely on matrixmodule, which SetMatrixModule cached during
		// Initialize.
		matrixmodule.ShowHeCheng();
	}

	void OnBtnSprite_ZhenfaFenjieClick(GameObject obj)
	{
		matrixmodule.ShowFenJie();
	}

	void OnBtnSprite_ZhengfaTujianClick(GameObject obj)
	{
		matrixmodule.ShowTujian();
	}

	/// <summary>
	/// 发送请求装备阵法宝石
	/// </summary>
	/// <param name="lawId"></param>
	/// <param name="modelId"></param>
	/// <param name="rune"></param>
	/// <param name="index"></param>
	public void CG_LAW_EQUIP(int lawId, int modelId, byte rune, byte index)
	{
		// The tip and the highlight are hidden before the request goes out.
		stoneMatrixInfoTip.HidTip();
		SelectEffect(-1,false,Vector3.one);
		C2064_CG_LAW_EQUIP_1003 info = new C2064_CG_LAW_EQUIP_1003();
		info.lawId = lawId;
		info.modelId = modelId;
		info.rune = rune;
		info.index = index;
		// Stored so GC_LAW_EQUIP can apply the result; each newer request replaces it.
		lastOperation = info;
		NetService.Send(info);
	}
	
	void GC_LAW_EQUIP (object obj)
	{
		C2064_GC_LAW_EQUIP info = (C2064_GC_LAW_EQUIP)obj;
		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return;
		}
		// A remembered modelId of 0 means the slot is emptied; otherwise the model is put in. Both
		// the entity and StoneDataMng are updated, so the view and the stored data agree.
		if (lastOperation.modelId == 0)
		{
			Hide(lastOperation.rune, lastOperation.index);
			GlobalData.StoneDataMng.GetOut(lastOperation.rune, lastOperation.index);
			
		}
		else
		{
			AudioManager.Play(AudioEnum.StoneMatrix_501);
			Put(lastOperation.rune, lastOperation.index, lastOperation.modelId);
			GlobalData.StoneDataMng.PutIn(lastOperation.rune, lastOperation.index, lastOperation.modelId);
		}
		// isRefresh false lets grown attributes animate, then the bag list and the red tips are
		// refreshed.
		SetRightItem (false);
		StoneMatrixPanel.RefreshLeftBag();
		Messenger.Broadcast("StoneMatrixEvent_UpdateRedTips");
	}
	#endregion

	#region Effect
	/// <summary>
	/// Percent values arrive as fractions, so 0.0525 becomes '+5.25%'; other values are rounded to
	/// two places, e.g. 3.456 gives '+3.46'.
	/// </summary>
	public void SetChangeValue(float v,bool isP)
	{
		string vStr = string.Empty;
		if (isP) {
			v *= 100;
			v = (float)System.Math.Round(v, 2);	//保留2位 
			vStr = "+" + v + "%";
		} else {
			v = (float)System.Math.Round(v, 2);	//保留2位 
			vStr = "+" + v;
		}
		
		valueChange.GetComponent<UILabel>().text = vStr;
	}
	
	/// <summary>
	/// Restarts the label's position tween from its start with a 1.25 s duration and hides the
	/// label when the tween ends.
	/// </summary>
	public void PlayValueChangeEffect()
	{
		valueChange.SetActive(true);
		TweenPosition tp = valueChange.GetComponent<TweenPosition>();
		tp.duration = 1.25f;
		tp.ResetToBeginning();
		tp.PlayForward();
		tp.SetOnFinished(()=>{
			valueChange.SetActive(false);
		});
	}

	/// <summary>
	/// A type of -1 or isShow false hides all three highlights, though their positions are still
	/// set.
	/// </summary>
	private void SelectEffect(int type, bool isShow, Vector3 position)
	{
		selectEffectJingHua.SetActive(isShow && type==0);
		selectEffectFuWen.SetActive(isShow && type==1);
		selectEffectYinJi.SetActive(isShow && type==2);
		selectEffectJingHua.transform.position = position;
		selectEffectFuWen.transform.position = position;
		selectEffectYinJi.transform.position = position;

	}
	#endregion

}
