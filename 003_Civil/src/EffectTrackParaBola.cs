/*
 * Track effect whose projectile moves with a ParabolaTrack component.
 */
using UnityEngine;

public class EffectTrackParaBola : EffectTrackBase
{
    protected override BasicTrack GetTrackComponent(GameObject effect){
        return NGUITools.AddMissingComponent<ParabolaTrack>(effect);
    }
}
