/// <summary>
/// Singleton factory that returns a new instance of an effect type on every call and keeps no state
/// of its own; callers set up the returned object with its SetParams overload and then call Play on
/// it.
/// </summary>
public class BattleEffectFactory{
    public BattleEffectFactory() { }
    public static BattleEffectFactory Instance = new BattleEffectFactory();

    public EffectBuff CreateBuff(){
        return new EffectBuff();
    }

    public EffectSkillPayTo CreateSkillPayTo(){
        return new EffectSkillPayTo();
    }

    public EffectSkillCommon CreateSkillCommon(){
        return new EffectSkillCommon();
    }

    public EffectSkillScene CreateSkillScene(){
        return new EffectSkillScene();
    }

    public EffectTrackParaBola CreateTrackParaBola(){
        return new EffectTrackParaBola();
    }

    public EffectTrackStraight CreateTrackStraight(){
        return new EffectTrackStraight();
    }

    public EffectTarckBezier CreateTarckBezier(){
        return new EffectTarckBezier();
    }
}
