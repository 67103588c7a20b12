/*
 * Fills a prefab's "CommonItem" child widgets (icon, quality frame, fallback background and count
 * label) from item data, and can make the icon a tooltip target. Every public SetItemData overload
 * first runs the one-time widget lookup. It then attaches the tooltip component and collider,
 * calls OnSetWithItemVo for the sprites, and writes the count label itself. Missing data falls
 * back to SetNoItem, which hides the icon, clears the count and shows a plain frame.
 */
using UnityEngine;

/// <summary>
/// 公用的物品单元展现
/// 使用方法：
/// 1.需要展现物品单元的控件上添加属性CommonItem
/// 2.执行setItemData()，写上需要的参数
/// 3.添加物品说明 itemTool.alwaysShow或者该物品上绑定了tip脚本
/// </summary>
public class CommonItem : MonoBehaviour
{
    /// <summary>
    /// 物品背景图
    /// </summary>
    private UISprite CommonItemBg;

    /// <summary>
    /// 展现的物品图片
    /// </summary>
    private UISprite CommonItemIconSpr;

    /// <summary>
    /// 物品底图(框体缺失时显示)
    /// </summary>
    private UISprite CommonItemBackground;


    /// <summary>
    /// 物品数量
    /// </summary>
    private UILabel CommonItemNumLabel;

    /// <summary>
    /// 是否完成初始化
    /// </summary>
    private bool commonitemInit = false;

    /// <summary>
    /// 初始化
    /// </summary>
    private void CommonItemInit()
    {
        // Child lookups run only once per component. Every entry point below calls this before
        // touching the widget fields, and OnSetWithItemVo relies on its caller having done so.
        if (commonitemInit == true)
        {
            return;
        }
        commonitemInit = true;
        CommonItemIconSpr = transform.Find("CommonItem/Sprite_Icon").GetComponent<UISprite>();
        CommonItemBg = transform.FindChild("CommonItem/Sprite_IconBg").GetComponent<UISprite>();
        CommonItemNumLabel = transform.Find("CommonItem/Label_Num").GetComponent<UILabel>();
        CommonItemBackground = transform.Find("CommonItem/Background").GetComponent<UISprite>();

    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    /// <param name="itemobj"></param>
    /// <param name="vo"></param>
    private void AddTipListener(GameObject itemobj, OutputDataBaseVO vo)
    {
        // Both overloads act only on objects that carry a UIWidget. The widget's width and height
        // size a newly added collider so the whole icon can be clicked, while an existing collider
        // keeps its own size. An existing tooltip component is reused, so repeated calls do not
        // stack components.
        UIWidget Widget = itemobj.GetComponent<UIWidget>();
        if (Widget != null)
        {
            ItemToolTipsItemManager item = itemobj.GetComponent<ItemToolTipsItemManager>();
            if (item == null)
            {
                item = itemobj.AddComponent<ItemToolTipsItemManager>();
            }
            BoxCollider collider = itemobj.GetComponent<BoxCollider>();
            if (collider == null)
            {
                collider = itemobj.AddComponent<BoxCollider>();
                collider.size = new Vector3(Widget.width, Widget.height, 1);
            }

            SetData(item, vo);
        }
    }

    /// <summary>
    /// Same attach steps as the overload above, but the tooltip is keyed by the item's model id
    /// alone.
    /// </summary>
    private void AddTipListener(GameObject itemobj, ItemVo vo)
    {
        UIWidget Widget = itemobj.GetComponent<UIWidget>();
        if (Widget != null)
        {
            ItemToolTipsItemManager item = itemobj.GetComponent<ItemToolTipsItemManager>();
            if (item == null)
            {
                item = itemobj.AddComponent<ItemToolTipsItemManager>();
            }
            BoxCollider collider = itemobj.GetComponent<BoxCollider>();
            if (collider == null)
            {
                collider = itemobj.AddComponent<BoxCollider>();
                collider.size = new Vector3(Widget.width, Widget.height, 1);
            }
            SetData(item, vo);
        }
    }


    private void SetData(ItemToolTipsItemManager tip, ItemVo vo)
    {
        tip.SetItemModuleId(vo.itemModelId);
    }

    private void SetData(ItemToolTipsItemManager tip, OutputDataBaseVO vo)
    {
        // Only card outputs map to tooltip type 1; props, merged props and every other output type
        // use 0. The quality is narrowed to a byte for the tooltip call.
        int type = 0;
        switch (vo.ItemType)
        {
            case OutputType.card:
                type = 1;
                break;
            case OutputType.props:
                type = 0;
                break;
            case OutputType.mergeProps:
                type = 0;
                break;
            default:
                type = 0;
                break;
        }
        tip.SetItemModuleId(vo.outputid, type, (byte)vo.Quality);
    }

    /// <summary>
    /// 物品没有
    /// </summary>
    private void SetNoItem()
    {
        // Can be called before any other setup because it runs the lookup itself. The count
        // becomes empty and the fallback background is hidden.
        CommonItemInit();
        CommonItemIconSpr.gameObject.SetActive(false);
        CommonItemNumLabel.text = string.Empty;
        CommonItemBg.spriteName = "Frame-box-bai";
        CommonItemBackground.gameObject.SetActive(false);
    }

    /// <summary>
    /// 按物品数据刷新图标、品质框和底图
    /// </summary>
    /// <param name="obj"></param>
    private void OnSetWithItemVo(object obj)
    {
        // Null clears the slot, but an object that is not an ItemVo leaves every widget as it was.
        if (obj == null)
        {
            SetNoItem();
            return;
        }
        ItemVo vo = obj as ItemVo;
        if (vo == null)
        {
            return;
        }
        CommonItemIconSpr.gameObject.SetActive(true);

        CommonItemIconSpr.spriteName = vo.icon.ToString();
        // The frame sprite is chosen from quality and item type. Item types whose frame is missing
        // also get the extra background shown.
        CommonItemBg.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)vo.quality, vo.type);
        if (Util.Instance.IsArmFrameLackByType(vo.type))
        {
            CommonItemBackground.gameObject.SetActive(true);
        }
        else
        {
            CommonItemBackground.gameObject.SetActive(false);
        }

        // The icon's atlas is switched last, based on the item's atlas type.
        SpriteProxy.SetSpriteProxy(CommonItemIconSpr, vo.atlasType);
    }

    /// <summary>
    /// 设置物品信息   输出表的某行物品
    /// </summary>
    /// <param name="OutputId"></param>
    public void SetItemData(int OutputId)
    {
        CommonItemInit();
        // The output table is looked up with the id as a string. Only the first entry of the
        // output's list is shown, and its item data is fetched by that entry's output id.
        OutputDataVO data = GlobalData.OutputDataMng.GetNewOutPut(OutputId.ToString());
        if (data == null)
        {
            SetNoItem();
            return;
        }
        OutputDataBaseVO vo = data.NewOwnLists[0];
        ItemVo itemVo = GlobalData.ItemDataMng.GetItemData(vo.outputid);

        AddTipListener(CommonItemIconSpr.gameObject, vo);
        OnSetWithItemVo(itemVo);
        // Number is a string here: exactly "1" shows no count, and anything else, such as "20", is
        // shown verbatim.
        CommonItemNumLabel.text = vo.Number == "1" ? string.Empty : vo.Number;
    }

    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="itemVo"></param>
    public void SetItemData(ItemVo itemVo, bool showtip = true)
    {

        // Null input is handled before the lookup, since SetNoItem does its own lookup.
        if (itemVo == null)
        {
            SetNoItem();
            return;
        }

        CommonItemInit();
        if (showtip)
        {
            AddTipListener(CommonItemIconSpr.gameObject, itemVo);
        }
        OnSetWithItemVo(itemVo);
        CommonItemNumLabel.text = string.Empty;
        // Counts of 0 or 1 leave the label empty, while 5 shows "5".
        if (itemVo.numb > 1)
        {
            CommonItemNumLabel.text = itemVo.numb.ToString();
        }
    }


    /// <summary>
    ///设置信息 ItemVo中的num属性会被忽略
    /// </summary>
    /// <param name="itemVo"></param>
    /// <param name="number"></param>
    public void SetItemData(ItemVo itemVo, int number, bool showtip = true)
    {
        // The explicit number replaces the item's own count: 1 or less leaves the label empty, and
        // 3 shows "3".
        CommonItemInit();
        if (showtip)
        {
            AddTipListener(CommonItemIconSpr.gameObject, itemVo);
        }
        OnSetWithItemVo(itemVo);
        if (number > 1)
        {
            CommonItemNumLabel.text = number.ToString();
        }
        else
        {
            CommonItemNumLabel.text = string.Empty;
        }
    }

    /// <summary>
    ///设置信息
    /// </summary>
    /// <param name="itemVo"></param>
    /// <param name="numberStr"></param>
    public void SetItemData(ItemVo itemVo, string numberStr, bool showtip = true)
    {
        // The given string is shown unchanged, including an empty one.
        CommonItemInit();
        if (showtip)
        {
            AddTipListener(CommonItemIconSpr.gameObject, itemVo);
        }
        OnSetWithItemVo(itemVo);
        CommonItemNumLabel.text = numberStr;
    }
}
