/*
 * Holds one boss record. Its name and skills are plain strings kept exactly as read and are not
 * resolved through LSTransfer. Read and Write share one field order, which must stay identical on
 * both sides.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_bossData : DataBase
{
	public int bossIndex;
	public string name;
	public int id;
	public string skills;
	public int icon;
	public int battleId;
	public int gangLimitLevel;
	public int image;
	public override void Read(ReadData rd){
		bossIndex = rd.ReadInt();
		name = rd.ReadString();
		id = rd.ReadInt();
		skills = rd.ReadString();
		icon = rd.ReadInt();
		battleId = rd.ReadInt();
		gangLimitLevel = rd.ReadInt();
		image = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(bossIndex);
		wd.Write(name);
		wd.Write(id);
		wd.Write(skills);
		wd.Write(icon);
		wd.Write(battleId);
		wd.Write(gangLimitLevel);
		wd.Write(image);
	}
}
