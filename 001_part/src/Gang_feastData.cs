/*
 * Holds one feast record of eleven ints, including a min and max ration pair and several ids. Read
 * and Write list them in the same order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_feastData : DataBase
{
	public int redEnvelopeMinRation;
	public int broadcastId;
	public int receivedLogId;
	public int id;
	public int duration;
	public int redEnvelopeMaxRation;
	public int outputId;
	public int endLogId;
	public int dailyLimitCount;
	public int consumeId;
	public int vipLv;
	/// <summary>
	/// Each ReadInt takes the next value in the stream. Moving or adding a field here without the
	/// matching line in Write shifts every field after it.
	/// </summary>
	public override void Read(ReadData rd){
		redEnvelopeMinRation = rd.ReadInt();
		broadcastId = rd.ReadInt();
		receivedLogId = rd.ReadInt();
		id = rd.ReadInt();
		duration = rd.ReadInt();
		redEnvelopeMaxRation = rd.ReadInt();
		outputId = rd.ReadInt();
		endLogId = rd.ReadInt();
		dailyLimitCount = rd.ReadInt();
		consumeId = rd.ReadInt();
		vipLv = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(redEnvelopeMinRation);
		wd.Write(broadcastId);
		wd.Write(receivedLogId);
		wd.Write(id);
		wd.Write(duration);
		wd.Write(redEnvelopeMaxRation);
		wd.Write(outputId);
		wd.Write(endLogId);
		wd.Write(dailyLimitCount);
		wd.Write(consumeId);
		wd.Write(vipLv);
	}
}
