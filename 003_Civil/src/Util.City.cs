namespace Util
{
	public static partial class Instance
	{
		/// <summary>Plays the big map's background music.</summary>
		public static void GetBigMapAudio()
		{
			AudioPlayer.instance.PlayBackgroundMusic("Audio_BigMap_Background");
		}
	}
}
