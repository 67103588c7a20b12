/// <summary>Item and card qualities, as the quality columns number them (1 white ... 6 red).</summary>
public enum QualityType
{
	WHITE = 1,
	GREEN = 2,
	BLUE = 3,
	PURPLE = 4,
	GOLD = 5,
	RED = 6,
}

/// <summary>What an icon's tooltip describes; the values are ItemToolTipsItemManager's reward types.</summary>
public enum ModuleType
{
	ITEM = 0,
	CARD = 1,
}
