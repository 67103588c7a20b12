using UnityEngine;

namespace Civil.Modules.Battle.Data
{
    /// <summary>
    ///     战役引用技能相关数据  
    /// </summary>
    public class SkillRefData
    {
        /// <summary>
        ///     唯一id
        /// </summary>
        public int Serial = default(int);
        /// <summary>
        ///     技能id
        /// </summary>
        public int Skill = default(int);

        /// <summary>
        ///     发动技能的武将的可视化id
        /// </summary>
        public int Attacker = default(int);

        /// <summary>
        ///     技能作用目标的可视化id
        /// </summary>
        public int Target = default(int);

        /// <summary>
        ///     技能作用目标的逻辑大战场的控制id  
        /// </summary>
        public int TargetOwner = default(int);

        /// <summary>
        ///     目标x坐标  
        /// </summary>
        public float TargetX = default(float);

        /// <summary>
        ///     目标y坐标  
        /// </summary>
        public float TargetY = default(float);

        /// <summary>
        ///     目标x坐标变化量  
        /// </summary>
        public float Dx = default(float);

        /// <summary>
        ///     目标y坐标变化量  
        /// </summary>
        public float Dy = default(float);

        /// <summary>
        ///     从同步的转化到该data
        /// </summary>
        public SkillRefData Parse(C2004_GC_CASE_SKILL data)
        {
            // Serial takes skillId and Skill takes skillModelId.
            Serial = data.skillId;
            Skill = data.skillModelId;
            Attacker = data.attackId;
            Target = data.targetVisualId;
            TargetOwner = data.targetControlId;
            // The target position is halved, as in SkillAddTroopRef: 40 becomes 20.
            TargetX = data.targetX / 2f;
            TargetY = data.targetY / 2f;
            // Dx and Dy are copied without halving, unlike the target position.
            Dx = data.dX;
            Dy = data.dY;
            return this;
        }

    }

}
