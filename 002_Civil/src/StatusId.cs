/// <summary>
/// The status a server reply carries: 0 is success, anything else is an error code (ErrorInfo).
/// </summary>
public enum StatusId
{
	sucess = 0,
}
