/*
 * Plays a timed effect that destroys itself after survivalTime seconds. It is attached to the
 * owner's object at a local offset when that object exists, and is otherwise left wherever
 * GetEffect placed it.
 */
using UnityEngine;


public class EffectSkillCommon : BattleEffectBase{
    private float survivalTime = 0;
    Vector3 position = Vector3.zero;
    private string parentName = string.Empty;

    public void SetParams(Vector3 pos,float survivalTime = 2,string parentName = ""){
        this.position = pos;
        this.survivalTime = survivalTime;
        this.parentName = parentName;
    }

    protected override void OnPlay(){
        GameObject parentObj = GetPlayerObj(ownerId);
        GameObject effect = GetEffect(effectName, true, survivalTime, true);
        if (parentObj != null){
            effect.transform.parent = parentObj.transform;
            effect.transform.localPosition = position;
            effect.transform.localRotation = default(Quaternion);
        }
    }
}
