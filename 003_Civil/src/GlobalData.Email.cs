/*
 * Holds the shared EmailManager, created once with GlobalData's static fields.
 */
using Civil.Data.Email;

public partial class GlobalData
{
	public static EmailManager EmailMng = new EmailManager();
}
