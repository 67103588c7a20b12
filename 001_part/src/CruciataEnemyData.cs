/*
 * Enemy record read and written as id, iconId, the raw __name and __info keys, then quality and
 * star; the name and info properties resolve those keys through LSTransfer.Get.
 */
using System;

[Serializable]
public class CruciataEnemyData : DataBase
{
	public int id;
	public int iconId;
	public string __name;
	private string _name;
	public string __info;
	private string _info;
	public int quality;
	public int star;
	/// <summary>
	/// The first get caches the lookup in _name; a set overrides it, but Write saves only __name.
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
		id = rd.ReadInt();
		iconId = rd.ReadInt();
		__name = rd.ReadString();
		__info = rd.ReadString();
		quality = rd.ReadInt();
		star = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(iconId);
		wd.Write(__name);
		wd.Write(__info);
		wd.Write(quality);
		wd.Write(star);
	}
}
