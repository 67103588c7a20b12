/*
 * Provides a reusable countdown effect under UI Root. The first Show instantiates the prefab and
 * caches its label and a BezierTrack, and later calls reuse them. Each Show cancels the pending
 * timer and registers a new one for lifeTime that hides the object, so only the latest call's
 * lifetime applies. SetCdTime writes the number to the label, and Dispose cancels the timer and
 * destroys the object, so a later Show builds a fresh one.
 */
using UnityEngine;

public class CDFlyEffect
{
    private GameObject obj;
    private UILabel timer;
    private BezierTrack track;
    private Vector3 to;
    private TimerTask timerTask;
    
    public void Show(Vector3 to, float lifeTime)
    {
        if (obj == null)
        {
            obj = ResourceLoader.Instantiate("UIEffects/Effect_UIBattleCD", GameObject.Find("UI Root"));
            timer = obj.transform.Find("Label").GetComponent<UILabel>();

            track = NGUITools.AddMissingComponent<BezierTrack>(obj);
            // Reaching the end of the track also hides the object.
            track.OnFinshCallBack = finishTrack;
        }
        this.to = to;

        // Deactivating and then reactivating re-runs the components' OnDisable and OnEnable, so a
        // repeated Show starts the effect over.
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
            // The number is written as plain text, so 3.5 shows as "3.5".
            timer.text = cd + string.Empty;
        }
    }

    public void Dispose()
    {
        TimerTaskManager.Instance.UnRegister(timerTask);
        // The object is destroyed after a 0.05 second delay; the fields are cleared at once so the
        // next Show recreates it.
        UnityEngine.Object.Destroy(obj, 0.05f);
        obj = null;
        timer = null;
        track = null;
    }

    private void startTrack()
    {
        if (track == null)
        {
            return;
        }
        var mid = new Vector3(0, 0.5555556f, 0);
        track.Init(track.transform.position, to, mid, 1.25f, false);
    }

    private void finishTrack()
    {
        obj.SetActive(false);
    }

    private GameObject LoadAddUiRoot(string path)
    {
        Transform root = GameObject.Find("UI Root").transform;
        GameObject obj = ResourceLoader.Instantiate(path);
        // The new object is parented under UI Root, then its local position is reset to zero and
        // its scale to one.
        obj.transform.parent = root;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        return obj;
    }
}
