/*
 * Rebuilds a grid of CommonItem cells from an array of output ids, cloning the "item" child as the
 * template. Each call destroys the cells from the previous call before creating new ones. Zero ids
 * are skipped, so the grid can hold fewer cells than ids. Setting repositionNow makes the grid lay
 * out the new children.
 */
using System.Collections.Generic;
using UnityEngine;

// 显示输出元素列表的类
public class CommonItemTable : MonoBehaviour
{
    private bool init = false;
    protected UIGrid outputListGrid;
    private GameObject outputItemPref;
    List<GameObject> outputObjs = new List<GameObject>();

    private void Init()
    {
        if (init == true) return;
        init = true;

        this.outputListGrid = transform.Find("Grid").GetComponent<UIGrid>();
        this.outputItemPref = transform.Find("item").gameObject;
    }

    public void ShowOutputList(int[] ouputIds)
    {
        this.Init();
        for (int i = 0; i < this.outputObjs.Count; ++i)
        {
            GameObjectUtility.DestoryGameObject(this.outputObjs[i]);
        }

        this.outputObjs.Clear();

        for (int i = 0; i < ouputIds.Length; ++i)
        {
            if (0 == ouputIds[i]) continue;
            var item = NGUITools.AddChild(this.outputListGrid.gameObject, this.outputItemPref);
            item.SetActive(true);
            var commonitem = NGUITools.AddMissingComponent<CommonItem>(item);
            commonitem.SetItemData(ouputIds[i]);
            this.outputObjs.Add(item);
        }

        this.outputListGrid.repositionNow = true;
    }
}
