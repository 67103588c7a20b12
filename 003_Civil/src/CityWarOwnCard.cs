/*
 * Card that forwards NGUI click and press events on its transform to caller-assigned callbacks,
 * passing the card's model id. It also plays a flip effect that is created once and reused.
 */
using System;
using UnityEngine;


public class CityWarOwnCard : CityWarCard
{
    Transform trans_UIzqpeizhi01;
    public Action<int, Transform> OnClickAction;
    public Action<bool, int> OnPressAction;
    public CityWarOwnCard(Transform trans)
        : base(trans)
    {
       UIEventListener.Get(transform.gameObject).onClick=OnClickGo;
       UIEventListener.Get(transform.gameObject).onPress = OnPressGo;
    }

    private void OnPressGo(GameObject go, bool state)
    {
        // OnPressAction is invoked without a null check, so it has to be assigned before any press
        // reaches the card.
        OnPressAction(state, CardModelId);
    }

    private void OnClickGo(GameObject go)
    {
        if (OnClickAction != null)
        {
            OnClickAction(CardModelId, transform);
        }
    }

    // 翻牌特效
    public void ShowEffect()
    {
        // The effect is instantiated under the card on first use and cached. Later calls only
        // reactivate it.
        if (null == trans_UIzqpeizhi01)
        {
            trans_UIzqpeizhi01 = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIzqpeizhi01", transform.gameObject).transform;
            EffectController effectController= trans_UIzqpeizhi01.gameObject.AddComponent<EffectController>();
            effectController.timer = 1;
        }
        NGUITools.SetActive(trans_UIzqpeizhi01.gameObject, true);
    }

}
