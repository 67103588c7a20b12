/*
 * Holds one record whose name and info are stored as raw keys and turned into strings through
 * LSTransfer.Get when first read. The other fields are plain ints and the icon string, taken and
 * written in one shared order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class FubenData : DataBase
{
	public string __name;
	private string _name;
	public int index;
	public string __info;
	private string _info;
	public string icon;
	public int funtionId;
	public int type;
	public int freeCount;
	public int cdTime;
	public int id;
	/// <summary>
	/// The setter replaces only the cached string; __name keeps the key that Read loaded.
	/// </summary>
	public string name {
		get{
			if(_name == null){
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		set{
			_name = value;
		}
	}
	public string info {
		get{
			if(_info == null){
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set{
			_info = value;
		}
	}
	public override void Read(ReadData rd){
		__name = rd.ReadString();
		index = rd.ReadInt();
		__info = rd.ReadString();
		icon = rd.ReadString();
		funtionId = rd.ReadInt();
		type = rd.ReadInt();
		freeCount = rd.ReadInt();
		cdTime = rd.ReadInt();
		id = rd.ReadInt();
	}
	/// <summary>
	/// Writes __name and __info rather than the resolved or assigned name and info, so setting
	/// those properties does not change the saved data.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(__name);
		wd.Write(index);
		wd.Write(__info);
		wd.Write(icon);
		wd.Write(funtionId);
		wd.Write(type);
		wd.Write(freeCount);
		wd.Write(cdTime);
		wd.Write(id);
	}
}
