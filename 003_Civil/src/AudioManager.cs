/// <summary>
/// Ids of the sounds (rows of the audio table) that the screens play by name.
/// </summary>
public static class AudioEnum
{
	/// <summary>
	/// Unlike most entries, this value is a numeric table id rather than the constant's own name.
	/// </summary>
	public const string Aduio_CityWarInner_Background_21050 = "21050";
	public const string Aduio_Open_Diamond_Blame = "Aduio_Open_Diamond_Blame";
	public const string Aduio_Open_EscortTrade = "Aduio_Open_EscortTrade";
	public const string Aduio_Open_YuanGu = "Aduio_Open_YuanGu";
	public const string Audio_Battle_Background_music_Chinese = "Audio_Battle_Background_music_Chinese";
	public const string Audio_Battle_Enter = "Audio_Battle_Enter";
	public const string Audio_Button_Click = "Audio_Button_Click";
	public const string Audio_City_Pass = "Audio_City_Pass";
	public const string Audio_City_Window = "Audio_City_Window";
	public const string Audio_Close_Button_Click = "Audio_Close_Button_Click";
	public const string Audio_Configuartion_Card = "Audio_Configuartion_Card";
	public const string Audio_Down_Distance = "Audio_Down_Distance";
	public const string Audio_Fail_Battle = "Audio_Fail_Battle";
	public const string Audio_Fight_Success = "Audio_Fight_Success";
	public const string Audio_First_Window = "Audio_First_Window";
	public const string Audio_Info_View = "Audio_Info_View";
	public const string Audio_Label_Switching = "Audio_Label_Switching";
	public const string Audio_Low_Goods = "Audio_Low_Goods";
	public const string Audio_Noraml_Pumping_Card = "Audio_Noraml_Pumping_Card";
	public const string Audio_Normal_Battle_Start = "Audio_Normal_Battle_Start";
	public const string Audio_Open_GangShop = "Audio_Open_GangShop";
	public const string Audio_Popup_Window = "Audio_Popup_Window";
	public const string Audio_Retrieve_Card = "Audio_Retrieve_Card";
	public const string Audio_Set_Card_To_Hole = "Audio_Set_Card_To_Hole";
	public const string Audio_Settle_Accounts_Windows = "Audio_Settle_Accounts_Windows";
	public const string Audio_Success_Battle = "Audio_Success_Battle";
	public const string Audio_Take_Out_Card = "Audio_Take_Out_Card";
	public const string Audio_Tips_Window = "Audio_Tips_Window";
	public const string Audio_Up_Distance = "Audio_Up_Distance";
	public const string Audio_Up_Start = "Audio_Up_Start";
	public const string Audio_Warn_Tips = "Audio_Warn_Tips";
	/// <summary>
	/// These Pub and StoneMatrix values are also numeric table ids, not names.
	/// </summary>
	public const string Pub_10115 = "10115";
	public const string Pub_10116 = "10116";
	public const string Pub_10117 = "10117";
	public const string Pub_10118 = "10118";
	public const string StoneMatrix_501 = "501";
	public const string StoneMatrix_502 = "502";
	public const string StoneMatrix_503 = "503";
}

/// <summary>
/// The sound player. There is no sound device: it keeps what would be heard, the background music and
/// the last sound started and not stopped.
/// </summary>
public class AudioPlayer
{
	/// <summary>
	/// This single shared instance is the one AudioManager forwards to.
	/// </summary>
	public static AudioPlayer instance = new AudioPlayer();

	public string backgroundMusic;
	/// <summary>
	/// Opening and closing only flip this flag. They leave backgroundMusic untouched, so the chosen
	/// track survives a close and reopen.
	/// </summary>
	public bool backgroundOpen = true;
	public string lastAudio;

	public void PlayBackgroundMusic(string id)
	{
		// Only one background track is held, so a new id replaces the previous one.
		backgroundMusic = id;
	}

	public void StopBackGround()
	{
		// The track is set to null here. backgroundOpen is unchanged, so the on/off setting stays
		// as it was.
		backgroundMusic = null;
	}

	public void OpenBackgroundMusic()
	{
		backgroundOpen = true;
	}

	public void CloseBackgroundMusic()
	{
		backgroundOpen = false;
	}

	public void PlayAudio(string id)
	{
		// Only one slot exists, so starting a sound overwrites the previous one without any stop.
		lastAudio = id;
	}

	public void StopAudio(string id)
	{
		// The slot is cleared only when the id matches the last sound started. Stopping a sound
		// that was already overwritten does nothing. For example, after Play("A") then Play("B"),
		// Stop("A") leaves lastAudio as "B".
		if (lastAudio == id)
		{
			lastAudio = null;
		}
	}
}

/// <summary>
/// Plays a sound effect when the player's setting lets sounds play.
/// </summary>
public class AudioManager
{
	public static void Play(string id)
	{
		// The setting is read on every call. While sound is off, the call is dropped and lastAudio
		// keeps its previous value.
		if (GlobalData.SettingVo.IsOpenSound)
		{
			AudioPlayer.instance.PlayAudio(id);
		}
	}

	public static void Stop(string id)
	{
		// Stopping is not gated by the setting, so a sound started before sound was turned off can
		// still be stopped.
		AudioPlayer.instance.StopAudio(id);
	}
}
