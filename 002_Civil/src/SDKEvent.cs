/// <summary>
/// SDK events numbered 0 to 11 in order, then aliases for six of them. ON_LAUNCH_URL is fixed at
/// 12, one past sdk_switch_account, so it shares no value.
/// </summary>
public enum SDKEvent
{
    sdk_login,
    sdk_login_callback,
    sdk_pay,
    sdk_pay_callback,
    sdk_logout_callback,
    sdk_login_servers_callback,
    sdk_select_server,
    sdk_get_servers,
    sdk_get_notices,
    sdk_link_sdk_failure,
    sdk_get_server_url_callback,
    sdk_switch_account,
    SDK_LOGIN = sdk_login,
    SDK_SELECT_SERVER = sdk_select_server,
    SDK_SWITCH_ACCOUNT = sdk_switch_account,
    SDK_NOTICE = sdk_get_notices,
    SDK_LOGIN_ADAPTER = sdk_login_callback,
    SDK_LOGOUT_ADAPTER = sdk_logout_callback,
    ON_LAUNCH_URL = 12,
}
