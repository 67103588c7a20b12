/*
 * Shows one qualifying grade: its title, icon, score and a grid of the cards tied to it. SetData
 * reads the grade row from the "qualifying_grade" table and decides CanGet against the player's
 * max grade. It creates card items when asked, refreshes them and reports ContainerHeight for the
 * caller's layout. ShowEffect plays an unlock effect on each card, clears IsUpdateGrade and reruns
 * SetData without creating, so the cards redraw with the new CanGet. It then calls the callback a
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using Civil.Data.Card;
using UnityEngine;

public class QualifyingCardContainer : ScriptBehaviour
{
    private UILabel labelTitle;
    private UILabel lblScore;
    private UISprite gradeTexture;
    private GameObject container;

    private Dictionary<int, object> gradeData;
    private QualifyingCardPrefab prefabControl;
    private List<QualifyingCardItem> cardItemList;
    public int ContainerHeight;

    public bool CanGet { get; private set; }
    private int count;
    private int curLevel;
    protected override void Awake()
    {
        base.Awake();
        labelTitle = Find("Label_Title") as UILabel;
        lblScore = Find("LabelScore") as UILabel;
        container = Find("CardContainer") as GameObject;
		gradeTexture = Find("Texture") as UISprite;
        cardItemList = new List<QualifyingCardItem>();
        gradeData = DATA.GetItemsByFilename("qualifying_grade") as Dictionary<int, object>;
    }


    public void SetData(int level, Vector3 containerPos, bool isCreate = true)
    {
        if (gradeData == null)
        {
            return;
        }
        // A level missing from the dictionary throws from the indexer; only a stored null returns
        // here.
        if (gradeData[level] == null)
        {
            return;
        }
        var gradeItemData = (Qualifying_gradeData)gradeData[level];
        curLevel = level;
        int myMaxGrade = GlobalData.QualifyingMng.MyMaxGrade;
        // While IsUpdateGrade is set, the newest grade counts as unreached: with max grade 5,
        // levels up to 4 are obtainable, and after the flag clears, up to 5.
        CanGet = GlobalData.QualifyingMng.IsUpdateGrade ? level <= myMaxGrade-1 : level <= myMaxGrade;

        labelTitle.text = string.Format(LS.StrWithCharp("conquest_grade_02"), gradeItemData.description);
        gradeTexture.spriteName = gradeItemData.icon_id.ToString();

        lblScore.text = gradeItemData.open_score.ToString();
        // Card ids are separated by colons.
        string[] cards = gradeItemData.cards.Split(':');
        
        count = cards.Length;
        int cardId = 0;
        int itemIndex = 0;
        float baseNum = 1.5f;
        for (int i = 0; i < count; i++)
        {
            // An id that fails to parse leaves 0 and is skipped.
            int.TryParse(cards[i], out cardId);
            if (cardId <= 0)
            {
                continue;
            }

            // The slot uses the raw position i, so a skipped id leaves an empty slot; rows hold 4
            // cards.
            int row = i/4;
            int column = i%4;
       
            // A card the player lacks gives null, which the item's SetData ignores.
            CardVO card = GlobalData.PlayerVo.GetCardVoByModelId(cardId);
            if (isCreate)
            {
                GameObject cardObj = ResourceLoader.Instantiate("UI/Conquest/ConquestCardItem", container);
                QualifyingCardItem item = cardObj.AddComponent<QualifyingCardItem>();
                cardItemList.Add(item);
                // x = 180 * (column - 1.5), so columns 0 to 3 sit at -270, -90, 90 and 270; rows
                // step 230 down.
                cardObj.transform.localPosition = new Vector3(180 * (column- baseNum), -230*row);
            }
            // Indexed by count of valid ids, so skipped ids keep items in step with the list.
            cardItemList[itemIndex++].SetData(card, CanGet);
        }
        transform.localPosition = containerPos;

        // count includes skipped entries. For 5 cards, 1 + 4 / 4 = 2 rows gives 560; for 0 cards,
        // integer division makes it 1 row, giving 330.
        ContainerHeight = 100 + (1 + (count - 1) / 4) * 230;
    }

    public void ShowEffect(System.Action callAction)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        StartCoroutine(PlayEffect(callAction));
    }

    private IEnumerator PlayEffect( System.Action callAction)
    {
        // Each child of the card container gets a 6-second effect on the matching item's lock
        // sprite.
        int count = container.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            SingletonMono<GameBehaviourUtils>.Instance.PlayEffect("Effects/YT_pre/Effect_Troopjiesuo", cardItemList[i].spriteLock.transform, 6.0f);
        }
        yield return new WaitForSeconds(0.9f);
        // The flag is cleared before SetData so that CanGet now includes the max grade.
        GlobalData.QualifyingMng.IsUpdateGrade = false;

        // Passing false reuses the existing items instead of creating new ones.
        SetData(curLevel, transform.localPosition, false);
        yield return new WaitForSeconds(1.0f);
        callAction();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        cardItemList.Clear();
    }
}
