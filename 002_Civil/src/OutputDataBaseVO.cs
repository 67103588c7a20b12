/*
 * Holds one reward entry parsed from a config string. ParseXML reads "id:count" with a type given
 * by the caller. XmlData reads "id:typeCode:min:max", where type code 1 means item and 2 means
 * card. The display name and quality are looked up in the card skill data or the item table,
 * depending on the type.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common.structs;
using Assets.Scripts.utils;
using Civil.Data.Skill;
using Civil.Data.Card;

public class OutputDataBaseVO {
  

    #region 成员属性
    private int id = -1;
    public int Id
    {
        // Id returns outputid, not the private id field.
        get { return outputid;}
    }
    public int outputid;
    private int quality;
    public int Quality
    {
        get { return quality; }
    }
    private string number;
    public string Number
    {
        get { return number; }
    }
    private string name;
    public string Name
    {
        // The name is looked up on first read and then cached. The lookup also sets quality, so
        // after ParseXML, Quality is only filled once Name has been read.
        get { return name ?? (name = GetItemName(outputid, itemType)); }
    }
    private OutputType itemType;

	
	public OutputType ItemType
	{
		get { return itemType; }	
	}
    #endregion

	#region 主体函数
	public void ParseXML(string data, OutputType type)
	{
		itemType = type;

        string[] str = data.Split(':');

        outputid = int.Parse(str[0]);
        // A count of "0" is stored as an empty string, so no number is shown.
        number = str[1].Equals("0") ? string.Empty : str[1];
		
    }
	
	public void XmlData(string data)
    {
        string[] parts = data.Split(new char[] { ':' }, StringSplitOptions.None);
        this.outputid = int.Parse(parts[0]);
        int typeCode = int.Parse(parts[1]);
        // A type code other than 1 or 2 leaves itemType at its default value.
        if (typeCode == 1)
        {
            this.itemType = OutputType.ITEM;
        }
        else if (typeCode == 2)
        {
            this.itemType = OutputType.CARD;
        }
        int minCount = int.Parse(parts[2]);
        int maxCount = int.Parse(parts[3]);
        // For example, "1001:1:5:10" gives the number "5-10", "1001:1:3:3" gives "3", and
        // "1001:1:0:0" gives an empty string.
        if (minCount != maxCount)
        {
            this.number = (minCount + "-" + maxCount).ToString();
        }
        else
        {
            this.number = parts[2].Equals("0") ? string.Empty : parts[2];
        }
        // The returned name is discarded. The call is made for its side effect of setting quality.
        this.GetItemName(this.outputid, this.itemType);
    }

    private string GetItemName(int outputId, OutputType type)
    {
        string empty = string.Empty;
        switch (type)
        {
            case OutputType.CARD:
                {
                    CardVO cardVo = new CardVO();
                    cardVo.CardModelId = outputId;
                    cardVo.FixedData = SkillDataManager.GetCardSkill(cardVo.CardModelId);
                    // A card name is wrapped as "[color]name[-]", with the color chosen by the
                    // card's quality level. Other types return an empty name and leave quality
                    // unchanged.
                    empty = "[" + GameColorUtils.GetColorByQuality((byte)cardVo.FixedData.QualityLevel) + "]" + cardVo.FixedData.Name + "[-]";
                    quality = (short)cardVo.FixedData.QualityLevel;
                    break;
                }
            case OutputType.ITEM:
                {
                    ItemData itemData = (ItemData)DATA.GetItemInFileById("item", outputid);
                    empty = itemData.name;
                    quality = itemData.quality;
                    break;
                }
            default:
                break;
        }
        return empty;
    }
    #endregion
}
