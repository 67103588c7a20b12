/*
 * One enemy-action slot in the right battle panel. SetData shows a card's or a skill's icon,
 * quality frame and stars, and makes the slot visible. Pressing the slot opens the matching card
 * or skill tooltip, and releasing it closes the tooltip. Initialize hides the slot and computes
 * once the screen point used to place skill tooltips.
 */
using UnityEngine;
using Assets.Scripts.utils;
using Zalbetia.UI;

public class MainUIRightPvpEnemyItem : WindowControl
{

	private UISprite qualityIcon;
	private UISprite itemIcon;

	private UISprite[] spriteStars;

	private Vector3 vect3;

	private EnemyActionVO enemyActionVO;

	private Transform transformStar;

	public override void Initialize()
	{
		qualityIcon = transform.GetComponent<UISprite>();
		itemIcon = transform.FindChild("Sprite").GetComponent<UISprite>();

		transformStar = transform.FindChild("Stars");
		gameObject.SetActive(false);

		spriteStars = new UISprite[5];
		for (int i = 0,j = spriteStars.Length; i < j; i++){
			spriteStars[i] = transformStar.Find("star"+i).GetComponent<UISprite>();
		}

		UIEventListener.Get(gameObject).onPress = OnIconPress;
		// The tooltip point is taken from the slot's position at Initialize time and is not
		// updated when the slot is later moved. It is shifted left by 120 scaled units and right
		// by half the screen width.
		vect3 = GameTool.UIWorldToScreenPoint(transform.position);
		vect3 = new Vector3(vect3.x - 120 * UITool.ScreenScaleX + Screen.width * 0.5f, vect3.y);
	}
	#region action
	private void OnIconPress(GameObject go, bool isPress){
		if(isPress){
			// The slot stays hidden until SetData, and an inactive object gets no press events, so
			// the action is set by the time this runs.
			switch (enemyActionVO.ActionType) {
				case EnemyActionType.Card:
					ApplicationGlobal.tooltip.TooltipCardInfo(enemyActionVO.cardVO);
					break;
				case EnemyActionType.Skill:
					ApplicationGlobal.tooltip.TooltipSkillInfo(enemyActionVO.skillVO, vect3);
					break;
				default :
					break;
			}
		}else{
			ApplicationGlobal.tooltip.CloseBattleTooltip();
		}
	}
	#endregion
	#region interface
	public void SetData(EnemyActionVO vo){
		gameObject.SetActive(true);
		enemyActionVO = vo;

		// Cards get their quality frame from the card's quality and show its stars. Skills use one
		// fixed frame and show no stars.
		byte quality = 0;
		switch (vo.ActionType) {
			case EnemyActionType.Card:
				SpriteProxy.SetSpriteProxy(qualityIcon, ResPath.BattleAtlasPath + "Battle");
				quality = (byte)enemyActionVO.cardVO.CardQuality;

				int cardType = enemyActionVO.cardVO.FixedData.CardAtlasType; //卡牌图片类型
				SpriteProxy.SetCardSpriteProxy(itemIcon, cardType);
				itemIcon.spriteName = enemyActionVO.cardVO.FixedData.CardId.ToString();
				qualityIcon.spriteName = GameColorUtils.GetV5FightIconSpriteNameByQuality(quality); //品质背景

				SetStarsState(enemyActionVO.cardVO.CardStar);
				break;
			case EnemyActionType.Skill:
				SpriteProxy.SetSpriteProxy(qualityIcon, ResPath.BattleAtlasPath + "Battle");
				SpriteProxy.SetSpriteProxy(itemIcon, AtlasType.Core);
				itemIcon.spriteName = enemyActionVO.skillVO.IconId.ToString();
				qualityIcon.spriteName = "Battle-box-4";
				SetStarsState(0);
				break;
			default :
				break;
		}
	}
	
	/// <summary>
	/// Values up to 5 show that many stars. Values above 5 switch to the diamond sprite and show
	/// starNum - 5 of them. Example: 3 shows three stars, 7 shows two diamonds, and 0 hides all
	/// five.
	/// </summary>
	private void SetStarsState(int starNum){
		for (int i = 0,j = spriteStars.Length; i < j; i++){
			spriteStars[i].spriteName = starNum > 5 ? "icon-zuanshi-d" : "icon-stars-d";//星星，钻石，小星星,小钻石
            spriteStars[i].gameObject.SetActive(starNum > 5 ? (i < (starNum - 5)) : i < starNum);
		}
	}

	#endregion
}
