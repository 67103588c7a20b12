/*
 * Builds a read-only snapshot of a player's profile from a C2001_GC_GET_PLAYER_INFO message.
 * Initialize must run first because it creates the card list, the stone list and the attribute
 * container that SetRoleInfo fills. SetRoleInfo copies the scalar fields and pushes each server
 * attribute into ChekStrategosAttrs. It also turns each card entry into a CardVO and folds the law
 * stone ids into one description per stone name. Dispose empties the two lists but keeps them
 * allocated, so the same object can take another SetRoleInfo call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Card;
using GameData;


public class CheckRoleDetailsVo : IDispose
{
    private long playerId;
    public long PlayerId { get { return playerId; } }
    private string playerName;
    public string PlayerName { get { return playerName; } }
    private int playerLevel;
    public int PlayerLevel { get { return playerLevel; } }
    private int playerIconId;
    public int PlayerIconId { get { return playerIconId; } }
    private int vipLevel;
    public int VipLevel { get { return vipLevel; } }
    private string gangName;
    public string GangName { get { return gangName; } }
    private int cityWarNum;
    public int CityWarNum { get { return cityWarNum; } }
    private int maxWins;
    private int rankId;
    public int RankId { get { return rankId; } }
    public int MaxWins { get { return maxWins; } }
    private int strategosId;
    private int strategosLevel;
    private int strategosStarts;
    public int StrategosId { get { return strategosId; } }
    public int StrategosLevel { get { return strategosLevel; } }
    public int StrategosStarts { get { return strategosStarts; } }
    /// <summary>
    /// Reassigned on every pass of SetStoneData to the table row of the current stone; it carries
    /// nothing from one call to the next.
    /// </summary>
    private Law_stone_attrData attrData;
    public List<Civil.Data.Card.CardVO> RivalCardList;
    public AttributeVo ChekStrategosAttrs;
    public List<StoneMatrixDescription> stoneDesList;

    public override void Initialize()
    {
        attrData = new Law_stone_attrData();
        RivalCardList = new List<Civil.Data.Card.CardVO>();
        ChekStrategosAttrs = new AttributeVo();
        stoneDesList = new List<StoneMatrixDescription>();
    }

    /// <summary>
    /// Both lists are emptied before refilling, so a second call replaces the previous player's
    /// cards and stones instead of appending to them.
    /// </summary>
    public void SetRoleInfo(C2001_GC_GET_PLAYER_INFO data)
    {
        RivalCardList.Clear();
        stoneDesList.Clear();
        playerId = data.playerId;
        playerName = data.name;
        playerLevel = data.level;
        playerIconId = data.iconId;
        vipLevel = data.vipLevel;
        gangName = data.gangName;
        cityWarNum = data.cityCount;
        rankId = data.rankId;
        maxWins = data.wins;
        strategosId = data.strategosId;
        strategosLevel = data.strategosLevel;
        strategosStarts = data.strategosStar;
        SetAttrValue(data.attrList);
        foreach (var item in data.playerCardList)
        {
            RivalCardList.Add(ParseCard(item));
        }
        SetStoneData(data.lawIdList);
    }
    /// <summary>
    /// Each server attribute is routed by attrId to the matching AttributeValueVo in
    /// ChekStrategosAttrs, and its total is set there.
    /// </summary>
    private void SetAttrValue(listAttr[] atts)
    {
        for(int i=0,length=atts.Length;i<length;i++)
        {
            listAttr attr = atts[i];
            AttributeValueVo vo = ChekStrategosAttrs.GetAttributeValueVo(attr.attrId);
            vo.SetTotalValue(vo,attr.attrValue);
        }
    }
    /// <summary>
    /// Only id, star, quality and grade are copied; star is narrowed to short and quality to byte,
    /// so values outside those ranges wrap.
    /// </summary>
    private Civil.Data.Card.CardVO ParseCard(listPlayerCard cardData)
    {
        return new Civil.Data.Card.CardVO() { CardModelId = cardData.cardId, CardStar = (short)cardData.star, CardQuality = (byte)cardData.quality, CardGrade = cardData.grade };
    }
    /// <summary>
    /// Each table row's attributes field is split on '_' into attribute key, percent kind and
    /// value, so at least three parts are needed. For example "crit_pt_5" gives key "crit", kind
    /// "pt" and value 5. Stones with the same name are merged: two rows with the same name carrying
    /// 5 and 3 leave one entry whose value is 8, and that entry keeps the isPercent of the first
    /// row.
    /// </summary>
    private void SetStoneData(listLawId[] lawList)
    {
        listLawId stoneData;
        int existsValue = -1;
        for (int i = 0, count = lawList.Length; i < count; i++)
        {
            stoneData = lawList[i];
            StoneMatrixDescription des = new StoneMatrixDescription();
            attrData = GlobalData.StoneDataMng.GetData(stoneData.lawId);
            des.Name = attrData.name;
            string[] vo = attrData.attributes.Split(new char[] { '_' });
            string attribute = vo[0];
            string percent = vo[1];
            string vv = vo[2];
            // float.Parse uses the invariant culture, so the value reads the same on every device
            // locale.
            des.value = float.Parse(vv, System.Globalization.CultureInfo.InvariantCulture);
            des.isPercent = IsPercent(percent, attribute);
            // -1 means no earlier entry has this name, so a new entry is added; otherwise the
            // value is added to the existing one.
            existsValue = GetContainsValue(stoneDesList, des.Name);
            if (existsValue == -1)
            {
                stoneDesList.Add(des);
            }
            else
            {
                stoneDesList[existsValue].value += des.value;
            }
        }
    }

    /// <summary>
    /// The attribute key takes precedence over the kind: "crit" and "drpt" are always percentages.
    /// Otherwise the kind is compared lower-cased, so "BasePT" counts as "basept". The kinds
    /// "basept", "addpt" and "pt" give true, while "base", "add" and any other text give false.
    /// </summary>
    private bool IsPercent(string percent, string attribute)
    {
        if (!string.IsNullOrEmpty(attribute))
        {
            //暴击和闪避比较特殊直接用PT表示
            if (attribute == "crit")
            {
                return true;
            }
            if (attribute == "drpt")
            {
                return true;
            }
        }
        string test = percent.ToLower();
        if (test == "base")
        {
            return false;
        }
        if (test == "basept")
        {
            return true;
        }
        if (test == "add")
        {
            return false;
        }
        if (test == "addpt")
        {
            return true;
        }
        if (test == "pt")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Linear scan that returns the index of the first entry whose Name matches exactly, or -1 when
    /// none does.
    /// </summary>
    private int GetContainsValue(List<StoneMatrixDescription> desList, string name)
    {
        for (int i = 0; i < desList.Count; i++)
        {
            if (desList[i].Name == name)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Scalar fields and ChekStrategosAttrs keep their values; only the two lists are emptied.
    /// </summary>
    public override void Dispose(bool gc = false)
    {
        RivalCardList.Clear();
        stoneDesList.Clear();
    }
}
