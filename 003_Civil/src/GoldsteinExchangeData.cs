using System.Collections.Generic;

/// <summary>
/// The tavern's card-fragment exchange (GoldsteinExchangePanel): its goods are the pub_goods table's rows.
/// </summary>
public class GoldsteinExchangeData
{
	/// <summary>The goods in id order, one a slot of the panel.</summary>
	public List<Pub_goodsData> goodsDatas
	{
		get
		{
			var rows = new List<Pub_goodsData>();
			foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("pub_goods")).Values)
				rows.Add((Pub_goodsData)row);
			rows.Sort((a, b) => a.id.CompareTo(b.id));
			return rows;
		}
	}
}

/// <summary>
/// One star level's upgrade materials of a card (a card_star_level row).
/// </summary>
public class CardUpGradeMaterialVO
{
}

/// <summary>
/// The upgrade materials of each card by card id, one entry a star level (indexed by the card's star).
/// </summary>
public class CardUpGradeMaterialDataManager
{
	public Dictionary<string, List<CardUpGradeMaterialVO>> Materials = new Dictionary<string, List<CardUpGradeMaterialVO>>();

	/// <summary>Fills Materials from the card_star_level rows (the start calls it): each card's levels by star.</summary>
	public void Initialize()
	{
		Materials.Clear();
		var rows = new List<Card_star_levelData>();
		foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("card_star_level")).Values)
			rows.Add((Card_star_levelData)row);
		rows.Sort((a, b) => a.star.CompareTo(b.star));
		foreach (Card_star_levelData row in rows)
		{
			List<CardUpGradeMaterialVO> levels;
			if (!Materials.TryGetValue(row.cardId.ToString(), out levels))
				Materials[row.cardId.ToString()] = levels = new List<CardUpGradeMaterialVO>();
			levels.Add(new CardUpGradeMaterialVO());
		}
	}

	public List<CardUpGradeMaterialVO> GetCardUpGradeMaterialVOsById(string cardId)
	{
		List<CardUpGradeMaterialVO> levels;
		Materials.TryGetValue(cardId, out levels);
		return levels;
	}
}
