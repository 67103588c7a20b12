/*
 * Holds outputId, maxRank, minRank and id. Both Read and Write put maxRank ahead of minRank.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_war_player_rewardData : DataBase
{
	public int outputId;
	public int maxRank;
	public int minRank;
	public int id;
	public override void Read(ReadData rd){
		outputId = rd.ReadInt();
		maxRank = rd.ReadInt();
		minRank = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(outputId);
		wd.Write(maxRank);
		wd.Write(minRank);
		wd.Write(id);
	}
}
