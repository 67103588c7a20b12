/*
 * Shows a buff effect once its asset is loaded. With a positive owner id, the effect is parented
 * to the owner's object at the given local offset. Otherwise it is placed at the given world
 * position. In both cases it is registered with EffectManager under the owner and buff id.
 */
using UnityEngine;

/// <summary>
/// 加BUFF或去掉BUFF
/// 特效持续时间永远都是2秒
/// int buffId:BUFF的ID
/// Vector3 position,相对位置
/// </summary>
public class EffectBuff : BattleEffectBase{
    int buffId;
    Vector3 position;

    public void SetParams(Vector3 position,int buffId){
        this.buffId = buffId;
        this.position = position;
    }

    protected override void OnPlay(){
        if (ownerId > 0){
            ShowByOwner();
        }
        else{
            ShowByPosion();
        }
    }

    void ShowByOwner(){
        GameObject parentObj = GetPlayerObj(ownerId);
        if (parentObj == null)
            return;
        // Requested with autoDestroy off, so the effect stays until something removes it. A
        // missing owner object or effect returns here, with nothing created or saved.
        GameObject effect = GetEffect(effectName, false, 2);
        if (effect == null)
            return;
        effect.transform.parent = parentObj.transform;
        effect.transform.localPosition = position;
        effect.transform.localRotation = default(Quaternion);
        if (EffectManager.Instance!=null)
        {
            EffectManager.Instance.SavePlayerBuff(this.ownerId, this.buffId, effect);
        }
    }

    void ShowByPosion(){
        GameObject effect = EffectManager.GetEffect(effectName, false, 2);
        effect.transform.position = position;
        effect.transform.rotation = default(Quaternion);
        if (EffectManager.Instance != null)
        {
            EffectManager.Instance.SavePlayerBuff(this.ownerId, this.buffId, effect); 
        }
    }
}
