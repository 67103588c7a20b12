public enum ItemType
{
    /// <summary>
    /// Explicit values run 0 to 14 with no gaps, so consumables is also the default of an unset
    /// ItemType.
    /// </summary>
    consumables = 0,        // 消耗材料类型
    material = 1,           // 合成材料
    task = 2,               // 任务物品
    gift = 3,               // 礼包类型
    other = 4,              // 其它类型
    general = 5,            // 武将
    equip = 6,              // 装备一系列
    strategosEquip = 7,     // 锦囊
    seed = 8,               // 种子
    fruit = 9,              // 成果
    strengthen_equip = 10,  // 强化装备
    card_soul = 11,         // 专属卡牌材料
    card_equip_piece = 12,	// 卡牌专属装备碎片
    matrixstone = 13,       //战阵道具类型
    equip_drawing = 14,     //图纸
    stone = matrixstone,
    Fuwen = matrixstone,
}
