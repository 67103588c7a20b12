/*
 * Rebuilds scene troops from a battle-info reply. First it collects scene puppets whose Id matches
 * no troop's visualId. Each listed troop then updates its existing puppet, troops with no puppet
 * get a new one, and the collected puppets go through the death calls. Each troop's triggerable
 * skills then replace the simulator's saved skills for that id.
 */
using Civil.Modules.Battle.VO;
using System.Collections.Generic;
using UnityEngine;
using Divine;

public class BattleTroopRecover
{
    /// <summary>
    /// 更新troop数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(C2004_GC_GET_BATTLE_INFO data)
    {
        chackTroop(data.troopList);

        for (int j = 0; j < data.troopList.Length; j++)
        {
            updateSkill(data.troopList[j]);
        }
    }

    void chackTroop(listTroop[] troopList)
    {
        // Removal candidates are gathered before any update or add, so puppets created in this
        // pass are never counted as missing.
        List<Puppet> rems = new List<Puppet>();
        for (int i = 0; i < SceneUtil.Avatar.Count; i++)
        {
            Puppet atr = SceneUtil.Avatar[i];
            bool isBack = false;
            for (int j = 0; j < troopList.Length; j++)
            {
                if (atr.Id == troopList[j].visualId)
                {
                    isBack = true;
                    break;
                }
            }
            if (!isBack)
            {
                rems.Add(atr);
            }
        }

        for (int j = 0; j < troopList.Length; j++)
        {
            updateTroop(troopList[j]);
        }

        // Adds run after updates; addNewTroop skips any id GetPlayer already finds, so only ids
        // without a puppet are created.
        for (int j = 0; j < troopList.Length; j++)
        {
            addNewTroop(troopList[j]);
        }

        for (int i = 0; i < rems.Count; i++)
        {
            removeTroop(rems[i]);
        }
    }

    bool updateTroop(listTroop troopData)
    {
        Puppet player = SceneUtil.GetPlayer(troopData.visualId);
        // Returns false when no puppet has this id, leaving creation to addNewTroop.
        if (player == null) return false;
        player.VO.SetData(getAddTroopByListTroop(troopData));
        player.Sync_Reset(player.VO.NoReviseY, player.VO.NoReviseX);
        return true;
    }

    bool addNewTroop(listTroop troopData)
    {
        Puppet player = SceneUtil.GetPlayer(troopData.visualId);
        // Creation is also skipped when there is no SceneManager instance.
        if (player != null || SceneManager.Instance == null) return false;
        EntityVO vo = new EntityVO();
        vo.SetData(getAddTroopByListTroop(troopData));
        SceneManager.Instance.OnAddTroop(vo);
        return true;
    }

    void removeTroop(Puppet troop)
    {
        // A vanished troop is removed through the same die calls on the fight model, the scene
        // manager and the Lua bridge.
        FightModel.Instance.fss.TroopDie(troop.Id);
        SceneManager.Instance.TroopDie(troop.Id);
        ApplicationGlobal.battleLuaSupport.OnDoDie(troop);
    }

    void updateSkill(listTroop troopLis)
    {
        // A troop with a null or empty trigger list keeps its saved skills. Otherwise all saved
        // skills for its id are removed, and one entry is saved per list item with the troop's
        // visualId as the attacker.
        if (troopLis.canTriggerList == null || troopLis.canTriggerList.Length < 1) return;
        Divine.Simulator.Instance.RemoveSkill(troopLis.visualId);
        for (int i = 0; i < troopLis.canTriggerList.Length; i++)
        {
            listCanTrigger pck = troopLis.canTriggerList[i];
            C2004_GC_CAN_TRIGGER_SKILL vo = new C2004_GC_CAN_TRIGGER_SKILL();
            vo.attackId = troopLis.visualId;
            vo.targetId = pck.targetId;
            vo.moduleSkillModelId = pck.moduleSkillModelId;
            vo.rootSkillModelId = pck.rootSkillModelId;
            vo.triggerSkillId = pck.triggerSkillId;
            Divine.Simulator.Instance.SaveSkill(vo);
        }
    }

    C2002_GC_ADD_TROOP getAddTroopByListTroop(listTroop troopData)
    {
        // Maps a recovered troop onto the add-troop message shape, so existing and new puppets
        // load through the same SetData path; callerId is copied into callId.
        return new C2002_GC_ADD_TROOP
        {
            visualId = troopData.visualId,
            controlId = troopData.controlId,
            troopBaseId = troopData.troopBaseId,
            x = troopData.x,
            y = troopData.y,
            targetX = troopData.targetX,
            targetY = troopData.targetY,
            d = troopData.d,
            moveTime = troopData.moveTime,
            hp = troopData.hp,
            troopAttrList = troopData.troopAttrList,
            buffList = troopData.buffList,
            level = troopData.level,
            quality = troopData.quality,
            callId = troopData.callerId
        };
    }
}
