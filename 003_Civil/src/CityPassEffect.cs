/*
 * Plays a one-shot effect when a city is passed, then hides itself and runs a callback. Initialize
 * caches two children and hides the object. Play shows the object, instantiates the effect prefab
 * on first use and reuses it afterwards, restarts the alpha tweens on four named children, and
 * starts the Hide coroutine. Hide waits, optionally plays the big-map city group's unlock effect,
 * clears the priority manager's busy flag, hides the object and invokes the callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Config;
using DG.Tweening;
using UnityEngine.UI;

public class CityPassEffect : WindowLayerBase
{
    GameObject sprite;
    GameObject label;
    GameObject trans_UIdtgxchengchi01s;

    public override void Dispose()
    {
    }

    public override void Initialize()
    {
        sprite = transform.FindChild("Sprite").gameObject;
        label = transform.FindChild("Label").gameObject;
        gameObject.SetActive(false);
    }

    public void Play(Action callAction)
    {
        gameObject.SetActive(true);

        // The prefab is instantiated only on the first Play; later calls reactivate the same
        // instance.
        if (trans_UIdtgxchengchi01s == null)
        {
            trans_UIdtgxchengchi01s = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIchengshitongguan", gameObject);
        }
        NGUITools.SetActive(trans_UIdtgxchengchi01s, true);
        string[] arr_name = new string[] { "cheng", "shi", "tong", "guan" };
        for (int i = 0; i < arr_name.Length; i++)
        {
            Transform child = trans_UIdtgxchengchi01s.transform.Find("zi/" + arr_name[i]);
            if (child == null)
            {
                continue;
            }
            TweenAlpha ta = child.GetComponent<TweenAlpha>();
            if (ta == null)
            {
                continue;
            }
            // Rewinding before PlayForward makes each replay start from the tween's first frame;
            // children or tweens that are missing are skipped.
            ta.ResetToBeginning();
            ta.PlayForward();
        }

        StartCoroutine(Hide(callAction));

    }

    IEnumerator Hide(Action callAction)
    {
        yield return new WaitForSeconds(1.8f);
        trans_UIdtgxchengchi01s.SetActive(false);
        BigMapInstance big = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        
        // The second 1.8 s wait only happens when the city group has hasChangeBtn set, so the
        // callback runs after either 1.8 s or 3.6 s; the flag is cleared so the unlock effect does
        // not repeat.
        if(big != null && big.sceneCityGroupPanel != null && big.sceneCityGroupPanel.cityGroupEntity.hasChangeBtn){
            big.sceneCityGroupPanel.cityGroupEntity.ShowUnLockEffect();
            yield return new WaitForSeconds(1.8f);
            big.sceneCityGroupPanel.cityGroupEntity.hasChangeBtn = false;
        }

        // Busy is released before the object hides and the callback runs.
        SingletonMono<UIPriorityManager>.Instance.busy = false;

        gameObject.SetActive(false);
        if (callAction != null)
        {
            callAction();
        }
    }
}
