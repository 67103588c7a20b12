/*
 * A card tile for the qualifying grade view. Awake builds a lineup card as a child at (0, 24, 0)
 * and attaches QualifyingCardPrefab to it. SetData writes the name and forwards the card to that
 * prefab. A card that cannot be obtained shows the lock and a black tint; otherwise the lock is
 * hidden and the tint is white.
 */
using Civil.Data.Card;
using UnityEngine;

public class QualifyingCardItem : ScriptBehaviour
{
    private GameObject cardPrefab;
    private UISprite spriteName;
    /// <summary>
    /// Public so the container can place unlock effects on it.
    /// </summary>
    public UISprite spriteLock;
    private UISprite spriteBg;


    private UILabel labelName;
    private QualifyingCardPrefab prefabControl;
    private Vector3 cardVector3 = new Vector3(0, 24, 0);


    protected override void Awake()
    {
        base.Awake();
        labelName = Find("Label_Name") as UILabel;
        spriteName = Find("Sprite_Name") as UISprite;
        spriteLock = Find("Sprite_Lock") as UISprite;
        spriteBg = GetComponent<UISprite>();
        cardPrefab = ResourceLoader.Instantiate("UI/BattleLineup/LineupCardItem");
        GameObjectUtility.AddGameObject(gameObject, cardPrefab);
        cardPrefab.transform.localPosition = cardVector3;
        NGUITools.SetActive(cardPrefab, true);
        prefabControl = cardPrefab.AddComponent<QualifyingCardPrefab>();
    }

    public void SetData(CardVO card, bool canGet)
    {
        // A null card or missing prefab leaves the tile as it was.
        if (card == null)
        {
            return;
        }
        if(prefabControl==null)
        {
            return;
        }
        labelName.text = LS.StrWithCharp(card.FixedData.Name);
        prefabControl.SetData(card,canGet);
        if (!canGet)
        {
            NGUITools.SetActive(spriteLock.gameObject, true);
            UpdateCardColor(Color.black);
        }
        else
        {
            NGUITools.SetActive(spriteLock.gameObject, false);
            UpdateCardColor(Color.white);
        }

    }

    /// <summary>
    /// Only the lock, name sprite and background are tinted here; the inner card is tinted by its
    /// own controller.
    /// </summary>
    private void UpdateCardColor(Color color)
    {

        spriteLock.color = color;
        spriteName.color = color;
        spriteBg.color = color;

    }
}
