/*
 * Holds one dialogue record of ints and two text keys. Read and Write move the fields through
 * ReadData and WriteData in one fixed order, and that order is the format of the stream. The
 * content and resource_id properties turn the stored raw keys into strings through LSTransfer.Get
 * on first use and keep the result.
 */
using System;
using UnityEngine;

[Serializable]
public partial class DialogueData : DataBase
{
	public int dialogue_id;
	public int side;
	public int index;
	public int location;
	public int text_obj_Pos_x;
	public int audio;
	public int role_id;
	public int role_half_length;
	public string __content;
	private string _content;
	public int bg_id;
	public int dialogue_type;
	public int id;
	public string __resource_id;
	private string _resource_id;
	public int icon_id;
	/// <summary>
	/// After a non-null result, later reads return the cached string without calling LSTransfer.Get
	/// again. A null result leaves the cache empty, so the next read tries again.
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
	public string resource_id {
		get{
			if(_resource_id == null){
				_resource_id = LSTransfer.Get(__resource_id);
			}
			return _resource_id;
		}
		set{
			_resource_id = value;
		}
	}
	public override void Read(ReadData rd){
		dialogue_id = rd.ReadInt();
		side = rd.ReadInt();
		index = rd.ReadInt();
		location = rd.ReadInt();
		text_obj_Pos_x = rd.ReadInt();
		audio = rd.ReadInt();
		role_id = rd.ReadInt();
		role_half_length = rd.ReadInt();
		__content = rd.ReadString();
		bg_id = rd.ReadInt();
		dialogue_type = rd.ReadInt();
		id = rd.ReadInt();
		__resource_id = rd.ReadString();
		icon_id = rd.ReadInt();
	}
	/// <summary>
	/// Saves the raw __content and __resource_id keys, so a string given to a setter is never
	/// written.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(dialogue_id);
		wd.Write(side);
		wd.Write(index);
		wd.Write(location);
		wd.Write(text_obj_Pos_x);
		wd.Write(audio);
		wd.Write(role_id);
		wd.Write(role_half_length);
		wd.Write(__content);
		wd.Write(bg_id);
		wd.Write(dialogue_type);
		wd.Write(id);
		wd.Write(__resource_id);
		wd.Write(icon_id);
	}
}
