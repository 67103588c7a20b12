using Civil.Data.Email;

/// <summary>
/// Mail requests and replies (module 2029): the list, pushes and deletes go into GlobalData.EmailMng
/// and, while they show, into the EmailPanel and the home screen's mail tip.
/// </summary>
public class EmailController
{
	public static readonly EmailController Instance = new EmailController();

	public void Init()
	{
		NetService.Add(C2029_GC_EMAIL_LIST.CmdKey, GC_EMAIL_LIST);
		NetService.Add(C2029_GC_EMAIL_DELETE.CmdKey, GC_EMAIL_DELETE);
		NetService.Add(C2029_GC_EMAIL_PUSH.CmdKey, GC_EMAIL_PUSH);
	}

	/// <summary>type 1 marks the mail read, type 2 takes its goods and deletes it.</summary>
	public void CG_EMAIL_DELETE(long id, int type)
	{
		NetService.Send(new C2029_CG_EMAIL_DELETE_8104 { id = id, type = (byte)type });
	}

	static EmailPanel Panel
	{
		get { return WindowStack.Instance.GetWindow(WindowResId.EmailPanel) as EmailPanel; }
	}

	void GC_EMAIL_LIST(object obj)
	{
		C2029_GC_EMAIL_LIST msg = (C2029_GC_EMAIL_LIST)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		GlobalData.EmailMng.SetEmails(msg.emailList);
		if (Panel != null) Panel.OnInitEmail();
		if (BigMapInstance.LeftTips != null) BigMapInstance.LeftTips.CheckRead();
	}

	void GC_EMAIL_DELETE(object obj)
	{
		C2029_GC_EMAIL_DELETE msg = (C2029_GC_EMAIL_DELETE)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		EmailData vo = GlobalData.EmailMng.GetEmailById(msg.id);
		if (vo == null) return;
		if (msg.type == 2) GlobalData.EmailMng.RemoveEmail(msg.id);
		else vo.State = EmailState.READ;
		if (Panel != null) Panel.OnDeleteEmail(msg.id);
		if (BigMapInstance.LeftTips != null) BigMapInstance.LeftTips.CheckRead(msg.id);
	}

	/// <summary>A new mail; removedId names a mail the full box dropped for it.</summary>
	void GC_EMAIL_PUSH(object obj)
	{
		C2029_GC_EMAIL_PUSH msg = (C2029_GC_EMAIL_PUSH)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		foreach (listEmail mail in msg.emailList)
		{
			GlobalData.EmailMng.AddEmail(mail);
			GlobalData.EmailMng.RemoveEmail(msg.removedId);
			if (Panel != null) Panel.OnPushEmail(mail.id, msg.removedId);
			if (BigMapInstance.LeftTips != null) BigMapInstance.LeftTips.GC_EMAIL_PUSH(mail, msg.removedId);
		}
	}
}
