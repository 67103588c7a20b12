/*
 * Track effect whose projectile follows a BezierTrack, starting from where the effect was placed,
 * with difference (10 units up by default) passed on.
 */
using UnityEngine;

public class EffectTarckBezier : EffectTrackBase
{
    public Vector3 difference = new Vector3(0,10,0) ;

    protected override BasicTrack GetTrackComponent(GameObject effect){
        BezierTrack bezier = NGUITools.AddMissingComponent<BezierTrack>(effect);
        bezier.from = bezier.transform.position;
        bezier.difference = difference;
        return bezier;
    }
}
