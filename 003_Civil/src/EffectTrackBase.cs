/*
 * Base for projectile effects fired from a unit's fire points toward a target point. SetParams
 * stores the target, the speed and the name of a follow-up effect. OnPlay collects the owner's
 * firepos transforms and spawns one effect at each. For each one it lets the subclass attach a
 * track component, wires the track's finish handler to EffectManager.OnTrackFinish, and starts the
 * track. Dispose also clears the follow-up effect name.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 发送者特效
/// 发送者特效可能是从前方枪口发射的粒子
///</summary>
public abstract class EffectTrackBase : BattleEffectBase
{
    protected string subsequentEffect;
    protected Vector3 to;
    protected float speed = 0;

    public override void Dispose()
    {
        base.Dispose();
        subsequentEffect = null;
    }

    public void SetParams(Vector3 to,float speed,string subsequentEffect)
    {
        this.to = to;
        this.speed = speed;
        this.subsequentEffect = subsequentEffect;
    }

    protected override void OnPlay()
    {
        List<Transform> firepos = GetTroopFirepos(ownerId);
        if (firepos == null)
            return;

        bool haveSub = !string.IsNullOrEmpty(subsequentEffect);
        for (int i = 0; i < firepos.Count; i++)
        {
            Transform emitTransform = firepos[i];
            GameObject effect = GetEffect(effectName, true, 2);
            if (effect != null)
            {
                // The effect stays inactive while it is positioned and its track is set up, and is
                // activated just before Init.
                effect.SetActive(false);
                effect.transform.position = emitTransform.transform.position;
                effect.transform.rotation = emitTransform.transform.rotation;

                BasicTrack track = this.GetTrackComponent(effect);
                track.OnFinishDelegate = new BasicTrack.TrackFinishDelegate(EffectManager.OnTrackFinish);

                // to is a field, so the random offsets add up across fire points: with three fire
                // points and to.x starting at 0, the last shot aims between 0.3 and 1.5. Height
                // jitter applies only when there is no follow-up effect.
                if (!haveSub){
                    to.y += UnityEngine.Random.Range(0.1f, 1);
                }
                to.z += UnityEngine.Random.Range(0.1f, 0.5f);
                to.x += UnityEngine.Random.Range(0.1f, 0.5f);

                track.subsequentEffect = subsequentEffect;
                effect.SetActive(true);
                track.Init(to, 0.5f, speed);
            }
        }
    }

    protected abstract BasicTrack GetTrackComponent(GameObject effect);

    protected List<Transform> GetTroopFirepos(int targetId)
    {
        List<Transform> firePosList = new List<Transform>();
        Puppet p = SceneUtil.GetPlayer(targetId);
        if (p == null)
        {
            // An unknown unit gives an empty list, so OnPlay spawns nothing.
            return firePosList;
        }
        AnimationController ac = p.Viewer.GetComponent<AnimationController>();
        //team or  singleTarget
        Transform transformPoint = GameTool.FindByName(ac.Leader == null ? p.Viewer.transform : ac.Leader, "firepos");
        if (transformPoint != null)
        {
            firePosList.Add(transformPoint);
        }

        List<Transform> trans = ac.TroopList;
        if (trans != null)
        {
            for (int i = 0; i < trans.Count; i++)
            {
                Transform t = trans[i];
                transformPoint = GameTool.FindByName(t, "firepos");
                if (transformPoint != null)
                {
                    firePosList.Add(transformPoint);
                }
            }
        }
        return firePosList;
    }
}
