/*
 * Track effect whose projectile moves with a StraightTrack component; a null effect yields null.
 */
using UnityEngine;
public class EffectTrackStraight : EffectTrackBase{
    protected override BasicTrack GetTrackComponent(GameObject effect){
        if (effect != null){
            return NGUITools.AddMissingComponent<StraightTrack>(effect);
        }
        return null;
    }
}
