/*
 * Shows remaining provision during battle, but only makes its Position object visible when the
 * fight script is 10024. The value is read from the scene's GcFoodUse data at battle start. After
 * that it is updated from protocol 20041077 messages whose status is 0.
 */
using Zalbetia.UI;
using UnityEngine;


/// <summary>
/// MainUI界面,粮食信息显示
/// </summary>
public class MainUITopProvisionPanel : WindowControl
{
	private UILabel LabelProvision;
	private UILabel LabelTitle;

	private GameObject Position;
	
	public override void Initialize()
	{
		base.Initialize();
		
		LabelProvision = Find("LabelProvision") as UILabel;
		LabelTitle = Find("LabelTitle") as UILabel;
		Position = Find("Position") as GameObject;
		Position.SetActive(false);

		Messenger.AddListener(GameEvent.START_BATTLE.ToString(), OnBattleStart);
		// Protocol messages arrive as objects and are cast to C2004_GC_FOOD_USE in the handler.
		Messenger.AddListenerProtocol(20041077.ToString(),GC_FOOD_USE);
		
		// Applies the battle-start state at once when the battle is already running at Initialize.
		if( GlobalData.IsBattleStart ) {
			OnBattleStart();
		}
		LabelTitle.text = LS.Str("battle_shengyunengliang");
	}

	public override void Dispose()
	{
		base.Dispose();
		
		Messenger.RemoveListener(GameEvent.START_BATTLE.ToString(), OnBattleStart);
		Messenger.RemoveListenerProtocol(20041077.ToString(),GC_FOOD_USE);
	}
	
	private void OnBattleStart()
	{
		Position.SetActive(canShow());
		if(GlobalData.SceneVo.GcFoodUse!=null)
			LabelProvision.text = GlobalData.SceneVo.GcFoodUse.left.ToString();
	}
	
	private bool canShow()
	{
		int fightType = GlobalData.SceneVo.FightScript;
        switch (fightType) {
            case 10024:   //模拟
			{
				return true;
			}
			default:
			return false;
		}		
	}
	
	
	private void GC_FOOD_USE(object val){
		C2004_GC_FOOD_USE vo = val as C2004_GC_FOOD_USE;
		// A non-zero status leaves the shown value unchanged.
		if(vo.status == 0){
			LabelProvision.text = vo.left.ToString();
		}
	}
}
