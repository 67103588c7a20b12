/*
 * Card reward entry for exploration sweeps, filled from the card's fixed data like SweepCardItemVo
 * but without a try block, so a failed lookup throws into DiscoverySweepVo.SetData. Clone copies
 * id, star and quality.
 */
using Civil.Data.Card;
using Civil.Data.Skill;
namespace GameData{
	public class SweepsCardItemVo{
		public int CardModelId;
		public int CardStar;
		public int CardQuality;
		public void SetData(RewardList value)
		{
			//属性赋值
			CardVO vo = new CardVO();
			vo.CardModelId = value.id;
			vo.FixedData = SkillDataManager.GetCardSkill(vo.CardModelId);
			vo.CardStar = (short)vo.FixedData.Star;
			vo.CardQuality = (byte)((int)vo.FixedData.QualityLevel);
			CardModelId = value.id;
			CardStar = (short)vo.FixedData.Star;
			CardQuality = vo.CardQuality;
		}
		public SweepsCardItemVo Clone()
		{
			SweepsCardItemVo result = new SweepsCardItemVo();
			result.CardModelId = this.CardModelId;
			result.CardQuality = this.CardQuality;
			result.CardStar = this.CardStar;
			return result;
		}
	}
}
