// Mail data that the mail screens (EmailPanel, EmailItem, EmailContentControl, EmailGoodsEntity) read,
// made from the server's listEmail records.
using System;
using System.Collections.Generic;

namespace Civil.Data.Email
{
	/// <summary>listEmail.state: 0 not opened yet, 1 read.</summary>
	public enum EmailState : byte
	{
		NEW = 0,
		READ = 1,
	}

	public class EmailGoodsData
	{
		public int ModelId;
		public int Count;
	}

	public class EmailData
	{
		/// <summary>Days a mail stays in the box after it was sent (the server drops it then).</summary>
		public const int KeepDays = 7;

		public long Guid;
		public string Title;
		public string Content;
		public string Addresser;
		public EmailState State;
		public long MillisecondDate;
		public List<EmailGoodsData> Goods = new List<EmailGoodsData>();

		public EmailData(listEmail mail)
		{
			Guid = mail.id;
			Title = mail.title;
			Content = mail.content;
			Addresser = mail.from;
			State = (EmailState)mail.state;
			MillisecondDate = mail.date;
			foreach (listGoods goods in mail.goodsList ?? new listGoods[0])
				Goods.Add(new EmailGoodsData { ModelId = goods.goodsId, Count = goods.num });
		}

		DateTime Sent
		{
			get { return DateTimeOffset.FromUnixTimeMilliseconds(MillisecondDate).LocalDateTime; }
		}

		public string SendDate
		{
			get { return Sent.ToString("yyyy-MM-dd"); }
		}

		/// <summary>Whole days left before the mail is dropped.</summary>
		public int RemainDay
		{
			get { return Math.Max(0, KeepDays - (int)(DateTime.Now - Sent).TotalDays); }
		}
	}
}
