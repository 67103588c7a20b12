/*
 * Makes a dropped buff clickable by tagging it, and sends a use request for SkillBuffId at most
 * once per 2.5 seconds. Reset puts back layer 10, the tag and the cooldown so the object can be
 * reused. ShowUseEffect places the named effect at the object.
 */
using UnityEngine;
using System;
using Civil.Modules.Battle;


class DropSkillBuff : MonoBehaviour
{
    public string useEffectName = string.Empty;

    public int SkillBuffId;

    void Awake()
    {
        this.gameObject.tag = "DropSkillBuff";
    }

    public void Reset()
    {
        if (this.gameObject.layer != 10)//默认为1，如果不用代码进行重新赋值，则j无法点击
        {
            LayerManager.UpdateObjLayer(this.gameObject, 10);
        }
        this.gameObject.tag = "DropSkillBuff";

        this.nextOnclickTime = 0;
    }

    float nextOnclickTime = 0;
    public void Use()
    {
        if (nextOnclickTime > Time.time)
        {
            return;
        }

        // The cooldown starts before the request is sent, so calls within the next 2.5 s return
        // early whatever the request does.
        nextOnclickTime = Time.time + 2.5f;
        FightModel.Instance.CG_BUFF_USE(SkillBuffId);


    }

    public void ShowUseEffect()
    {
        if (useEffectName != null&&!useEffectName.Equals( string.Empty))
        {
            var effect = EffectManager.GetEffect(useEffectName,true,2);
            if (effect != null)
            {
                effect.transform.position = this.transform.position;
            }
        }
    }

    public void Dispose(bool gc = false)
    {
  
    }

}
