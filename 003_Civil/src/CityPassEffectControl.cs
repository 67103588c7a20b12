/*
 * Queues the city-pass effect behind other prioritised UI actions and cleans up after it. Play
 * adds an OpenCity entry to ActionPriorityList; its callback starts OnPassCity, or resets at once
 * if the city system data is not initialised. OnPassCity consumes the passed city's isJustPass
 * flag, builds the effect window on first use and passes HideAndReset as its finish callback.
 * HideAndReset releases the priority manager's busy flag and destroys the effect.
 */
using Civil.Const;
using Civil.Data.Item;
using CommonItem = Civil.CommonItem.CivilCommonItem;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Config;
using Civil.UI.Item;

public class CityPassEffectControl : WindowControl
{
    CityPassEffect passEffect;

    public override void Initialize()
    {
       
    }

    public void Play(Transform trans)
    {
        ActionPriorityList.Add(new ActionPriority(UIPriority.OpenCity, () =>
        {
            if (GlobalData.CitySystemVo.IsInit)
            {
                StartCoroutine(OnPassCity(trans));
            }
            else
            {
                HideAndReset();
            }
        }));
    }

    IEnumerator OnPassCity(Transform arg1)
    {
        yield return new WaitForSeconds(0.2f);

        CitySystemItemVo city = GlobalData.CitySystemVo.PassCity;

        if (city != null && city.isJustPass)
        {
            // Clearing isJustPass before the waits means the effect plays once per pass, even if
            // this coroutine runs again.
            city.isJustPass = false;
            yield return new WaitForSeconds(0.5f);

            AudioManager.Play(AudioEnum.Audio_City_Pass);

            if (passEffect == null)
            {
                // The window is built under the WINDOW layer and initialised by hand, which keeps
                // it hidden until Play.
                passEffect = WindowLayer.Builder<CityPassEffect>("UI/CitySystem/CityPass/CityPassEffect", WindowLayerDefinition.WINDOW);
                GameObjectUtility.AddGameObject(LayerHolder.GetLayerRootObject(WindowLayerDefinition.WINDOW), passEffect.gameObject);
                passEffect.Initialize();
            }
            passEffect.Play(HideAndReset);
        }

        else
        {
            // Each path ends in HideAndReset, either directly or through the effect's finish
            // callback, so busy is released either way.
            HideAndReset();
        }
    }

    void HideAndReset()
    {
        SingletonMono<UIPriorityManager>.Instance.busy = false;
        if (passEffect != null)
        {          
            // Destroy is given the component's GameObject, so the whole effect is removed.
            GameObject.Destroy(passEffect.gameObject);
            // Nulling the field makes the next pass build a fresh effect window.
            passEffect = null;
        }
    }

    public override void Dispose()
    {
        if (passEffect != null)
        {
            GameObject.Destroy(passEffect.gameObject);
        }
    }
}
