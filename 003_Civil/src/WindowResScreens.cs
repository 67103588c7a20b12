/*
 * Declares dialog classes that each derive from JallavanDialogBase, so the code that opens,
 * configures or looks up these screens has a type to name. Most add nothing to the base; the few
 * with members give them the names and argument counts their callers use, typing an argument as
 * object wherever a game type would otherwise be needed. RenamedNotificationPanel alone carries
 * state, the kind of rename it reports, drawn from RenamedNotificationType.
 */
using System;
using UnityEngine;

// The screens that WindowResId registers and whose content is not in the first commit: each is the generic
// dialog with the members that other screens call on it (their content does nothing yet).

public enum RenamedNotificationType
{
	/// <summary>
	/// GangName is the enum's only value and also its default (0), so a RenamedNotificationPanel
	/// whose renamedNotifiType is never set reports GangName.
	/// </summary>
	GangName
}

/// <summary>
/// A class with an empty body like this one has only what JallavanDialogBase gives it.
/// </summary>
public class RankSelectPanel : JallavanDialogBase { }
public class RelicTipPanel : JallavanDialogBase { }
public class StoneMatrixFenjie : JallavanDialogBase { }
public class StoneMatrixTujian : JallavanDialogBase { }
public class BigSailCityPanel : JallavanDialogBase { }
public class BigSailSweepPanel : JallavanDialogBase { }
public class HousePlantDetail : JallavanDialogBase { }
public class HouseStore : JallavanDialogBase { }
public class StorePanel : JallavanDialogBase { }
public class BuyItemPanel : JallavanDialogBase { }
public class GangHoldMercenaryPanel : JallavanDialogBase { }
public class GangWarInfo : JallavanDialogBase { }
public class StrategosPanel : JallavanDialogBase { }
public class StrategosEquipListPanel : JallavanDialogBase { }
public class StrategosEquipOutPutPanel : JallavanDialogBase { }
public class StrategosEquipSuitPanel : JallavanDialogBase { }
public class StrategosExpUpPanel : JallavanDialogBase { }
public class StrategosStrengthenPanel : JallavanDialogBase { }
public class StrategosUpStartPanel : JallavanDialogBase { }
public class GeneralDialoguePanel : JallavanDialogBase { }
public class AchievementPanel : JallavanDialogBase { }
public class UnifyAwardPanel : JallavanDialogBase { }
public class CruciataPanel : JallavanDialogBase
{
	/// <summary>
	/// targetId is typed object, so any id a caller holds, such as a boxed int or a string, can be
	/// passed without a cast.
	/// </summary>
	public void SetPanel(object targetId) { }
	public void ShowPanel() { }
}
public class FriendsGivePowerPanel : JallavanDialogBase { }
public class CardGroupTipsPanel : JallavanDialogBase { }
public class CardGetWayPanel : JallavanDialogBase
{
	/// <summary>
	/// The card comes first, then the two flags in the order showGetWay, showProperty; swapping
	/// them still compiles, since both are bool.
	/// </summary>
	public void ShowGetWayPanel(object card, bool showGetWay, bool showProperty) { }
}
public class CardPropertyPanel : JallavanDialogBase
{
	public void ShowCardProperyPanel(object card) { }
}
public class CardAdvanceSuccessPanel : JallavanDialogBase { }
public class CardUpStartPanel : JallavanDialogBase { }
public class CardMagicPanel : JallavanDialogBase
{
	/// <summary>
	/// Typed object, so a caller can store any panel reference here and has to cast it back when
	/// reading it.
	/// </summary>
	public object posCardPanel;
	public void ShowMagicCardPanel(object card) { }
}
public class CardConvertPanel : JallavanDialogBase { }
public class QualifyingSeasonStatisticsPanel : JallavanDialogBase { }
public class QualifyingSeasonAwardTipsPanel : JallavanDialogBase { }
public class QualifyingSeasonRankPanel : JallavanDialogBase { }
public class QualifyingSeasonAwardPanel : JallavanDialogBase { }
public class QualifyingSeasonHistoryPanel : JallavanDialogBase { }
public class DialLoserPanel : JallavanDialogBase { }
public class DialRichPanel : JallavanDialogBase { }
public class FarmLandExchangePanel : JallavanDialogBase { }
public class StealExchangePanel : JallavanDialogBase { }
public class DiscoveryEffectPanel : JallavanDialogBase { }
public class DiscoveryAwardPanel : JallavanDialogBase { }
public class DiscoveryResultPanel : JallavanDialogBase { }
public class ActivityRewardPanel : JallavanDialogBase
{
	/// <summary>
	/// Only outputId is typed object; title and showButton keep their real types, so only the first
	/// argument accepts anything.
	/// </summary>
	public void SetOutputId(object outputId, string title, bool showButton) { }
}
public class AreaTreasurePanel : JallavanDialogBase { }
public class DailyMissionPanel : JallavanDialogBase { }
public class RechargeGiftPanel : JallavanDialogBase { }
public class NoPowerTipPanel : JallavanDialogBase { }
public class NoLevelTipPanel : JallavanDialogBase { }
public class MonthCardPanel : JallavanDialogBase { }
public class CruciataShadowAddPanel : JallavanDialogBase { }
public class CruciataShadowTipsPanel : JallavanDialogBase { }
public class CruciataShadowOpenBoxPanel : JallavanDialogBase { }
public class RenamedNotificationPanel : JallavanDialogBase
{
	/// <summary>
	/// A public field, so callers set it directly on the panel; it starts at GangName.
	/// </summary>
	public RenamedNotificationType renamedNotifiType;
}
public class ContestPanel : JallavanDialogBase { }
public class ContestAuditionPanel : JallavanDialogBase { }
public class ContestSitePanel : JallavanDialogBase { }
public class ContestBetOnPanel : JallavanDialogBase { }
public class ContestTipsPanel : JallavanDialogBase { }
public class ContestHallPanel : JallavanDialogBase { }
