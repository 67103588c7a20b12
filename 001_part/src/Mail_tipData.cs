/*
 * Holds the title, signature and content keys of a mail and its id. Each key is resolved through
 * LSTransfer.Get by its property on first read and then cached. Read and Write take the three keys
 * before id.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Mail_tipData : DataBase
{
	public string __title;
	private string _title;
	public string __signature;
	private string _signature;
	public string __content;
	private string _content;
	public int id;
	public string title {
		get{
			if(_title == null){
				_title = LSTransfer.Get(__title);
			}
			return _title;
		}
		set{
			_title = value;
		}
	}
	public string signature {
		get{
			if(_signature == null){
				_signature = LSTransfer.Get(__signature);
			}
			return _signature;
		}
		set{
			_signature = value;
		}
	}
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
	public override void Read(ReadData rd){
		__title = rd.ReadString();
		__signature = rd.ReadString();
		__content = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(__title);
		wd.Write(__signature);
		wd.Write(__content);
		wd.Write(id);
	}
}
