/*
 * A dialog with three pyramids and three chests. Initialize sets texts, starts the effect and
 * slot-setup coroutines, wires close, and subscribes SetPyramidData to both the data and chest
 * events. Show plays a sound and sends the system request, whose reply events redraw every pyramid
 * and then every chest from the PyramidDataManager dictionaries under keys 1 to 3. Dispose removes
 * both listeners.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PyramidMapPanel : JallavanDialogBase
{
    private UILabel labelTitle;
    private UILabel labelPrompt;
    private UIButton btnClose;
    private GameObject pyramidEffect;
    private GameObject textureBg0;
    private GameObject[] boxList;
    private GameObject[] itemList;

    private Dictionary<int, PyramidItem> pyramidList;
    private Dictionary<int, BoxesItem> boxesList;

    protected override void Initialize()
    {
        base.Initialize();
        labelPrompt = this.Find("lblPrompt") as UILabel;
        btnClose = this.Find("btnClose") as UIButton;
        textureBg0 = this.Find("textureObj") as GameObject;
        (this.Find("lblTitle") as UILabel).text = LS.Str("pyramid_title");
        labelPrompt.text = LS.Str("pyramid_hint");

        StartCoroutine(PlayEffect());
        // StartCoroutine runs InitGameObj up to its yield at once, so both slot dictionaries are
        // filled before Initialize returns.
        StartCoroutine(InitGameObj());
        
        UIEventListener.Get(btnClose.gameObject).onClick = OnButtonClose;

        // Both events redraw everything, so a chest claim also refreshes the pyramids.
        Messenger.AddListener(PyramidMapEvent.ON_RECV_PYRAMID_DATA.ToString(), SetPyramidData);
        Messenger.AddListener(PyramidMapEvent.ON_RECV_PYRAMID_CHEST.ToString(), SetPyramidData);
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(PyramidMapEvent.ON_RECV_PYRAMID_DATA.ToString(), SetPyramidData);
        Messenger.RemoveListener(PyramidMapEvent.ON_RECV_PYRAMID_CHEST.ToString(), SetPyramidData);
    }



    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        // The request returns no data; replies arrive through the events subscribed above.
        PyramidMapModel.Instance.CG_PYRAMID_SYSTEM();
    }

    private IEnumerator InitGameObj()
    {
        itemList = new GameObject[3];
        pyramidList = new Dictionary<int, PyramidItem>();
        // Children "Item0" to "Item2" are stored under keys 1 to 3, matching the data keys and the
        // name index used by PyramidItem.
        for (int i = 0; i < itemList.Length; i++)
        {
            itemList[i] = this.Find("Item" + i) as GameObject;
            PyramidItem itemVo = NGUITools.AddMissingComponent<PyramidItem>(itemList[i]);
            pyramidList.Add(i + 1, itemVo);
        }

        boxList = new GameObject[3];
        boxesList = new Dictionary<int, BoxesItem>();
        for (int i = 0; i < boxList.Length; i++)
        {
            boxList[i] = this.Find("Box" + i) as GameObject;
            BoxesItem itemVo = NGUITools.AddMissingComponent<BoxesItem>(boxList[i]);
            // Each chest gets this panel as the parent for the reward popup.
            itemVo.panelReward = this;
            boxesList.Add(i + 1, itemVo);
        }

        yield return null;
    }

    private IEnumerator PlayEffect()
    {
        // The effect starts 0.1 seconds in; it is created once under textureObj and reused after
        // that.
        yield return new WaitForSeconds(0.1f);
        if (pyramidEffect == null)
        {
            pyramidEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_jinzita", textureBg0.gameObject);
            pyramidEffect.SetActive(false);
        }
        pyramidEffect.SetActive(true);
    }

    private void CloseEffect()
    {
        if (pyramidEffect != null)
        {
            pyramidEffect.SetActive(false);
        }
    }
    private void SetPyramidData()
    {
        Dictionary<int, PyramidItem>.Enumerator pyramidEnum = pyramidList.GetEnumerator();
        while (pyramidEnum.MoveNext())
        {
            KeyValuePair<int, PyramidItem> pair = pyramidEnum.Current;
            Dictionary<int, PyramidVO> pyramidItemDic = GlobalData.PyramidDataManager.PyramidDic;
            PyramidItem item = pair.Value;
            // PyramidDic must hold keys 1 to 3; a missing key throws from the indexer and stops
            // the refresh.
            item.UpdateData(pyramidItemDic[pair.Key], pair.Key);

        }
        UpdateBoxes();
    }

    private void UpdateBoxes()
    {
        Dictionary<int, BoxesItem>.Enumerator boxEnum = boxesList.GetEnumerator();
        while (boxEnum.MoveNext())
        {
            KeyValuePair<int, BoxesItem> pair = boxEnum.Current;
            Dictionary<int, BoxItem> mapItemList = GlobalData.PyramidDataManager.BoxDic;
            BoxesItem item = pair.Value;
            // BoxDic must likewise hold keys 1 to 3.
            item.UpdateData(mapItemList[pair.Key], pair.Key);
        }
    }

    private void OnButtonClose(GameObject go)
    {
        // The effect is hidden before closing.
        CloseEffect();
        Close();
    }
}
