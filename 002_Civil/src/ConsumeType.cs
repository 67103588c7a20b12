public enum ConsumeType
{
    /// <summary>
    /// Invalid is 0, so an unset ConsumeType reads as Invalid.
    /// </summary>
    Invalid = 0,
    Diamond = 1, //钻石
    Gold = 2,    //铜币
    Debris = 3,  //碎片
    Skill = 4,   //技能点
    General = 5,  //武将
    CopperKey = 6,    //铜钥匙
    SilverKey = 7,    //银钥匙
    GoldKey = 8,      //金钥匙
    CardSoul = 9, //卡牌培养材料 卡牌精华（Card Soul)
    Rmb = 10,
}    
