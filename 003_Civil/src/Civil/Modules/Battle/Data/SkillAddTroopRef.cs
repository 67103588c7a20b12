using UnityEngine;

namespace Civil.Modules.Battle.Data
{
    /// <summary>
    ///     战役引用技能相关数据  
    /// </summary>
    public class SkillAddTroopRef
    {
        /// <summary>
        ///     召唤技能可视化id
        /// </summary>
        public int Target = default(int);

        /// <summary>
        ///     目标x坐标
        /// </summary>
        public float TargetX = default(float);

        /// <summary>
        ///     目标y坐标
        /// </summary>
        public float TargetY = default(float);

        /// <summary>
        ///     唯一id
        /// </summary>
        public int Serial = default(int);

        /// <summary>
        ///     技能id
        /// </summary>
        public int Skill = default(int);

        /// <summary>
        ///     召唤技能的特效模型id
        /// </summary>
        public int Effect = default(int);

        /// <summary>
        ///     从同步的转化到该data
        /// </summary>
        public SkillAddTroopRef Parse(C2004_GC_SKILL_ADD_TROOP data)
        {
            // Serial holds the packet's skillId and Skill holds skillModelId; the names differ.
            Serial = data.skillId;
            Skill = data.skillModelId;
            Target = data.visualId;
            Effect = data.effectModelId;
            // Packet coordinates are halved into scene units: a packet x of 30 gives 15.
            TargetX = data.x / 2f;
            TargetY = data.y / 2f;
            return this;
        }

    }

}
