/// <summary>
/// The atlases that item and card icons are taken from.
/// </summary>
public enum AtlasType
{
	Core,
	Item,
	cardSprites
}

/// <summary>
/// Points an icon at the atlas its sprite name is in. There is no atlas art, so the sprite keeps only its
/// name, which is all it shows; the atlas is not looked up.
/// </summary>
public class SpriteProxy
{
	public static void SetSpriteProxy(UISprite sprite, int atlasType)
	{
	}

	public static void SetSpriteProxy(UISprite sprite, AtlasType atlasType)
	{
	}

	public static void SetSpriteProxy(UISprite sprite, string atlasPath)
	{
	}

	public static void SetCardSpriteProxy(UISprite sprite, int atlasType)
	{
	}

	public static void SetCardSpriteProxy(UISprite sprite, AtlasType atlasType)
	{
	}
}
