/*
 * Scene skill effect with two setups. The position-and-rotation overload places the effect in
 * world space. The look-at overload spawns it at the owner and turns it toward another unit.
 * OnPlay takes the owner path whenever ownerId is positive, whichever overload was used.
 */
using UnityEngine;

/// <summary>
///场景技能的特效
/// </summary>
public class EffectSkillScene : BattleEffectBase{
    private float survivalTime = 0;
    private bool islocal = false;
    private Quaternion rotation;
    private int targetId = 0;
    private Vector3 position = Vector3.zero;

    public void SetParams(Vector3 pos,Quaternion rotation,float survivalTime = 2){
        this.position = pos;
        this.rotation = rotation;
        this.survivalTime = survivalTime;
    }

    /// <summary>
    /// After the other overload, targetId keeps its initial value of 0. The owner path then looks
    /// up unit 0 and, if none is found, uses the owner's local rotation.
    /// </summary>
    public void SetParams(int lookatId,float survivalTime = 2){
        this.targetId = lookatId;
        this.survivalTime = survivalTime;
    }

    protected override void OnPlay(){
        if (ownerId > 0){
            ShowByOwner();
        }
        else{
            ShowByPostion();
        }
    }

    void ShowByPostion(){
        GameObject prid = GetEffect(effectName, true, survivalTime, true);
        if (prid == null)
            return;
        prid.transform.position = position;
        prid.transform.rotation = rotation;
    }

    void ShowByOwner(){
        GameObject parentObj = GetPlayerObj(ownerId);
        if (parentObj == null)
            return;

        GameObject prid = GetEffect(effectName, true, survivalTime, true);
        if (prid == null)
            return;
        prid.transform.position = parentObj.transform.position;
        GameObject target = GetPlayerObj(targetId);
        if (target != null){
            Vector3 dir = (target.transform.position - parentObj.transform.position);
            // Identical positions give a zero direction, which leaves the spawned rotation
            // unchanged.
            if (!Vector3.zero.Equals(dir)){
                prid.transform.rotation = Quaternion.LookRotation(dir, Vector3.up);
            }
        }
        else{
            prid.transform.rotation = parentObj.transform.localRotation;
        }
    }
}
