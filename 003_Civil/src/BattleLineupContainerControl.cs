/*
 * Lays out a titled grid of card tiles for one card type. SetList is a coroutine that reuses tiles
 * from earlier calls, creates missing ones from a prefab a couple per frame, and hides any
 * surplus. UpdateList only refreshes tiles that already exist. ParControl must be set before
 * SetList creates tiles, because each new tile receives it.
 */
using Assets.Scripts.Model.MonoScript;
using Assets.Scripts.Script.view.controls;
using Civil;
using Civil.Const;
using Civil.Data.Card;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleLineupContainerControl : MonoBehaviour
{
    /// <summary>
    /// 卡牌列表
    /// </summary>
    private List<CardVO> _cardList = new List<CardVO>();

    /// <summary>
    /// 卡牌UI实例集合
    /// </summary>
    private List<BattleLineupCardControl> tabCardList = new List<BattleLineupCardControl>();

    private UILabel lblTitle;    

    private Transform container;

    /// <summary>
    /// Six tiles per row on a 120 pixel grid; SetList swaps the row height to 130 in city war.
    /// </summary>
    private int lineNum = 6;
    private int lineHeight = 120;
    private int lineWeight = 120;

    private BattleLineupPanel parControl;

    public BattleLineupPanel ParControl
    {
        set { parControl = value; }
    }

    private int containerHeight;

    public int ContainerHeight
    {
        get { return containerHeight; }
    }

    void Awake()
    {
        lblTitle = transform.FindChild("Sprite_Line/Label_Title").GetComponent<UILabel>();        
        container = transform.FindChild("Container");
    }

    public void UpdateList(LineupCardType cardType)
    {
        int cont = _cardList.Count;
        if (cont <= 0)
            return;

        for (int i = 0; i < cont; i++)
        {
            // Cards beyond the tiles already created are skipped here; only SetList creates tiles.
            if (i < tabCardList.Count)
            {
                if (tabCardList[i] == null) continue;
                tabCardList[i].SetData(_cardList[i], cardType);
            }
        }
    }

    public IEnumerator SetList(List<CardVO> cardlist, GameObject itemPrefab, LineupCardType cardType = LineupCardType.TROOP)
    {
        gameObject.name = cardType.ToString();
        _cardList = cardlist;
        lblTitle.text = GetCardTypeTitle(cardType);
        lineHeight = GameCommonValue.Battle == BattleType.BATTLE_CITY_WAR ? 130 : 120;

        int oldNum = tabCardList.Count;
        int newNum = cardlist.Count;
        // Example: 13 cards need ceil(13/6) = 3 rows, so 360 + 60 = 420 height, or 3 × 130 + 70 =
        // 460 in city war. An empty list still reports 20 + 60 = 80.
        int t_lineHeight = Mathf.CeilToInt(newNum * 1f / lineNum) * lineHeight;
        containerHeight = Mathf.Max(t_lineHeight, 20) + (GameCommonValue.Battle == BattleType.BATTLE_CITY_WAR ? 70 : 60);

        yield return new WaitForEndOfFrame();

        for (int i = 0; i < newNum; i++)
        {
            if (i < oldNum)
            {
                if (tabCardList[i] == null) continue;
                tabCardList[i].gameObject.SetActive(true);
                tabCardList[i].SetData(_cardList[i], cardType);
            }
            else
            {
                GameObject go = NGUITools.AddChild(container.gameObject, itemPrefab);
                go.SetActive(true);

                BattleLineupCardControl control = SingletonMono<ScriptManager>.Instance.LoadScriptBehaviour<BattleLineupCardControl>(go);
                control.SetParentControl(parControl);

                // Column i % 6 and row i / 6. Example: i = 7 sits at x = 120 - 70 = 50, y = -50 -
                // 120 = -170 outside city war.
                control.transform.localPosition = new Vector2(i % lineNum * lineWeight - 70, -50 - i / lineNum * lineHeight);
                control.SetData(_cardList[i], cardType);

                tabCardList.Add(control);

                // Yields after each even index, spreading creation to about two tiles per frame.
                if (i % 2 == 0)
                    yield return new WaitForEndOfFrame();
            }
        }

        // Surplus tiles are hidden rather than destroyed so that a later, longer list can reuse
        // them.
        for (int i = newNum; i < oldNum; i++)
        {
            if (tabCardList[i] != null)
                tabCardList[i].gameObject.SetActive(false);
        }
    }
    // 排序类型标题
    private static string GetCardTypeTitle(LineupCardType cardType)
    {
        // Any card type without a case gets an empty title.
        var retCardTypeTitle = string.Empty;
        switch (cardType)
        {
            case LineupCardType.TROOP:
                retCardTypeTitle = LS.Str("file_cs_BattleLineupContainerControl_0");
                break;
            case LineupCardType.SKILL:
                retCardTypeTitle = LS.Str("file_cs_BattleLineupContainerControl_1");
                break;
            case LineupCardType.MERCENARY:
                retCardTypeTitle = LS.Str("gang_yongbing") + LS.Str("lineup_pai");
                break;
        }
        return retCardTypeTitle;
    }
}
