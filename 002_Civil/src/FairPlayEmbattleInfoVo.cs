/*
 * Holds one level's fair-play setup. It keeps the deck's available cards and strategos both as
 * lists and as id-keyed dictionaries, along with the chosen strategos and lineup. The constructor
 * creates every collection, so callers can clear and fill them without null checks.
 */
using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Data.Strategos;

public class FairPlayEmbattleInfoVo
{
    public int type;

    public int strageosId;

    public int lineupGridCount;

    public int lineupCardCount;

    public StrategosItemVO curStrategos;

    public List<CardVO> curCardList;

    public int deckId;

    public List<CardVO> cardsList;

    public List<StrategosItemVO> strategosList;

    /// <summary>
    /// Keyed by the fair-play card row id, which also becomes each card's FightCardId.
    /// </summary>
    public Dictionary<int, CardVO> cardsDic;

    public Dictionary<int, StrategosItemVO> strategosDic;

    public FairPlayEmbattleInfoVo()
    {
        this.curStrategos = new StrategosItemVO();
        this.curCardList = new List<CardVO>();
        this.cardsList = new List<CardVO>();
        this.strategosList = new List<StrategosItemVO>();
        this.cardsDic = new Dictionary<int, CardVO>();
        this.strategosDic = new Dictionary<int, StrategosItemVO>();
    }
}
