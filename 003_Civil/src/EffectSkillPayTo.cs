/*
 * Spawns a two-second effect at the owner's position and turns it to face the target unit; it is
 * parented to the owner when positionType is nonzero.
 */
using UnityEngine;

/// <summary>
/// 技能释放类
/// int positionType:位置特效是否作为from的子节点或世界空间坐标
/// int to:目标对象
/// </summary>
public class EffectSkillPayTo : BattleEffectBase{
    int to;
    int positionType;
    public void SetParams(int to,int positionType){
        this.to = to;
        this.positionType = positionType;
    }

    protected override void OnPlay(){
        GameObject fromObj = GetPlayerObj(ownerId);
        if (fromObj == null)
            return;
        GameObject effect = GetEffect(effectName, true, 2);
        if (positionType != 0){
            effect.transform.parent = fromObj.transform;
        }
        effect.transform.position = fromObj.transform.position;

        GameObject target = GetPlayerObj(to);
        if (target != null){
            Vector3 dir = (target.transform.position - fromObj.transform.position);
            // When both units stand at the same point there is no direction, so the effect keeps
            // its spawned rotation.
            if (!Vector3.zero.Equals(dir)){
                effect.transform.rotation = Quaternion.LookRotation(dir, Vector3.up);
            }
        }
        else{
            // Without a target, the owner's local rotation is copied instead.
            effect.transform.rotation = fromObj.transform.localRotation;
        }
    }
}
