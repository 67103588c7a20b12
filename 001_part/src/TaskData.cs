/*
 * Holds one task record of twenty-one fields: ints, the targets string and three text keys,
 * __info, __role_name and __name. The info, role_name and name properties resolve those keys
 * through LSTransfer.Get on first read and cache the results. Read and Write keep one shared field
 * order that the stored data depends on.
 */
using System;
using UnityEngine;

[Serializable]
public partial class TaskData : DataBase
{
	public int id;
	public int exp;
	public int prevTaskId;
	public int jumpEvent;
	public string __info;
	private string _info;
	public int postTaskId;
	public string __role_name;
	private string _role_name;
	public int limitLevel;
	public int order_num;
	public int talkId;
	public int mission_icon;
	public int taskType;
	public int isEffect;
	public int role_id;
	public int limitCityDungeonId;
	public int rewardOutPutId;
	public string targets;
	public int where;
	public string __name;
	private string _name;
	public int show_num;
	public int finishShow;
	/// <summary>
	/// Setting info changes only the cache. Write still emits __info, so the assigned text is not
	/// written.
	/// </summary>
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
	public string role_name {
		get{
			if(_role_name == null){
				_role_name = LSTransfer.Get(__role_name);
			}
			return _role_name;
		}
		set{
			_role_name = value;
		}
	}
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
	/// <summary>
	/// where is read between targets and __name. Write matches this exactly, and any other order
	/// misaligns the later string and int reads.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		exp = rd.ReadInt();
		prevTaskId = rd.ReadInt();
		jumpEvent = rd.ReadInt();
		__info = rd.ReadString();
		postTaskId = rd.ReadInt();
		__role_name = rd.ReadString();
		limitLevel = rd.ReadInt();
		order_num = rd.ReadInt();
		talkId = rd.ReadInt();
		mission_icon = rd.ReadInt();
		taskType = rd.ReadInt();
		isEffect = rd.ReadInt();
		role_id = rd.ReadInt();
		limitCityDungeonId = rd.ReadInt();
		rewardOutPutId = rd.ReadInt();
		targets = rd.ReadString();
		where = rd.ReadInt();
		__name = rd.ReadString();
		show_num = rd.ReadInt();
		finishShow = rd.ReadInt();
	}
	/// <summary>
	/// Emits fields in the same order as Read, using the raw keys rather than the resolved
	/// properties.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(exp);
		wd.Write(prevTaskId);
		wd.Write(jumpEvent);
		wd.Write(__info);
		wd.Write(postTaskId);
		wd.Write(__role_name);
		wd.Write(limitLevel);
		wd.Write(order_num);
		wd.Write(talkId);
		wd.Write(mission_icon);
		wd.Write(taskType);
		wd.Write(isEffect);
		wd.Write(role_id);
		wd.Write(limitCityDungeonId);
		wd.Write(rewardOutPutId);
		wd.Write(targets);
		wd.Write(where);
		wd.Write(__name);
		wd.Write(show_num);
		wd.Write(finishShow);
	}
}
