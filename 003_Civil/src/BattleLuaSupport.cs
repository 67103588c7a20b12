/// <summary>
/// Forwards battle events from C# Puppet objects to script functions by name through CallMethod. An
/// attack counts the delay, then calls DoAttack for the main target and DoAttackHurt for each other
/// hit target. A skill broadcasts PUPPET_SKILL_STARTED before DoSkill, and a death forwards DoDie.
/// </summary>
[CustomLuaClass]
public class BattleLuaSupport : ScriptBehaviour
{

    public void OnDoAttack(Puppet attacker, Puppet target)
    {
        attacker.CountAttackDely(target);

        var targets = attacker.NormalAttackTemple.FindHiters(attacker, target);
        CallMethod("DoAttack", attacker.Id, attacker.LuaScript, target.Id);
        // The main target is removed so it is not hurt a second time through DoAttackHurt.
        targets.Remove(target);
        for (int i = 0; i < targets.Count; i++)
        {
            var hiter = (Puppet)targets[i];
            CallMethod("DoAttackHurt", attacker.Id, attacker.LuaScript, hiter.Id);
        }
    }

    public void OnDoSkill(Puppet attacker, Puppet target, C2004_GC_CAN_TRIGGER_SKILL skill)
    {
        if (skill == null)
            return;
        Messenger.Broadcast(BattleEvent.PUPPET_SKILL_STARTED.ToString(), skill.attackId, skill.rootSkillModelId, 1);
        attacker.CountAttackDely(target, true);
        CallMethod("DoSkill", attacker.Id, attacker.LuaScript, target.Id, skill.moduleSkillModelId, skill.rootSkillModelId, skill.triggerSkillId);
    }

    public void OnDoDie(Puppet target)
    {
        CallMethod("DoDie", target.Id);
    }
}
