/*
 * Holds one shop record of ints plus two strings, desc and consumeIcon. Both strings are used as
 * read, without any LSTransfer lookup. Read and Write share one field order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_shopData : DataBase
{
	public int quality;
	public int crystal;
	public int gang_coin;
	public string desc;
	public int id;
	public int output_id;
	public int gang_level;
	public string consumeIcon;
	public override void Read(ReadData rd){
		quality = rd.ReadInt();
		crystal = rd.ReadInt();
		gang_coin = rd.ReadInt();
		desc = rd.ReadString();
		id = rd.ReadInt();
		output_id = rd.ReadInt();
		gang_level = rd.ReadInt();
		consumeIcon = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(quality);
		wd.Write(crystal);
		wd.Write(gang_coin);
		wd.Write(desc);
		wd.Write(id);
		wd.Write(output_id);
		wd.Write(gang_level);
		wd.Write(consumeIcon);
	}
}
