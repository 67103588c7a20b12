using Assets.Scripts.utils;

namespace Util
{
	public static partial class Instance
	{
		/// <summary>The frame behind an item icon: item types without frames of their own (IsArmFrameLackByType) take the plain quality frame.</summary>
		public static string GetArmFrameSpriteNameByQualityType(byte quality, int type)
		{
			return IsArmFrameLackByType(type) ? GetItemFrameSpriteNameByQualityV6(quality) : "ArmFrame-" + type + "-" + quality;
		}

		/// <summary>Whether an item type lacks its own frame, so the base sprite shows under the icon: all but equipment.</summary>
		public static bool IsArmFrameLackByType(int type)
		{
			return type != (int)ItemType.equip && type != (int)ItemType.strengthen_equip && type != (int)ItemType.card_equip_piece;
		}

		public static string GetItemFrameSpriteNameByQualityV6(int quality)
		{
			return GameColorUtils.GetIconSpriteNameByQuality((byte)quality);
		}

		/// <summary>The text in the quality's colour, as a coloured label shows it.</summary>
		public static string GetColorByQuality(string text, int quality)
		{
			return "[" + GameColorUtils.GetColorByQuality((byte)quality) + "]" + text + "[-]";
		}

		/// <summary>The tooltip of an item model; null for an id without an item row.</summary>
		public static AwardVo PackageItemAward(int itemModelId)
		{
			ItemData data = DATA.GetItemInFileById("item", itemModelId) as ItemData;
			return data == null ? null : new AwardVo(data.icon.ToString(), OutputType.ITEM, data.name, "", data.info, "", "", "", "", (byte)data.quality, data.altasType.ToString());
		}

		/// <summary>The tooltip of a card at the given quality; star is shown as its origin line.</summary>
		public static AwardVo PackageCardAward(int cardId, int quality, string star)
		{
			CardData data = DATA.GetItemInFileById("card", cardId) as CardData;
			return data == null ? null : new AwardVo(data.id.ToString(), OutputType.CARD, data.name, star, data.info, "", "", "", "", (byte)quality, data.altasType.ToString());
		}

		/// <summary>Skills have no table in the config: their tooltip carries the id as icon and name.</summary>
		public static AwardVo PackageTroopSkill(int skillId, int level, bool isTroop)
		{
			return new AwardVo(skillId.ToString(), isTroop ? OutputType.TROOP_SKILL : OutputType.GENERAL_SKILL, skillId.ToString(), level.ToString(), "", "", "", "", "", 1, "");
		}

		public static AwardVo PackageSkillAward(int skillId)
		{
			return PackageTroopSkill(skillId, 0, false);
		}
	}
}
