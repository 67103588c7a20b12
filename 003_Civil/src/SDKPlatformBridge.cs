/// <summary>
/// The game's door to the native sign-in and billing SDK: hands each call on by method name and says
/// whether the native side took it (false makes SDKClass fall back to a local login). The native side
/// answers later by a message to the "Sdk" object.
/// </summary>
public static class SDKPlatformBridge
{
	public static bool SDKCallMethod(string methodName, params object[] args)
	{
		return SignInSdk.Call(methodName, args);
	}
}
