using Xunit;

// City war (issue 12). The jobs wait for the city system (CitySystemDataModel, CitySystemVo) to join the build.
public class CityWarTests
{
	// Each city war reply is broadcast under one name and heard under another; both must be the same event.
	[Theory]
	[InlineData(CityWarEvent.OPEN_CITY_HOLD_PANEL, CityWarEvent.GET_HOLD_INFO)]
	[InlineData(CityWarEvent.OPEN_HOLD_STRATEGOS_PANEL, CityWarEvent.CITY_GET_STRONGHOLD_INFO)]
	[InlineData(CityWarEvent.GET_CITY_VITALITY_PANEL, CityWarEvent.CITY_GET_GOODS_LIST)]
	[InlineData(CityWarEvent.GET_PRAISE_REWARD, CityWarEvent.CITY_WAR_PRAISE)]
	[InlineData(CityWarEvent.ADD_ONE_USER_REFRESH, CityWarEvent.ENTER_CITY_WAR_INNER)]
	[InlineData(CityWarEvent.SHOW_CITY_WAR_LOG_RED_POINT, CityWarEvent.CITY_WAR_LOG_PUSH)]
	[InlineData(CityWarEvent.CITY_PUSH_ICON, CityWarEvent.CITYWAR_PUSH_CITY_ICON)]
	public void RepliesReachTheScreensThatListen(CityWarEvent broadcast, CityWarEvent listened)
	{
		Assert.Equal(broadcast.ToString(), listened.ToString());
	}
}
