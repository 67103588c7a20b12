// The mailbox (GlobalData.EmailMng): the mails that the server's C2029 replies list, push and delete.
using System.Collections.Generic;

namespace Civil.Data.Email
{
	public class EmailManager
	{
		readonly Dictionary<long, EmailData> emails = new Dictionary<long, EmailData>();

		public EmailData GetEmailById(long id)
		{
			EmailData vo;
			emails.TryGetValue(id, out vo);
			return vo;
		}

		/// <summary>A new list each call: the panel sorts it.</summary>
		public List<EmailData> GetEmails()
		{
			return new List<EmailData>(emails.Values);
		}

		public bool HasUnread
		{
			get
			{
				foreach (EmailData vo in emails.Values)
					if (vo.State == EmailState.NEW) return true;
				return false;
			}
		}

		public void SetEmails(listEmail[] list)
		{
			emails.Clear();
			foreach (listEmail mail in list ?? new listEmail[0])
				AddEmail(mail);
		}

		public EmailData AddEmail(listEmail mail)
		{
			return emails[mail.id] = new EmailData(mail);
		}

		public void RemoveEmail(long id)
		{
			emails.Remove(id);
		}
	}
}
