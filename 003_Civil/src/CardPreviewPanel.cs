/*
 * Preview dialog for a single card. SetCardData collects the player's cards with State() 0 and the
 * same card type as the given card, and shows a reduced copy of that card through a
 * CardPrefabInfoManager. For troop cards it can also lay out one TroopSkill child per skill
 * module. Clicking the mask to close is enabled only after a half-second coroutine. Initialize
 * must run first, because it looks up the card object, the skill parent and the skill template
 * that the other methods use.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Civil.DataProxies;
using Civil.Data.Card;
using Civil.Const;
using UnityEngine;
using Civil.Config;
using DestMath;


public class CardPreviewPanel : JallavanDialogBase
{
    private GameObject skillObj;
    private GameObject cardObj;
    private GameObject skillParent;
    private CardVO cardVo;
    private List<CardVO> listCards;
    private int index;
    private List<TroopSkill> listTroopSkill;

    private float canClostTimer = 0.5f;

    private CardPrefabInfoManager cardPrefabInfoManager;

    protected override void Initialize()
    {
        base.Initialize();
        cardObj = Find("cardPrefab") as GameObject;
        skillParent = Find("skills") as GameObject;
        skillObj = Find("troopSkill") as GameObject;
        cardPrefabInfoManager = NGUITools.AddMissingComponent<CardPrefabInfoManager>(cardObj);
    }
    public void SetCardData(CardVO arg1, bool arg2,int spaceX = 120)
    {

        // When the parent is inactive nothing is updated, and the close-delay coroutine is not
        // started either.
        if (!transform.parent.gameObject.activeInHierarchy)
        {
            return;
        }
        // Only cards with State() 0 that match the given card's type are kept, in the order the
        // player's card list returns them.
        listCards = GlobalData.PlayerVo.GetCardsList().Where(vo => vo.State() == 0 && vo.GetCardType() == arg1.GetCardType()).ToList();
        UpdateInfo(arg1);

        StartCoroutine(ChangeCanClose());
        if (arg1.GetCardType() == CardDataType.TROOP_CARD)
        {
            // When arg2 is false for a troop card, the skill row keeps whatever visibility it had
            // before.
            if (arg2)
            {
                skillParent.gameObject.SetActive(true);
                UpdateTroopSkillShow(arg1,spaceX);
            }
        }
        else
        {
            skillParent.gameObject.SetActive(false);
        }
    }
    private void UpdateInfo(CardVO vo)
    {
        if (vo == null)
        {
            return;
        }
        // The field is overwritten with the copy a few lines below, so afterwards cardVo refers to
        // the copy and not to the argument.
        this.cardVo = vo;
        // The copy forces quality to 1 and takes its star count from the fixed data, so the
        // preview shows the card's base form whatever the player's own upgrades are.
        CardVO newCardVo = new CardVO();
        newCardVo.CardModelId = cardVo.CardModelId;
        newCardVo.ConvertNum = cardVo.ConvertNum;
        newCardVo.CardQuality = (byte)1;
        newCardVo.CardStar = (short)cardVo.FixedData.Star;
        newCardVo.FixedData = cardVo.FixedData;
        newCardVo.CardAtrributeVo = cardVo.CardAtrributeVo;
        cardVo = newCardVo;
        cardPrefabInfoManager.UpdateInfo(cardVo, 1, 2);
    }

    IEnumerator ChangeCanClose() {
        yield return new WaitForSeconds(canClostTimer);
        allowMaskClick = true;
    }

    private void UpdateTroopSkillShow(CardVO cardVo,int spaceX = 120)
    {
        if (cardVo == null)
        {
            return;
        }
        Dictionary<int, int> mapModuleId = cardVo.GetSkillModuleIdMap();
        int count = mapModuleId.Count;
        int childCount = skillParent.transform.childCount;
        GameObject skill = null;
        if (listTroopSkill == null)
        {
            listTroopSkill = new List<TroopSkill>();
        }
        // Extra slots are cloned from the template; slot i goes to x = spaceX * (i - 1), so with
        // spaceX 120 slot 0 sits at -120 and slot 2 at 120.
        if (count > childCount)
        {
            for (int i = childCount; i < count; i++)
            {
                skill = NGUITools.AddChild(skillParent.gameObject, skillObj);
                skill.SetActive(true);
                skill.name = i.ToString();
                skill.transform.localPosition = new Vector3(spaceX * (i - 1), 0, 0);
                TroopSkill sk = NGUITools.AddMissingComponent<TroopSkill>(skill);
                listTroopSkill.Add(sk);
            }
        }
        else
        {
            // Surplus slots are destroyed from the end of the list, and the loop stops early if
            // the list is already empty.
            for (int i = count; i < childCount; i++)
            {
                if (listTroopSkill.Count == 0)
                {
                    break;
                }
                int index = listTroopSkill.Count - 1;
                MonoBehaviour.DestroyImmediate(listTroopSkill[index].gameObject);
                listTroopSkill.RemoveAt(index);
            }
        }

        // Slots are filled in the dictionary's enumeration order, and only each entry's value is
        // passed on.
        int index2 = 0;
        foreach (KeyValuePair<int, int> kvp in mapModuleId)
        {
            listTroopSkill[index2].UpdateTroopSkillData(kvp.Value, cardVo, true);
            index2++;
        }
    }
}
