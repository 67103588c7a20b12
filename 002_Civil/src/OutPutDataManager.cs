/*
 * Loads every row of the "new_output" config into OutputDataVO objects keyed by the row id as a
 * string, and looks them up by that key. It also holds the total output bonus data filled from
 * reward and fight-result packets, and a qualifying result object. Initialize calls InitData, so
 * lookups must come after Initialize.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Civil.Data.Conq;

public class OutPutDataManager : IDispose
{
    /// <summary>
    /// 需要的总物产加成比例
    /// </summary>
    public OutputTotalVO OutputTotal
    {
        get
        {
            return outputTotalVo;
        }
    }
	
	public QualifyingResult ConquestTotal
	{
		get
		{
			return pvpData;		
		}
	}
	   
    private Dictionary<string, OutputDataVO> outPuts;
    private Dictionary<string, OutputDataVO> newOutPuts;
    private OutputTotalVO outputTotalVo = new OutputTotalVO();
	private QualifyingResult pvpData = new QualifyingResult();

    
    public override void Initialize()
    {      
        InitData();
    }

    public OutputDataVO GetOutPut(string id)
    {
        return GetNewOutPut(id);
    }

    public OutputDataVO GetNewOutPut(string id)
    {
        // Unknown ids throw an exception with the id in its message instead of returning null, so
        // callers such as GrowMissionVO.GetOutputs fail loudly on a missing config row.
        if (!newOutPuts.ContainsKey(id))
        {
            throw new System.Exception("Dont have data of id = " + id + " , Please Check the config about that.");
        }
		if (id == "1203")
		{
			Debug.Log("");
		}
        return newOutPuts[id];
    }

    public void InitData()
    {
        if (outPuts != null && outPuts.Count > 0)
        {
            return;
        }

        outPuts = new Dictionary<string, OutputDataVO>();
        newOutPuts = new Dictionary<string, OutputDataVO>();

        // Every config row is parsed into an OutputDataVO. If two rows share the same NewOutId,
        // the first one read is kept.
        Dictionary<int, object> dic = (Dictionary<int, object>)DATA.GetItemsByFilename("new_output");
        Dictionary<int, object>.Enumerator enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            OutputDataVO outputDataVo = new OutputDataVO();
            outputDataVo.XmlData((New_outputData)enumerator.Current.Value);
            if (!newOutPuts.ContainsKey(outputDataVo.NewOutId))
            {
                newOutPuts.Add(outputDataVo.NewOutId, outputDataVo);
            }
        }
    }

    /// <summary>
    /// 设置物产总加成数据
    /// </summary>
    /// <param name="data"></param>
    public void SetOutPutRewardData(C2001_GC_OUTPUT_REWARD data)
    {
        outputTotalVo.SetOutPutData(data);
    }

    /// <summary>
    /// 设置战斗胜利的物产加成数据
    /// </summary>
    /// <param name="data"></param>
    public void SetBattleOutPutRewardData(C2004_GC_PLAYER_RESULT_FIGHT data)
    {
        outputTotalVo.SetBattleOutPutData(data);
        // The fight packet's source is stored next to the parsed bonus data.
        outputTotalVo.Source = data.source;
    }

    #region Dispose

    public override void Dispose(bool gc = false)
    {

    }

    #endregion
}
