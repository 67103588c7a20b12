/*
 * Reconciles the bottom card bar with the cards in a battle-info reply, then restores the
 * provision value and shows the battle UI. Nothing happens if the war scene, the battle panel or
 * the card panel is missing. Differences are computed against the panel's current card ids before
 * its cache is cleared. Only cards missing from the reply are removed, and only reply cards the
 * panel lacks are added.
 */
using Divine;
using System.Collections.Generic;

public class BattleUIRecover
{
    /// <summary>
    /// 更新卡牌界面数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(C2004_GC_GET_BATTLE_INFO data)
    {
        WarInstance wi = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
        if (wi == null || wi.mainUIBattlePanel == null || wi.mainUIBattlePanel.mainUIButtomCardListPanel == null) return;
        MainUIButtomCardListPanel bottomCardPanel = wi.mainUIBattlePanel.mainUIButtomCardListPanel;

        // Example: the panel holds ids 1, 2, 3 and the reply lists cards 2, 3, 4. Card 1 is
        // removed, card 4 is added, and 2 and 3 are left in place.
        List<int> ids = bottomCardPanel.GetCardList();
        List<int> removeCardIds = findRemoveIds(ids, data.fightCardList);
        List<listFightCard> newCards = findNewCards(ids, data.fightCardList);

        bottomCardPanel.ClearCacheCard();

        for (int i = 0; i < removeCardIds.Count; i++)
        {
            bottomCardPanel.RemoveCard(removeCardIds[i]);
        }

        for (int i = 0; i < newCards.Count; i++)
        {
            bottomCardPanel.AddCard(newCards[i]);
        }

        //更新当前粮草值
        bottomCardPanel.UpdateProvision(data.lastProvision, 0);

        wi.mainUIBattlePanel.ShowBattleUI();
    }

    List<listFightCard> findNewCards(List<int> ids, listFightCard[] fightCardList)
    {
        List<listFightCard> reply = new List<listFightCard>();
        for (int i = 0; i < fightCardList.Length; i++)
        {
            if (!ids.Contains(fightCardList[i].cardId))
                reply.Add(fightCardList[i]);
        }
        return reply;
    }

    List<int> findRemoveIds(List<int> ids, listFightCard[] fightCardList)
    {
        List<int> reply = new List<int>();

        bool isEixst = false;

        // Matching is by card id alone; each panel id absent from every reply card is returned for
        // removal.
        for (int i = 0; i < ids.Count; i++)
        {
            isEixst = false;
            for (int j = 0; j < fightCardList.Length; j++)
            {
                if (ids[i] == fightCardList[j].cardId)
                {
                    isEixst = true;
                    break;
                }
            }
            if (!isEixst)
                reply.Add(ids[i]);
        }

        return reply;
    }
}
