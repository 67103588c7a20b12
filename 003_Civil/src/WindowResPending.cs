// Placeholders for the screens that WindowResId names whose first-commit files are not in the build yet
// (each comes in with its own system). A type of the global namespace wins over one that a using brings
// in, so a placeholder steps aside by itself as soon as its real screen joins the build; drop its line then.
global using PendingScreens;

namespace PendingScreens
{
	public class BananaExchangePanel : JallavanDialogBase { }
	public class BattleLineupPanel : JallavanDialogBase
	{
		public void SetLineupRule(int[] troopTypes, int minProvision, int maxProvision, string tip) { }
		public void SetPanelInFairPlaying(System.Collections.Generic.List<Civil.Data.Strategos.StrategosItemVO> strategosList) { }
		public void SetFairPlayingEmabattleInfo() { }
		public void OnGCEmbattleUpdateWrong() { }
	}
	public class CardBagPanel : JallavanDialogBase { }
	public class CardPreviewPanel : JallavanDialogBase
	{
		public void SetCardData(Civil.Data.Card.CardVO card, bool preview, int spaceX = 120) { }
	}
	public class CellarPanel : JallavanDialogBase { }
	public class CityInnerPanel : JallavanDialogBase
	{
		public void SetCityInnerData(CitySystemItemVo cityData) { }
	}
	public class CitySweepPanel : DomamolDialogBase { }
	public class CityWarLineupPanel : JallavanDialogBase { }
	public class CityWarLogPanel : JallavanDialogBase
	{
		public void SetCityWarLogData(C3036_GC_CITY_GET_WAR_LOGS data) { }
		public void GetHoldRewards() { }
		public void SetCityAddWarLog(C3036_GC_PUSH_CITY_ADD_WAR_LOG data) { }
	}
	public class CityWarPraisePanel : JallavanDialogBase { }
	public class CityWarSiegePanel : JallavanDialogBase { }
	public class GangApplyPanel : DomamolDialogBase { }
	public class GangConditionPanel : JallavanDialogBase { }
	public class GangCreatePanel : JallavanDialogBase { }
	public class GangLevelUpPanel : JallavanDialogBase { }
	public class GangMainPanel : JallavanDialogBase { }
	public class GangMemberPanel : DomamolDialogBase { }
	public class GangPanel : JallavanDialogBase { }
	public class GangRequestPanel : JallavanDialogBase { }
	public class GangSelectIconPanel : JallavanDialogBase { }
	public class GangShengYanHelpPanel : JallavanDialogBase { }
	public class GangShengYanOpenPanel : JallavanDialogBase { }
	public class GangShengYanPanel : JallavanDialogBase { }
	public class GangShengYanRedPacketPanel : JallavanDialogBase { }
	public class GangShengYanStatePanel : JallavanDialogBase { }
	public class GangShopPanel : JallavanDialogBase { }
	public class GangWorshipPanel : JallavanDialogBase { }
	public class GoldsteinExchangePanel : JallavanDialogBase { }
	// Until ItemButtonDailyCard.cs (needs CardVO.State, Util.CanUpCard*) joins.
	public class ItemButtonDailyCard : BaseRedTips { }
	public class NameDialogurePanel : JallavanDialogBase
	{
		public void ShowInputName(TaskData task) { }
	}
	public class OutputGotoPanel : JallavanDialogBase { }
	public class PVPOpenInfoPanel : JallavanDialogBase { }
	public class PyramidMapPanel : JallavanDialogBase { }
	public class PyramidRewardPanel : JallavanDialogBase { }
	public class ScenePlotPanel : JallavanDialogBase { }
	public class ShopPanel : DomamolDialogBase { }
	public class StoneMatrixHecheng : WindowBase { }
	public class StoneMatrixZhenfa : WindowBase { }
	public class SweepResultPanel : DomamolDialogBase
	{
		public void Show(int fromId) { }
	}
}
