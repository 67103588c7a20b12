/*
 * Displays one stone in the stone-matrix bag and provides static helpers that turn stone table
 * data into sprite names and bonus text. SetData finds the child widgets once, then looks up the
 * stone's Law_stone_attrData. Its runeType (0, 1 or 2) selects one of three setters, which record
 * the item type and symbol offset before SetSpriteData builds sprites from level and type and a
 * description from the attributes string. Clicking broadcasts the item's type, model id and count
 * as a StoneMatrixClickEvent. BgSprite, RemarkSprite, GetDesc and GetMatrixStoneSprite are public
 * statics usable without an instance.
 */
using UnityEngine;

public class StoneMatrixBagItem : BaseItem
{
	protected UISprite spriteIcon;
	protected UISprite spriteIconFuHao;
	protected UILabel lblMingCheng;
	protected UILabel lblShuLiang;
	protected UILabel lblMiaoShu;
	private UILabel lblValue;
	
	private int itemid;
	private int itemModelId;
	private int type;
	private int curNum;
	private int quality;
	/// <summary>
	/// Set by Init, so the lookups and click registration run only once per instance.
	/// </summary>
	private bool init = false;
	
	protected void Init()
	{
		if(init)
		{
			return;
		}
		init = true;
		spriteIcon = this.transform.Find("Sprite_icon").GetComponent<UISprite>() as UISprite;
		spriteIconFuHao=this.transform.Find("Sprite_icon/Sprite_iconfuhao").GetComponent<UISprite>() as UISprite;
        // The child path ends in a space, so the child's name must contain that trailing space for
        // Find to succeed.
        lblMingCheng = this.transform.Find("Label_mingcheng ").GetComponent<UILabel>() as UILabel;
        lblShuLiang = this.transform.Find("Label_shuliang").GetComponent<UILabel>() as UILabel;
        lblMiaoShu = this.transform.Find("Label_miaoshu").GetComponent<UILabel>() as UILabel;
        lblValue = this.transform.Find("Label_value").GetComponent<UILabel>() as UILabel;
     
		UIEventListener.Get(base.gameObject).onClick = this.ClickHandler;
	}
	
	private void ClickHandler(GameObject obj)
	{
		AudioManager.Play (AudioEnum.Audio_Button_Click);
		// type, modelid and curNum come from the last OnSetItemData; before any data arrives they
		// are 0.
		StoneMatrixClickEvent para = new StoneMatrixClickEvent ();
		para.type = this.type;
		para.modelid = this.itemModelId;
		para.curNum = this.curNum;
		object state = para;
		// Sent as object under this literal event name; listeners must register with the same
		// string and an object parameter.
		Messenger.Broadcast <object>("StoneMatrixModule_ClickLeftItem",state);
	}
	
	public override void SetData(object data)
    {
        base.SetData(data);
        OnSetItemData(data);
    }
	
	private void OnSetItemData(object obj)
    {
		Init();
        StoneMatrixItemVo itemvo = obj as StoneMatrixItemVo;
        if (itemvo == null)
        {
            return;
        }
		this.curNum = itemvo.number;
        // The count appears as text like "x3" only above 1; a single stone shows none.
        lblShuLiang.text = itemvo.number > 1 ? "x" + itemvo.number : string.Empty;
		// Every SetIf method reads attriData, so the model id must exist in the stone table.
		Law_stone_attrData attriData = GlobalData.StoneDataMng.GetData (itemvo.modelid);
		this.itemModelId = itemvo.modelid;
        lblMingCheng.text = itemvo.name;
        quality = (int)itemvo.quality;
        // All three methods run, and each returns unless runeType matches, so a runeType other
        // than 0, 1 or 2 leaves type and both sprites as they were.
        SetIfJinghua(attriData);
        SetIfFuwen(attriData);
		SetIfYinji(attriData);
    }

    private void SetIfJinghua(Law_stone_attrData attriData)
    {
        if(attriData.runeType != 0) return;
        this.type = 0;
        // Type 0 moves the symbol 4 units down; types 1 and 2 put it back at the center.
        spriteIconFuHao.transform.localPosition = new Vector3(0, -4);
        SetSpriteData(attriData);
    }

    private void SetIfFuwen(Law_stone_attrData attriData)
    {
        if (attriData.runeType != 1) return;
        this.type = 1;
        spriteIconFuHao.transform.localPosition = new Vector3(0, 0);
        SetSpriteData(attriData);
    }

    private void SetIfYinji(Law_stone_attrData attriData)
    {
        if (attriData.runeType != 2) return;
        this.type = 2;
        spriteIconFuHao.transform.localPosition = new Vector3(0, 0);
        SetSpriteData(attriData);
    }

    private void SetSpriteData(Law_stone_attrData attriData)
    {
        string fuhaokaitou = string.Empty;
        // BgSprite returns the background name and outputs the prefix that RemarkSprite puts in
        // front of the symbol name.
        string stonebg = BgSprite(attriData.level, attriData.runeType, out fuhaokaitou);

        spriteIcon.spriteName = stonebg;

        // attributes must hold at least three underscore-separated parts: stat key, percent flag
        // and value, or indexing throws.
        string[] tmp = attriData.attributes.Split('_');
        string attri = tmp[0];
        string ispercent = tmp[1];
        string attr_value = tmp[2];

        string stoneicon = RemarkSprite(fuhaokaitou, attri);
        spriteIconFuHao.spriteName = stoneicon;
		
        // The stone's name goes to lblMiaoShu and the formatted bonus goes to lblValue.
        string desc = GetDesc(attri, attr_value, ispercent);
        lblMiaoShu.text = attriData.name;
        lblValue.text = desc;
    }

    public static string RemarkSprite(string fuhaokaitou, string attri)
    {
        string ret = string.Empty;
        // An unmatched key returns an empty string; cthm and drpt map to the same symbol suffix.
        switch (attri)
        {
            case "hp":
                ret = fuhaokaitou + "shengming";
                break;
            case "atk":
                ret = fuhaokaitou + "gongji";
                break;
            case "as":
                ret = fuhaokaitou + "gongjisudu";
                break;
            case "ms":
                ret = fuhaokaitou + "yidong";
                break;
            case "crit":
                ret = fuhaokaitou + "baojilv";
                break;
            case "cthm":
                ret = fuhaokaitou + "baoji";
                break;
            case "drpt":
                ret = fuhaokaitou + "baoji";
                break;
        }
        return ret;
    }
	
	public static void GetMatrixStoneSprite(int modelId, out string stonebg, out string stoneicon)
	{
		stonebg = string.Empty;
        stoneicon = string.Empty;
		
		// An unknown id logs an error and leaves both outputs empty.
		if (!GlobalData.StoneDataMng.attrDic.ContainsKey(modelId))
		{
			Debug.LogError("law_stone_attr table doesn't contains " + modelId);
            return;
		}
		
		Law_stone_attrData attridata = GlobalData.StoneDataMng.attrDic[modelId];
		
		GetMatrixStoneSprite(attridata, out stonebg, out stoneicon);
	}
	
    public static void GetMatrixStoneSprite(Law_stone_attrData attridata, out string stonebg, out string stoneicon)
    {
		string fuhaokaitou = string.Empty;
        stonebg = BgSprite(attridata.level, attridata.runeType, out fuhaokaitou);

        // Only tmp[0] feeds the result here, yet tmp[1] and tmp[2] are read, so at least three
        // parts are still required or indexing throws.
        string[] tmp = attridata.attributes.Split('_');
        string attri = tmp[0];
        string attr_value = tmp[1];
        string ispercent = tmp[2];

        stoneicon = RemarkSprite(fuhaokaitou, attri);
    }

    private static string GetTypeShape(int type)
    {
        string ret = string.Empty;
        switch (type)
        {
            case 0:
                ret = "sanjiaoxing";
                break;
            case 1:
                ret = "lingxing";
                break;
            case 2:
                ret = "xingxing";
                break;
        }
        return ret;
    }

    private static string GetLevelColor(int level)
    {
        string ret = string.Empty;
        // Levels 1 to 10 have colour names; any other level yields an empty string.
        switch (level)
        {
            case 1:
                ret = "baise";
                break;
            case 2:
                ret = "lvse";
                break;
            case 3:
                ret = "lanse";
                break;
            case 4:
                ret = "zise";
                break;
            case 5:
                ret = "chengse";
                break;
            case 6:
                ret = "hongse";
                break;
            case 7:
                ret = "jinse";
                break;
            case 8:
                ret = "heise";
                break;
            case 9:
                ret = "fense";
                break;
            case 10:
                ret = "shenhongse";
                break;
        }
        return ret;
    }

    public static string BgSprite(int level, int type, out string fuhaokaitou)
    {
        fuhaokaitou = string.Empty;
        string l = GetLevelColor(level);
        string t = GetTypeShape(type);

        // Example: level 3 with type 1 gives the background "icon_lingxing-lanse" and the prefix
        // "icon_lanse-", which RemarkSprite turns into "icon_lanse-gongji" for atk. An unmatched
        // level or type leaves its part empty.
        fuhaokaitou = "icon_" + l + "-";
        string spriteStr = "icon_" + t + "-" + l;
        return spriteStr;
    }

    public static bool IsPercent(string percent, string attribute)
    {
        //to lower for case insensitive
        if (!string.IsNullOrEmpty(attribute)) {
            // crit and drpt count as percentages whatever flag they carry.
            if (attribute == "crit") {
                return true;
            }
            if (attribute == "drpt") {
                return true;
            }
        }
        // For other stats the flag decides: basept, addpt and pt are percentages, while base, add
        // and anything else are not. percent must be non-null when this line is reached.
        string p = percent.ToLower();
        if (p == "base") {
            return false;
        }
        if (p == "basept") {
            return true;
        }
        if (p == "add") {
            return false;
        }
        if (p == "addpt") {
            return true;
        }
        if (p == "pt") {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The name four-argument overload passes attr_value and ispercent in the same order as
    /// SetSpriteData calls the three-argument one.
    /// </summary>
    public static string GetDesc(string attri, string attr_value, string ispercent, string name)
    {
        return name + GetDesc(attri, attr_value, ispercent);
    }

    public static string GetDesc(string attri, string attr_value, string ispercent)
    {
        bool percent = IsPercent(ispercent, attri);
        string ret = string.Empty;
        if (percent)
        {
            // Percentages are stored as fractions: "0.125" becomes 12.5 and shows "+12.5%".
            // Parsing uses the invariant culture, so the value must use a dot as its decimal
            // separator.
            float rate = float.Parse(attr_value, System.Globalization.CultureInfo.InvariantCulture);
            rate = rate * 100;
            rate = (float)System.Math.Round((double)rate, 2);
            ret = "+" + rate.ToString() + "%";
        }
        else
        {
            float rate = float.Parse(attr_value, System.Globalization.CultureInfo.InvariantCulture);
            // Plain values are only rounded to two places; "35" shows "+35".
            rate = (float)System.Math.Round((double)rate, 2);
            ret = "+" + rate.ToString() + "";
        }
        return ret;
    }
}
