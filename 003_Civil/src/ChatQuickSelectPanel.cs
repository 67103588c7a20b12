/*
 * Shows the quick-chat templates in a scroll view and hides itself when the mask is clicked or
 * Close is called. ShowQuickItems reads the fast_chat table and keeps entries with id 100 or less.
 * It hands them to CustomItemList along with the prefab found in the panel's hierarchy. InitFun
 * then makes sure each created row has a ChatQuickSelectItem component.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class ChatQuickSelectPanel : MonoBehaviour
{
    private UIWidget mask;
    private CustomItemList customItemList;
    private GameObject itemPrefab;

    private void Awake()
    {
        mask = transform.FindChild("mask").gameObject.GetComponent<UIWidget>();
        itemPrefab = transform.FindChild("bg/scrollView/quickChatItem").gameObject;
        customItemList = transform.FindChild("bg/scrollView").GetComponent<CustomItemList>();
        UIEventListener.Get(mask.gameObject).onClick = OnMaskClick;
    }

    public void ShowQuickItems()
    {
        List<object> ids = new List<object>();
        var items = (Dictionary<int, object>)DATA.GetItemsByFilename("fast_chat");
        foreach (var item in items)
        {
            Fast_chatData fast_chatData = (Fast_chatData)item.Value;
            // The cutoff is strict, so id 100 stays in the list and id 101 is left out.
            if (fast_chatData.id > 100)
            {
                continue;
            }
            ids.Add(fast_chatData);
        }
        customItemList.SetItemData(ids, itemPrefab, InitFun);
    }

    private void InitFun(GameObject obj, object data)
    {
        Fast_chatData d = (Fast_chatData)data;
        ChatQuickSelectItem item = obj.AddMissingComponent<ChatQuickSelectItem>();
    }

    private void OnMaskClick(GameObject obj)
    {
        gameObject.SetActive(false);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
