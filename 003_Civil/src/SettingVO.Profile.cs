public partial class SettingVO
{
	/// <summary>The options as one value for the server: bit 0 music, bit 1 sound, bit 2 daily push.</summary>
	public int CombineSetting()
	{
		return (IsOpenMusic ? 1 : 0) | (IsOpenSound ? 2 : 0) | (IsOpenPushDay ? 4 : 0);
	}
}
