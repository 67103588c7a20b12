/*
 * Builds and tracks fair-play lineups per level from static tables and server messages. SetDeck
 * stores a deck id for a level, and GetDeckData expands that deck's space-separated card and
 * strategos ids into value objects. SetFairPlayEmbattleInfoVo then applies the server's chosen
 * strategos and card ids to that level's entry. GetCurEmbattle and GetCurLineupRealCard read the
 * entry for CurLevel, so a deck must be set for that level first, or the dictionary lookup throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Strategos;
using Civil.Data.Skill;

public class FairPlayingManager : IDispose
{
    private int leftScore;
    private int maxScore;
    private int thisTimeGainScore;
    private int curLevel;

    /// <summary>
    /// Keyed by level; SetDeck's level, the server message's type and CurLevel all index the same
    /// entries.
    /// </summary>
    public Dictionary<int, FairPlayEmbattleInfoVo> embattleDic;

    public FairPlayingManager()
    {
    }

    public int LeftScore
    {
        get
        {
            return this.leftScore;
        }

        set
        {
            this.leftScore = value;
        }
    }

    public int MaxScore
    {
        get
        {
            return this.maxScore;
        }

        set
        {
            this.maxScore = value;
        }
    }

    public int ThisTimeGainScore
    {
        get
        {
            return this.thisTimeGainScore;
        }

        set
        {
            this.thisTimeGainScore = value;
        }
    }

    public int CurLevel
    {
        get
        {
            return this.curLevel;
        }

        set
        {
            this.curLevel = value;
        }
    }

    /// <summary>
    /// Replaces the dictionary, so every deck loaded before a re-initialize is dropped, and resets
    /// the current level to 0.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        this.CurLevel = 0;
        this.embattleDic = new Dictionary<int, FairPlayEmbattleInfoVo>();
    }

    public override void Dispose(bool gc = false)
    {
        base.Dispose(gc);
    }

    /// <summary>
    /// Creates the level's entry on first use, then reloads its card and strategos collections;
    /// calling it again with another deck id rebuilds them from scratch.
    /// </summary>
    public void SetDeck(int level, int deckId)
    {
        if (!this.embattleDic.ContainsKey(level))
        {
            this.embattleDic.Add(level, new FairPlayEmbattleInfoVo());
        }

        this.embattleDic[level].deckId = deckId;
        this.GetDeckData(level);
    }

    /// <summary>
    /// Does nothing for a level with no entry. The four collections are cleared first so a reload
    /// never mixes the old and new decks.
    /// </summary>
    public void GetDeckData(int level)
    {
        if (!this.embattleDic.ContainsKey(level))
        {
            return;
        }

        var deckId = this.embattleDic[level].deckId;
        this.embattleDic[level].cardsList.Clear();
        this.embattleDic[level].strategosList.Clear();
        this.embattleDic[level].cardsDic.Clear();
        this.embattleDic[level].strategosDic.Clear();
        var fair_play_deckData = DATA.GetItemInFileById("fair_play_deck", deckId) as Fair_play_deckData;
        // Ids are separated by single spaces, e.g. "101 102" gives two lookups; each token must be
        // numeric, since Convert.ToInt32 throws FormatException on an empty or non-digit token.
        var array = fair_play_deckData.cards.Split(new char[]
        {
            ' '
        });
        for (var i = 0; i < array.Length; i++)
        {
            var fair_play_cardData = DATA.GetItemInFileById("fair_play_card", Convert.ToInt32(array[i])) as Fair_play_cardData;
            // Ids with no fair_play_card row are skipped rather than failing the whole deck.
            if (fair_play_cardData == null)
            {
                continue;
            }

            var cardData = DATA.GetItemInFileById("card", fair_play_cardData.cardId) as CardData;
            var value = this.ParseCard(fair_play_cardData, cardData);
            this.embattleDic[level].cardsList.Add(value);
            // Dictionary.Add throws on a repeated id, so each fair-play card id may appear only
            // once per deck.
            this.embattleDic[level].cardsDic.Add(fair_play_cardData.id, value);
        }

        var array2 = fair_play_deckData.strategos.Split(new char[]
        {
            ' '
        });
        for (var i = 0; i < array2.Length; i++)
        {
            var fair_play_strategosData = DATA.GetItemInFileById("fair_play_strategos", Convert.ToInt32(array2[i])) as Fair_play_strategosData;
            if (fair_play_strategosData == null)
            {
                continue;
            }

            var strategosData = DATA.GetItemInFileById("strategos", fair_play_strategosData.strategosId) as StrategosData;
            // The fair-play skills are assigned before ParseXml so the parsed base data carries
            // them rather than the table's own active skills.
            strategosData.active_skills = fair_play_strategosData.skills;
            var strategosItemVO = new StrategosItemVO();
            strategosItemVO.BaseData.ParseXml(strategosData);
            strategosItemVO.HasNow = true;
            // cloneId holds the fair-play row id, the same key used in strategosDic and matched
            // against the server's strategos id.
            strategosItemVO.cloneId = fair_play_strategosData.id;
            strategosItemVO.Level = fair_play_strategosData.level;
            strategosItemVO.StrategosStar = fair_play_strategosData.star;
            this.embattleDic[level].strategosList.Add(strategosItemVO);
            this.embattleDic[level].strategosDic.Add(fair_play_strategosData.id, strategosItemVO);
        }
    }

    public FairPlayEmbattleInfoVo GetCurEmbattle()
    {
        return this.embattleDic[this.curLevel];
    }

    public listFairPlayInt[] GetCurLineupRealCard()
    {
        var curEmbattle = this.GetCurEmbattle();
        // Returns exactly lineupGridCount slots. Slot i takes the FightCardId of the i-th chosen
        // card, or 0 when that position is past the list or holds a null padding entry. Example:
        // grid 5 with two chosen cards gives [a, b, 0, 0, 0].
        var array = new listFairPlayInt[curEmbattle.lineupGridCount];
        for (var i = 0; i < curEmbattle.lineupGridCount; i++)
        {
            if (i < curEmbattle.curCardList.Count && curEmbattle.curCardList[i] != null)
            {
                array[i] = new listFairPlayInt
                {
                    fairPlayCardId = curEmbattle.curCardList[i].FightCardId
                };
            }
            else
            {
                array[i] = new listFairPlayInt
                {
                    fairPlayCardId = 0
                };
            }
        }

        return array;
    }

    /// <summary>
    /// FightCardId is the fair-play row id while CardModelId is the underlying card; acquire is
    /// forced to 1 and the red-hot flag to 0, and skill data comes from the base card row.
    /// </summary>
    private CardVO ParseCard(Fair_play_cardData cardLibraryItem, CardData card)
    {
        var cardVO = new CardVO();
        cardVO.FightCardId = cardLibraryItem.id;
        cardVO.CardModelId = cardLibraryItem.cardId;
        cardVO.CardStar = (short)cardLibraryItem.star;
        cardVO.CardQuality = (byte)cardLibraryItem.quality;
        cardVO.CardGrade = cardLibraryItem.grade;
        cardVO.CardAcquire = 1;
        cardVO.CardRedHot = 0;
        var cardSkillDataVO = new CardSkillDataVO();
        cardSkillDataVO.Parse(card);
        cardVO.FixedData = cardSkillDataVO;
        return cardVO;
    }

    /// <summary>
    /// data.type acts as the level key, so the entry must already exist from SetDeck or the indexer
    /// throws.
    /// </summary>
    public void SetFairPlayEmbattleInfoVo(C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO data)
    {
        this.embattleDic[data.type].strageosId = data.fairPlayStrageosId;
        this.embattleDic[data.type].type = data.type;
        // The chosen strategos and its sword value are applied only when the id belongs to this
        // deck; otherwise curStrategos keeps its previous value.
        if (this.embattleDic[data.type].strategosDic.ContainsKey(data.fairPlayStrageosId))
        {
            this.embattleDic[data.type].curStrategos = this.embattleDic[data.type].strategosDic[data.fairPlayStrageosId];
            this.embattleDic[data.type].curStrategos.Sword = data.sword;
        }

        // Grid size comes from the strategos_level row matching the fair-play strategos's level,
        // not from the card count.
        var fair_play_strategosData = (Fair_play_strategosData)DATA.GetItemInFileById("fair_play_strategos", data.fairPlayStrageosId);
        var strategos_levelData = (Strategos_levelData)DATA.GetItemInFileById("strategos_level", fair_play_strategosData.level);
        this.embattleDic[data.type].lineupGridCount = strategos_levelData.grid;
        this.embattleDic[data.type].curCardList = new List<CardVO>();
        var num = 0;
        // Unknown card ids are dropped and the remaining cards close up. For example, ids [11, 0,
        // 12] with 0 absent give [card11, card12], and num counts 2.
        for (var i = 0; i < data.fairPlayIntList.Length; i++)
        {
            var fairPlayCardId = data.fairPlayIntList[i].fairPlayCardId;
            if (this.embattleDic[data.type].cardsDic.ContainsKey(fairPlayCardId))
            {
                this.embattleDic[data.type].curCardList.Add(this.embattleDic[data.type].cardsDic[fairPlayCardId]);
                num++;
            }
        }

        // Twelve null entries pad the list so later positions read as empty slots; lineupCardCount
        // counts only the real cards.
        for (var i = 0; i < 12; i++)
        {
            this.embattleDic[data.type].curCardList.Add(null);
        }

        this.embattleDic[data.type].lineupCardCount = num;
    }
}
