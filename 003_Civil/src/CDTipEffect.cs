/*
 * Shows the same countdown prefab as a tip, without a track. The first Show builds it under UI
 * Root and caches the Content/Label_CD label, and each Show replaces the pending hide timer with
 * one for lifeTime. SetCdTime fills in the localized time-left text, and Dispose cancels the timer
 * and destroys the object.
 */
using UnityEngine;

public class CDTipEffect
{
    private GameObject obj;
    private UILabel timer;
    private TimerTask timerTask;

    public void Show(Vector3 to, float lifeTime)
    {
        if (obj == null)
        {
            obj = ResourceLoader.Instantiate("UIEffects/Effect_UIBattleCD", GameObject.Find("UI Root"));
            timer = obj.transform.Find("Content/Label_CD").GetComponent<UILabel>();
        }
      
        obj.SetActive(false);
        TimerTaskManager.Instance.UnRegister(timerTask);
        timerTask = TimerTaskManager.Instance.Register(finishTrack, lifeTime);

        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(true);
    }

    public void SetCdTime(float cd)
    {
        if (timer != null)
        {
            // cd is passed as format argument 0 to the localized "ex_battle_time_left" string.
            timer.text = string.Format(LS.Str("ex_battle_time_left"), cd);
        }
    }

    public void Dispose()
    {
        TimerTaskManager.Instance.UnRegister(timerTask);
        timerTask = null;
        UnityEngine.Object.Destroy(obj, 0.05f);
        obj = null;
        timer = null;
    }

    private void finishTrack()
    {
        // The handle is cleared once the timer fires, so a later Show or Dispose does not
        // unregister a finished task.
        timerTask = null;
        obj.SetActive(false);
    }
}
