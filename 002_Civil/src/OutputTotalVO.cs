/*
 * Collects one reward payout into amounts, item and card lists for display. SetData reads the
 * plain output message and also builds a localized, comma-joined AwardString. SetOutPutData and
 * SetBattleOutPutData read a typed reward list through GetOutPutType. Each entry point calls Clear
 * before filling, so one instance can be reused between payouts.
 */
using System;
using System.Collections.Generic;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Skill;

public class OutputTotalVO
{
    public int Source;

    public int OutputModelId;

    public int Exp;

    public int Gold;

    public int Diamond;

    public int Debris;

    public int CardSoul;

    public int GangCoin;

    public int Ration;

    public int StrategosModeId;

    public int StrategosExp;

    public string AwardString = string.Empty;

    public List<CardVO> newCardList = new List<CardVO>();

    public List<ItemVo> newItemList = new List<ItemVo>();

    public OutputTotalVO()
    {
    }

    public void Clear()
    {
        this.Source = 0;
        this.OutputModelId = 0;
        this.Exp = 0;
        this.Gold = 0;
        this.Diamond = 0;
        this.CardSoul = 0;
        this.Debris = 0;
        this.newCardList.Clear();
        this.newItemList.Clear();
        this.AwardString = string.Empty;
    }

    public void SetData(C2001_GC_OUTPUT value)
    {
        this.Clear();
        string text = string.Empty;
        this.Source = (int)value.source;
        this.OutputModelId = (int)value.outputModelID;
        this.Exp = (int)value.exp;
        this.Gold = (int)value.gold;
        this.Diamond = (int)value.diamond;
        this.Debris = (int)value.meritoriousCoin;
        this.GangCoin = (int)value.gangCoin;
        this.Ration = (int)value.ration;
        // Each positive amount adds a label, "x", the amount and a comma; zero or negative amounts
        // are left out. Example: Exp 50 and Gold 0 add only the experience label followed by
        // "x50,".
        if (this.Exp > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_2") + "x" + this.Exp + ",";
        }

        if (this.Gold > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_3") + "x" + this.Gold + ",";
        }

        if (this.Diamond > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_4") + "x" + this.Diamond + ",";
        }

        if (this.Debris > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_5") + "x" + this.Debris + ",";
        }

        if (this.GangCoin > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_5") + "x" + this.GangCoin + ",";
        }

        if (this.Ration > 0)
        {
            text = text + LS.Str("file_cs_GameLabelConstant_5") + "x" + this.Ration + ",";
        }

        for (var i = 0; i < value.outputItemList.Length; i++)
        {
            var item = value.outputItemList[i];
            // Items and cards contribute their own short descriptions, each also followed by a
            // comma.
            var itemVo = GlobalData.ItemDataMng.SetItemVo(item);
            this.newItemList.Add(itemVo);
            text = text + itemVo.GetShortDescription() + ",";
        }

        for (var i = 0; i < value.outputCardList.Length; i++)
        {
            var card = value.outputCardList[i];
            var cardVO = new CardVO();
            cardVO.CardModelId = card.cardModelId;
            // Card star and quality come from the message; skill data is looked up by model id.
            cardVO.FixedData = SkillDataManager.GetCardSkill(cardVO.CardModelId);
            cardVO.CardStar = card.cardStar;
            cardVO.CardQuality = card.cardQuality;
            this.newCardList.Add(cardVO);
            text = text + cardVO.GetShortDescription() + ",";
        }

        // When nothing was added the award text stays empty. Otherwise the trailing comma is cut
        // and a leading label is prepended, so "A,B," becomes that label followed by "A,B".
        if (!text.Equals(string.Empty))
        {
            this.AwardString = LS.Str("file_cs_GameLabelConstant_7") + text.Substring(0, text.Length - 1);
        }
    }

    /// <summary>
    /// Both reward entry points share GetOutPutType, which clears earlier lists and amounts, so the
    /// source is set after it.
    /// AwardString stays empty on this path.
    /// </summary>
    public void SetOutPutData(C2001_GC_OUTPUT_REWARD value)
    {
        this.GetOutPutType(value.rewardList);
        this.Source = (int)value.source;
    }

    public void SetBattleOutPutData(C2004_GC_PLAYER_RESULT_FIGHT value)
    {
        this.GetOutPutType(value.rewardList);
        this.Source = (int)value.source;
    }

    /// <summary>
    /// Maps each reward type to a handler: type 5 becomes a card, types 1 to 4 and 6 to 10 become
    /// items, and any other type is skipped.
    /// </summary>
    private void GetOutPutType(RewardList[] rewardList)
    {
        this.Clear();
        for (var i = 0; i < rewardList.Length; i++)
        {
            var reward = rewardList[i];
            var outReward = new OutReward();
            outReward.Type = (int)reward.type;
            outReward.Count = (int)reward.count;
            outReward.Id = (int)reward.id;
            var num = -1;
            switch (outReward.Type)
            {
                case 1:
                    num = 0;
                    break;
                case 2:
                    num = 0;
                    break;
                case 3:
                    num = 0;
                    break;
                case 4:
                    num = 0;
                    break;
                case 5:
                    num = 1;
                    break;
                case 6:
                    num = 0;
                    break;
                case 7:
                    num = 0;
                    break;
                case 8:
                    num = 0;
                    break;
                case 9:
                    num = 0;
                    break;
                case 10:
                    num = 0;
                    break;
            }

            if (num != -1)
            {
                if (num == 0)
                {
                    // The item comes from the item data manager, and its numb is set to the reward
                    // count.
                    var itemData = GlobalData.ItemDataMng.GetItemData(outReward.Id);
                    itemData.numb = outReward.Count;
                    this.newItemList.Add(itemData);
                }
                else if (num == 1)
                {
                    // Unlike SetData, star and quality here come from the card's default skill
                    // data rather than from the message.
                    var cardVO = new CardVO();
                    cardVO.CardModelId = outReward.Id;
                    cardVO.FixedData = SkillDataManager.GetCardSkill(cardVO.CardModelId);
                    cardVO.CardStar = (short)cardVO.FixedData.Star;
                    cardVO.CardQuality = (byte)cardVO.FixedData.QualityLevel;
                    cardVO.CardAcquire = this.IsCardConvert(cardVO);
                    this.newCardList.Add(cardVO);
                }
            }
        }
    }

    /// <summary>
    /// Returns 1 when the player's card of the same model is already marked acquired, otherwise 0;
    /// GetOutPutType stores this as the new card's CardAcquire.
    /// </summary>
    private byte IsCardConvert(CardVO cardData)
    {
        var cardVoByModelId = GlobalData.PlayerVo.GetCardVoByModelId(cardData.CardModelId);
        if (cardVoByModelId.CardAcquire == 1)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Holds one reward's type, count and id as ints while GetOutPutType decides how to convert it.
    /// </summary>
    public class OutReward
    {
        public int Type;

        public int Count;

        public int Id;
    }
}
