using UnityEngine;

/// <summary>Messages of a pressed reward or troop icon: its tooltip opens on press and closes on release.</summary>
public enum AwardEvent
{
	AWARD_CLICK_DOWN_EVENT,
	AWARD_CLICK_UP_EVENT,
	AwardTooltipShow,
	AwardTooltipHide,
	OPEN_TIP,
	CLOSE_TIP,
	Press,
	UnPress,
}

/// <summary>
/// What a reward's tooltip shows: icon, kind, name, origin, description, the card's combat figures, quality
/// and atlas, and where on the screen it was pressed. Partial: systems add the members they read.
/// </summary>
public partial class AwardVo
{
	public string Icon;
	public OutputType Type;
	public string Name;
	public string ProductionOrigin;
	public string Desc;
	public string Combat;
	public string Dps;
	public string MgtDmgRate;
	public string MgcDmgRate;
	public byte Quality;
	public string AtlasType;
	public Vector2 ScreenPos;

	public AwardVo(string icon, OutputType type, string name, string productionOrigin, string desc, string combat, string dps, string mgtDmgRate, string mgcDmgRate, byte quality, string atlasType)
	{
		Icon = icon;
		Type = type;
		Name = name;
		ProductionOrigin = productionOrigin;
		Desc = desc;
		Combat = combat;
		Dps = dps;
		MgtDmgRate = mgtDmgRate;
		MgcDmgRate = mgcDmgRate;
		Quality = quality;
		AtlasType = atlasType;
	}
}
