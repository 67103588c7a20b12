/*
 * Drives one clickable route row. UpdateInfo stores the route entry, fills in the icon, name and
 * recommend badge, and asks CheckOpen whether the route can be used now, then tints the row to
 * match. A click either navigates, when the route is open, or shows a tooltip explaining why it is
 * not. The entry's type selects the family of destination, and its function_id or target_id
 * selects the exact window or target. CheckOpen, OnClickPlace and CheckUnOpenErrorMessage branch
 * on largely the same type and function id values, so a new route usually needs matching cases in
 * all three.
 */
using Civil.CommonItem;
using Civil.Data;
using UnityEngine;

public class OutputGoToPlace : MonoBehaviour
{
	private void Awake()
	{
		this.spriteIcon = base.transform.Find("Sprite_Icon").GetComponent<UISprite>();
		this.spriteRecommend = base.transform.Find("Sprite_Quality").GetComponent<UISprite>();
		this.labelRecommend = (this.spriteRecommend.transform.FindChild("Label").GetComponent<UILabel>() as UILabel);
		this.labelName = base.transform.Find("Label_Name").GetComponent<UILabel>();
		// The recommend label text is set only once here, since UpdateInfo later changes only its
		// color.
		this.labelRecommend.text = LS.StrWithCharp("vip_recharge_recommend");
		// A click anywhere on the row reaches OnClickPlace, so gotoData must already have been set
		// by UpdateInfo before the first click.
		UIEventListener.Get(base.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClickPlace);
	}

	private void OnClickPlace(GameObject go)
	{
		// isOpen holds the value from the last UpdateInfo; the route state is not read again at
		// click time.
		if (this.isOpen)
		{
			int function_id = this.gotoData.function_id;
			// Type 4 closes every window first and then falls into the second switch, which
			// broadcasts the boss fight event for the same type.
			switch (this.gotoData.type)
			{
			case 4:
				WindowStack.Instance.DestoryAll();
				break;
			}
			switch (this.gotoData.type)
			{
			case 1:
				this.JumpShop(function_id);
				break;
			case 2:
			{
				// Type 2 requests the target city's exploration info, opens the town battle
				// window, and then selects the city on the panel it opened.
				CitySystemItemVo citySystemItemVo = GlobalData.CitySystemVo.CityDictionary[this.gotoData.target_id];
				CitySystemDataModel.Instance.CG_GET_EXPLORE_INFO(citySystemItemVo.Id);
				WindowQueueManager.Instance.Goto(WindowSourceType.CityAttack_TownBattle, null);
				// The panel is fetched right after Goto, so the code expects Goto to have already
				// put it on the window stack; types 3, 5 and 7 rely on the same order.
				CityDiscoveryPanel cityDiscoveryPanel = WindowStack.Instance.GetWindow(WindowResId.CityDiscoveryPanel) as CityDiscoveryPanel;
				cityDiscoveryPanel.SetCityId(citySystemItemVo.Id);
				break;
			}
			case 3:
			{
				WindowQueueManager.Instance.Goto(WindowSourceType.CityReset_TownReset, null);
				CitySystemItemVo citySystemItemVo2 = GlobalData.CitySystemVo.CityDictionary[this.gotoData.target_id];
				CitySweepPanel citySweepPanel = WindowStack.Instance.GetWindow(WindowResId.CitySweepPanel) as CitySweepPanel;
				citySweepPanel.Show(citySystemItemVo2);
				break;
			}
			case 4:
				Messenger.Broadcast<int>(CitySystemModuleEvent.ENTRY_OF_FIGHT_BOSS.ToString(), this.gotoData.target_id);
				break;
			case 5:
			{
				WindowQueueManager.Instance.Goto(WindowSourceType.RisingSun_MainPanel, null);
				CruciataPanel cruciataPanel = WindowStack.Instance.GetWindow(WindowResId.CruciataPanel) as CruciataPanel;
				cruciataPanel.SetPanel(this.gotoData.target_id);
				break;
			}
			case 6:
				// A function id other than 14 or 19 makes JumptoOther do nothing.
				JumptoOther(function_id);
				break;
			case 7:
			{
				WindowQueueManager.Instance.Goto(WindowSourceType.SailWar_MainPanel, null);
				BigSailPanel bigSailPanel = WindowStack.Instance.GetWindow(WindowResId.BigSailPanel) as BigSailPanel;
				bigSailPanel.EnterSpecialPoint(this.gotoData.target_id);
				break;
			}
			case 8:
				this.JumpRelicFuBen(function_id);
				break;
			}
		}
		else
		{
			// Closed routes come here; the message depends on whether the whole feature is locked
			// or only the specific target.
			this.CheckUnOpenErrorMessage(this.gotoData.function_id);
		}
	}

	/// <summary>
	/// Maps a shop function id to its window; any id other than 3, 34, 43, 50 or 62 leaves the
	/// click without effect.
	/// </summary>
	private void JumpShop(int functionId)
	{
		int shopFunctionId = functionId;
		if (shopFunctionId != 3)
		{
			if (shopFunctionId != 34)
			{
				if (shopFunctionId != 43)
				{
					if (shopFunctionId != 50)
					{
						if (shopFunctionId == 62)
						{
							WindowQueueManager.Instance.Goto(WindowSourceType.HappyShop, null);
						}
					}
					else
					{
						// Sets the store view type from the entry's type value before the store
						// window opens.
						GlobalData.StoresBaseVO.CurrentType = (StoreBaseVO.StoreType)this.gotoData.type;
						WindowQueueManager.Instance.Goto(WindowSourceType.OtherStore, null);
					}
				}
				else
				{
					WindowQueueManager.Instance.Goto(WindowSourceType.GangIst, null);
					GangPanel gangPanel = WindowStack.Instance.GetWindow(WindowResId.GangPanel) as GangPanel;
					// The gang route opens the gang panel first and then asks that panel to open
					// its shop.
					gangPanel.SetRequestOpenShop();
				}
			}
			else
			{
				WindowQueueManager.Instance.Goto(WindowSourceType.UnionShop, null);
			}
		}
		else
		{
			WindowQueueManager.Instance.Goto(WindowSourceType.TimeShop, null);
		}
	}

	/// <summary>
	/// Static, so it needs no row instance; id 14 also plays the popup sound before its window
	/// opens.
	/// </summary>
	public static void JumptoOther(int tmpName)
	{
		int otherFunctionId = tmpName;
		if (otherFunctionId != 14)
		{
			if (otherFunctionId == 19)
			{
				WindowQueueManager.Instance.Goto(WindowSourceType.StarSystem, null);
			}
		}
		else
		{
			AudioManager.Play(AudioEnum.Audio_Popup_Window);
			WindowQueueManager.Instance.Goto(WindowSourceType.SuiteWindow, null);
		}
	}

	private void JumpRelicFuBen(int jumpId)
	{
		int relicFunctionId = jumpId;
		// The nested switches act as one lookup: 55, 56, 57, 58, 61 and 65 each open one window,
		// and any other id does nothing.
		switch (relicFunctionId)
		{
		case 55:
			WindowQueueManager.Instance.Goto(WindowSourceType.TrinityGhostRoom, null);
			break;
		default:
			switch (relicFunctionId)
			{
			case 61:
				WindowQueueManager.Instance.Goto(WindowSourceType.FightingMonster, null);
				break;
			default:
				switch (relicFunctionId)
				{
				case 65:
					WindowQueueManager.Instance.Goto(WindowSourceType.MayaLandDreamlandFuben, null);
					break;
				}
				break;
			}
			break;
		case 57:
			WindowQueueManager.Instance.Goto(WindowSourceType.UndeadJail, null);
			break;
		case 58:
			WindowQueueManager.Instance.Goto(WindowSourceType.StarBattle, null);
			break;
		case 56:
			WindowQueueManager.Instance.Goto(WindowSourceType.YggdrasilBranch, null);
			break;
		}
	}

	/// <summary>
	/// Must run before the row is clicked, because click handling and CheckUnOpenErrorMessage read
	/// the gotoData and isOpen set here.
	/// </summary>
	public void UpdateInfo(Output_gotoData mData)
	{
		this.gotoData = mData;
		// The icon sprite name is the icon id written as decimal text.
		this.spriteIcon.spriteName = this.gotoData.icon_id.ToString();
		this.labelName.text = this.gotoData.target_name;
		// best == 1 shows the recommend badge; any other value hides it.
		this.spriteRecommend.gameObject.SetActive(this.gotoData.best == 1);
		this.isOpen = this.CheckOpen(mData);
		// Open rows get white art and a green name; closed rows are darkened with black art, a
		// gray badge label and a white name.
		if (this.isOpen)
		{
			this.spriteIcon.color = Color.white;
			this.spriteRecommend.color = Color.white;
			this.labelRecommend.color = Color.white;
			this.labelName.color = Color.green;
		}
		else
		{
			this.spriteIcon.color = Color.black;
			this.spriteRecommend.color = Color.black;
			this.labelRecommend.color = Color.gray;
			this.labelName.color = Color.white;
		}
	}

	/// <summary>
	/// Returns false for any type or function id without a case, so unknown routes look closed and
	/// their clicks take the tooltip path.
	/// </summary>
	private bool CheckOpen(Output_gotoData mData)
	{
		bool result = false;
		switch (mData.type)
		{
		case 1:
		{
			int function_id = mData.function_id;
			if (function_id != 3)
			{
				if (function_id != 34)
				{
					if (function_id != 43)
					{
						if (function_id != 50)
						{
							if (function_id == 62)
							{
								result = GlobalData.FunctionOpenVO.GetState(EFunctions.HAPPY_SHOP);
							}
						}
						else
						{
							result = GlobalData.FunctionOpenVO.GetState(EFunctions.MALL);
						}
					}
					else
					{
						// The gang shop needs both the gang feature unlocked and the player in a
						// gang; CheckUnOpenErrorMessage gives a separate message for each reason.
						result = (GlobalData.FunctionOpenVO.GetState(EFunctions.GANG) && GlobalData.GangDataMng.HasGang());
					}
				}
				else
				{
					result = GlobalData.FunctionOpenVO.GetState(EFunctions.SHENGXING);
				}
			}
			else
			{
				result = GlobalData.FunctionOpenVO.GetState(EFunctions.SHOP);
			}
			break;
		}
		case 2:
		{
			CitySystemItemVo citySystemItemVo = GlobalData.CitySystemVo.CityDictionary[mData.target_id];
			// City routes (types 2 to 4) need the city marked passed plus the feature flag for
			// that type, and target_id is looked up directly in the city dictionary.
			result = (citySystemItemVo.IsPassed && GlobalData.FunctionOpenVO.GetState(EFunctions.Expedition));
			break;
		}
		case 3:
		{
			CitySystemItemVo citySystemItemVo2 = GlobalData.CitySystemVo.CityDictionary[mData.target_id];
			result = (citySystemItemVo2.IsPassed && GlobalData.FunctionOpenVO.GetState(EFunctions.City_sweep));
			break;
		}
		case 4:
		{
			CitySystemItemVo citySystemItemVo3 = GlobalData.CitySystemVo.CityDictionary[mData.target_id];
			result = (citySystemItemVo3.IsPassed && GlobalData.FunctionOpenVO.GetState(EFunctions.City_fight));
			break;
		}
		case 5:
		{
			FortData frotById = GlobalData.CruciataVO.GetFrotById(mData.target_id);
			// A fort route counts as open for any fort state other than LOCK.
			result = (frotById.state != FortState.LOCK);
			break;
		}
		case 6:
		{
			int function_id2 = mData.function_id;
			// Only ids 14 and 19 are open, the same two ids that JumptoOther handles.
			if (function_id2 != 14)
			{
				if (function_id2 == 19)
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
			break;
		}
		case 7:
		{
			// A sail route needs the sail feature unlocked and isPass to be true for target_id.
			result = (GlobalData.FunctionOpenVO.GetState(EFunctions.SAIL) && GlobalData.BigSailVO.isPass(mData.target_id));
			break;
		}
		case 8:
		{
			int function_id3 = mData.function_id;
			switch (function_id3)
			{
			case 55:
				result = GlobalData.FunctionOpenVO.GetState(EFunctions.PHANTOM);
				break;
			default:
				switch (function_id3)
				{
				case 61:
					result = GlobalData.FunctionOpenVO.GetState(EFunctions.MONSTER);
					break;
				default:
					switch (function_id3)
					{
					case 65:
						result = GlobalData.FunctionOpenVO.GetState(EFunctions.MAYACRAZY);
						break;
					}
					break;
				}
				break;
			case 57:
				result = GlobalData.FunctionOpenVO.GetState(EFunctions.PRISON);
				break;
			case 58:
				result = GlobalData.FunctionOpenVO.GetState(EFunctions.STAR);
				break;
			case 56:
				result = GlobalData.FunctionOpenVO.GetState(EFunctions.YGGDRASIL);
				break;
			}
			break;
		}
		}
		return result;
	}

	/// <summary>
	/// Reads the type from gotoData rather than from a parameter, so it depends on UpdateInfo
	/// having run; functionId only chooses within types 1 and 8.
	/// </summary>
	private void CheckUnOpenErrorMessage(int functionId)
	{
		string tips = string.Empty;
		bool state;
		switch (this.gotoData.type)
		{
		case 1:
		{
			int shopFunctionId = functionId;
			if (shopFunctionId != 3)
			{
				if (shopFunctionId != 34)
				{
					if (shopFunctionId != 43)
					{
						if (shopFunctionId != 50)
						{
							if (shopFunctionId == 62)
							{
								tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.HAPPY_SHOP);
							}
						}
						else
						{
							tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.MALL);
						}
					}
					else
					{
						state = GlobalData.FunctionOpenVO.GetState(EFunctions.GANG);
						if (!state)
						{
							tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.GANG);
						}
						else
						{
							// Here the gang feature is unlocked, so the row was closed by the
							// gang-membership condition and a separate localized message is used.
							tips = LS.Str("function_goto_01");
						}
					}
				}
				else
				{
					tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.SHENGXING);
				}
			}
			else
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.SHOP);
			}
			break;
		}
		case 2:
			state = GlobalData.FunctionOpenVO.GetState(EFunctions.Expedition);
			if (!state)
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.Expedition);
			}
			else
			{
				// When the feature is unlocked, the message is the localized prefix followed
				// directly by target_name, with no separator added.
				tips = LS.Str("function_goto_02") + this.gotoData.target_name;
			}
			break;
		case 3:
			state = GlobalData.FunctionOpenVO.GetState(EFunctions.City_sweep);
			if (!state)
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.City_sweep);
			}
			else
			{
				tips = LS.Str("function_goto_02") + this.gotoData.target_name;
			}
			break;
		case 4:
			state = GlobalData.FunctionOpenVO.GetState(EFunctions.City_fight);
			if (!state)
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.City_fight);
			}
			else
			{
				tips = LS.Str("function_goto_02") + this.gotoData.target_name;
			}
			break;
		case 5:
			state = GlobalData.FunctionOpenVO.GetState(EFunctions.RisingSun);
			if (!state)
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.RisingSun);
			}
			else
			{
				// Fort routes use their own prefix before the target name once the RisingSun
				// feature is unlocked.
				tips = LS.Str("function_goto_03") + this.gotoData.target_name;
			}
			break;
		case 6:
			// Type 6 sets no message, so the tooltip call below receives the initial value of
			// tips.
			break;
		case 7:
			state = GlobalData.FunctionOpenVO.GetState(EFunctions.SAIL);
			if (!state)
			{
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.SAIL);
			}
			else
			{
				tips = LS.Str("function_goto_04") + this.gotoData.target_name;
			}
			break;
		case 8:
		{
			int relicFunctionId = functionId;
			switch (relicFunctionId)
			{
			case 55:
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.PHANTOM);
				break;
			default:
				switch (relicFunctionId)
				{
				case 61:
					tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.MONSTER);
					break;
				default:
					switch (relicFunctionId)
					{
					case 65:
						tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.MAYACRAZY);
						break;
					}
					break;
				}
				break;
			case 57:
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.PRISON);
				break;
			case 58:
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.STAR);
				break;
			case 56:
				tips = GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.YGGDRASIL);
				break;
			}
			break;
		}
		}
		// The tooltip is shown for every type, including when no case set a message.
		ApplicationGlobal.tooltip.TooltipErrorMessage(tips);
	}

	private bool isOpen;

	private UISprite spriteIcon;

	private UISprite spriteRecommend;

	private UILabel labelName;

	private UILabel labelRecommend;

	public CardPropertyPanel cardPropertyPanel;

	private Output_gotoData gotoData;
}
