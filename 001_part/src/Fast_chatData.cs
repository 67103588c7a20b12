/*
 * Quick-chat record: Read and Write move five ints, iconName, then four raw text keys in one fixed
 * order. The content, contentSelect, btnContent and tip properties each turn their key into text
 * through LSTransfer.Get on first get and keep it in a private field. Anything assigned to those
 * properties lives only in memory, because Write sends the raw keys.
 */
using System;

[Serializable]
public class Fast_chatData : DataBase
{
	public int id;
	public int Channel;
	public int sendType;
	public int showType;
	public int audioId;
	public string iconName;
	public string __content;
	private string _content;
	public string __contentSelect;
	private string _contentSelect;
	public string __btnContent;
	private string _btnContent;
	public string __tip;
	private string _tip;
	/// <summary>
	/// A null lookup result is not cached, so every get retries LSTransfer.Get until it returns
	/// non-null text.
	/// </summary>
	public string content {
		get{
			if(_content == null){
				_content = LSTransfer.Get(__content);
			}
			return _content;
		}
		set{
			_content = value;
		}
	}
	public string contentSelect {
		get{
			if(_contentSelect == null){
				_contentSelect = LSTransfer.Get(__contentSelect);
			}
			return _contentSelect;
		}
		set{
			_contentSelect = value;
		}
	}
	public string btnContent {
		get{
			if(_btnContent == null){
				_btnContent = LSTransfer.Get(__btnContent);
			}
			return _btnContent;
		}
		set{
			_btnContent = value;
		}
	}
	public string tip {
		get{
			if(_tip == null){
				_tip = LSTransfer.Get(__tip);
			}
			return _tip;
		}
		set{
			_tip = value;
		}
	}
	/// <summary>
	/// Read replaces only the raw keys; text already cached in the private fields stays until it is
	/// set again.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		Channel = rd.ReadInt();
		sendType = rd.ReadInt();
		showType = rd.ReadInt();
		audioId = rd.ReadInt();
		iconName = rd.ReadString();
		__content = rd.ReadString();
		__contentSelect = rd.ReadString();
		__btnContent = rd.ReadString();
		__tip = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(Channel);
		wd.Write(sendType);
		wd.Write(showType);
		wd.Write(audioId);
		wd.Write(iconName);
		wd.Write(__content);
		wd.Write(__contentSelect);
		wd.Write(__btnContent);
		wd.Write(__tip);
	}
}
