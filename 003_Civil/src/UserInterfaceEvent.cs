/// <summary>
/// The native SDK screens that SDKClass asks for through "OnUserInterface" (4, switching account, is
/// passed as a bare number).
/// </summary>
public enum UserInterfaceEvent
{
	ENUM_UI_BBS = 1,
	ENUM_UI_USER_CENTER = 2,
	ENUM_UI_GM = 3,
	ENUM_UI_SHARE = 5,
	ENUM_UI_ACCOUNT_BINDING = 6,
	ENUM_UI_PUSH = 7,
	UPDATE = 8
}
