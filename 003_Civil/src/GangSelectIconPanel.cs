/*
 * Lets the player pick a gang flag icon and colour. SetIconData reads the gang's name and colour,
 * builds one GangSelectIconItem per entry of gangIconData and marks the current icon. Clicking an
 * item updates the preview and the selection marker. The colour button opens
 * CityWarBannerColorPanel, whose choice is written straight into the gang info. The confirm button
 * passes the chosen icon to the SetIcon callback before closing. Items are named by their 1-based
 * icon id, which OnFlagItem parses back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Macros;
using Module.Log;

/// <summary>
/// A single icon cell: the sprite name is built from the icon id, and the selection marker starts
/// hidden until SetSelectIcon or OnFlagItem turns it on.
/// </summary>
public class GangSelectIconItem: WindowControl
{
    UISprite spriteIcon;
    public UISprite spriteSelect;

    public override void Initialize()
    {
        spriteIcon = transform.FindChild("SpriteIcon").GetComponent<UISprite>();
        spriteSelect = transform.FindChild("SpriteSelect").GetComponent<UISprite>();
    }

    public void SetGangIcon(Gang_iconData data)
    {
        spriteIcon.spriteName = "gonghui-" + data.iconId;
        spriteSelect.gameObject.SetActive(false);
    }

    public void SetSelectIcon()
    {
        spriteSelect.gameObject.SetActive(true);
    }
}

public class GangSelectIconPanel : JallavanDialogBase
{
    GameObject itemPrefab;
    GameObject btnColor;
    UIGrid gridFlag;
    UISprite spriteFlag;
    UILabel lblFlag;
    UIButton btnSure;
    UIButton closeBtn;
    int iconId;
    int flagColorId;
    List<GangSelectIconItem> flagIconList;
 
    /// <summary>
    /// Assigned by the opener; called only from the confirm button, and only with a non-zero icon
    /// id.
    /// </summary>
    public Action<int> SetIcon;

	protected override void Initialize()
	{
        base.Initialize();

        itemPrefab = Find("item") as GameObject;
        gridFlag = Find("table") as UIGrid;
        btnColor = Find("ButtonColor") as GameObject;
        btnSure = Find("Button_Select") as UIButton;
        closeBtn = Find("Button_Back") as UIButton;
        spriteFlag = Find("SpriteFlag") as UISprite;
        lblFlag = Find("lblFlag") as UILabel;
        (Find("LabelSelect") as UILabel).text = LS.Str("gang_certain");
        (Find("Label_Title") as UILabel).text = LS.Str("gang_select_icon");
        (Find("lblPreview") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_55");
        (Find("lblColor") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_56");
        (Find("lblStyle") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_57");

        flagIconList = new List<GangSelectIconItem>();
        // The colour button starts hidden, and nothing in this class activates it.
        btnColor.gameObject.SetActive(false);
        UIEventListener.Get(closeBtn.gameObject).onClick = Close;
        UIEventListener.Get(btnSure.gameObject).onClick = OnClickButton;
        UIEventListener.Get(btnColor).onClick = GetBannerColorPanel;
	}

    public void SetIconData(int id)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        string name = GlobalData.GangDataMng.GetGangInfo().Name;
        flagColorId = GlobalData.GangDataMng.GetGangInfo().gangColor;

        // With no gang name yet, the colour defaults to 1 and is written back to the gang info,
        // and the flag shows no letter; otherwise the flag shows the name's first character.
        if (string.IsNullOrEmpty(name))
        {
            flagColorId = 1;
            lblFlag.text = string.Empty;
            GlobalData.GangDataMng.GetGangInfo().gangColor = flagColorId;
        }
        else
        {
            lblFlag.text = name[0].ToString();
        }

        CitySystemBannerVo vo = GlobalData.CitySystemVo.GetBannerVo(flagColorId);
        lblFlag.color = vo.BannerColor;
        iconId = id;
        // An id of 0 is treated as icon 1, so SetFlagIcon always has an item to mark.
        if (iconId == 0)
        {
            iconId = 1;
        }
        spriteFlag.spriteName = "gonghui-" + iconId;
        SetFlagIcon();
    }

    private void SetFlagIcon()
    {
        int iconListCount = flagIconList.Count;
        if (iconListCount > 0)
        {
            for (int i = 0; i < iconListCount; i++)
            {
                // Destroys the old items; the list is cleared below so indexes start afresh.
                DestroyImmediate(flagIconList[i].gameObject);
            }
            flagIconList.Clear();
        }

        // Entries are read by key i + 1, so keys 1 to Count are expected; for example, three
        // entries give items named 1, 2 and 3 from keys 1, 2 and 3.
        Dictionary<int, Gang_iconData> dictionary = GlobalData.GangDataMng.gangIconData;
        int length = dictionary.Count;
        for (int i = 0; i < length; i++)
        {
            GameObject obj = NGUITools.AddChild(gridFlag.gameObject, itemPrefab);
            obj.SetActive(true);
            obj.name = (i + 1).ToString();
            GangSelectIconItem item = ScriptManager.Instance.WrapperScriptBehaviour<GangSelectIconItem>(obj);
            item.Initialize();
            item.SetGangIcon(dictionary[i + 1]);
            flagIconList.Add(item);
            UIEventListener.Get(obj).onClick = OnFlagItem;
        }

        gridFlag.Reposition();
        // iconId must lie between 1 and the number of items, or the index throws.
        flagIconList[iconId - 1].SetSelectIcon();
    }

    private void GetBannerColorPanel(GameObject go)
    {
        CityWarBannerColorPanel panel = WindowStack.Instance.OpenWindow(WindowResId.CityWarBannerColorPanel, this, false) as CityWarBannerColorPanel;
        if (panel != null)
        {
            panel.ShowBannerColorSelectView(flagColorId);
            panel.SetColor = OnSelectColor;
        }
    }

    private void OnSelectColor(int id)
    {
        // The colour is written into the gang info at once, whether or not the confirm button is
        // pressed later.
        GlobalData.GangDataMng.GetGangInfo().gangColor = id;
        CitySystemBannerVo vo = GlobalData.CitySystemVo.GetBannerVo(id);
        lblFlag.color = vo.BannerColor;
    }

    //----------------------------------------------------------------
    // 图标选择响应事件
    //----------------------------------------------------------------
    private void OnFlagItem(GameObject go)
    {
        // The object name is the 1-based id set in SetFlagIcon; clicking item "4" sets iconId to 4
        // and lights the marker at list index 3.
        iconId = int.Parse(go.name);
        spriteFlag.spriteName = "gonghui-" + iconId;

        int dictionaryCount = flagIconList.Count;
        for (int i = 0; i < dictionaryCount; i++)
        {
            flagIconList[i].spriteSelect.gameObject.SetActive(i == iconId - 1);
        }
    }

    private void OnClickButton(GameObject go)
    {
        // iconId is 0 only if SetIconData has not run, since it and OnFlagItem both set ids of at
        // least 1.
        if (iconId != 0)
        {
            SetIcon(iconId);
        }
        Close(null);
    }
}
