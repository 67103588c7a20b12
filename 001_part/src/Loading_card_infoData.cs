/*
 * Holds an id and four text keys. Each key has a property that resolves it through LSTransfer.Get
 * on first access and caches the result. Read and Write both handle id first and then the keys in
 * location, locationinfo, skills, skillinfo order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Loading_card_infoData : DataBase
{
	public int id;
	public string __location;
	private string _location;
	public string __locationinfo;
	private string _locationinfo;
	public string __skills;
	private string _skills;
	public string __skillinfo;
	private string _skillinfo;
	/// <summary>
	/// The cache lives in _location. A null from LSTransfer.Get is not cached, so each later read
	/// calls it again.
	/// </summary>
	public string location {
		get{
			if(_location == null){
				_location = LSTransfer.Get(__location);
			}
			return _location;
		}
		set{
			_location = value;
		}
	}
	public string locationinfo {
		get{
			if(_locationinfo == null){
				_locationinfo = LSTransfer.Get(__locationinfo);
			}
			return _locationinfo;
		}
		set{
			_locationinfo = value;
		}
	}
	public string skills {
		get{
			if(_skills == null){
				_skills = LSTransfer.Get(__skills);
			}
			return _skills;
		}
		set{
			_skills = value;
		}
	}
	public string skillinfo {
		get{
			if(_skillinfo == null){
				_skillinfo = LSTransfer.Get(__skillinfo);
			}
			return _skillinfo;
		}
		set{
			_skillinfo = value;
		}
	}
	/// <summary>
	/// Only raw keys are loaded here. The four caches keep any value they already held.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		__location = rd.ReadString();
		__locationinfo = rd.ReadString();
		__skills = rd.ReadString();
		__skillinfo = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(__location);
		wd.Write(__locationinfo);
		wd.Write(__skills);
		wd.Write(__skillinfo);
	}
}
