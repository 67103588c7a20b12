/*
 * Card reward entry for a city sweep: SetData fills star and quality from the card's fixed data,
 * and Clone copies the three fields.
 */
using Civil.Data.Card;
using Civil.Data.Skill;
using System;

namespace GameData
{
	public class SweepCardItemVo{
		public int CardModelId;
		public int CardStar;
		public int CardQuality;
		public void SetData(RewardList value)
		{
            try
            {
                //属性赋值
                CardVO vo = new CardVO();
                vo.CardModelId = value.id;
                // The temporary CardVO is used only to fetch FixedData and is then discarded.
                // Quality passes through a byte cast, so values above 255 wrap. If anything
                // throws, the error is only logged, and a failed lookup leaves CardModelId at its
                // earlier value, which is 0 for a new item.
                vo.FixedData = SkillDataManager.GetCardSkill(vo.CardModelId);
                vo.CardStar = (short)vo.FixedData.Star;
                vo.CardQuality = (byte)((int)vo.FixedData.QualityLevel);
                CardModelId = value.id;
                CardStar = (short)vo.FixedData.Star;
                CardQuality = vo.CardQuality;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemSweepVo SetData");
            }
		}

		public SweepCardItemVo Clone()
		{
			SweepCardItemVo result = new SweepCardItemVo();
			result.CardModelId = this.CardModelId;
			result.CardQuality = this.CardQuality;
			result.CardStar = this.CardStar;
			return result;
		}
	}
}
