using UnityEngine;

/// <summary>
/// The notice editor that the guild hall and a city's praise screen open (its file is not in the first commit): shows
/// the notice, and on save sends a guild notice with the guild's emblem and colour (CG_SET_INFO) or the notice of
/// the city being visited (CG_SET_CITY_NOTICE), and closes.
/// </summary>
public class GangNoticePanel : JallavanDialogBase
{
	private UIInput input;
	private NoticeType noticeType;

	protected override void Initialize()
	{
		base.Initialize();
		input = Find("Input_Notice") as UIInput;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_Save") as UIButton).gameObject).onClick = OnSaveClick;
	}

	public void SetNotice(string notice, NoticeType type)
	{
		noticeType = type;
		input.value = notice ?? string.Empty;
	}

	void OnSaveClick(GameObject go)
	{
		if (noticeType == NoticeType.GANG_NOTICE)
		{
			GangMyVo gang = GlobalData.GangDataMng.GetGangInfo();
			GangController.Instance.CG_SET_INFO(gang.IconId, gang.gangColor == 0 ? 1 : gang.gangColor, input.value);
		}
		else if (noticeType == NoticeType.CITYWAR_NOTICE)
		{
			CitySystemDataModel.Instance.CG_SET_CITY_NOTICE(GlobalData.CitySystemVo.CityWarCityId, input.value);
		}
		Close();
	}
}
