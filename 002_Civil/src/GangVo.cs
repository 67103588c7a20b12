/*
 * Summary row for one gang in the gang list, built either from a list reply or from a new-gang
 * push.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class GangVo : System.Object
{
    public long Id
    {
        get;
        set;
    }

    public int IconId
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public int MaxNum
    {
        get;
        set;
    }

    public int CurrentNum
    {
        get;
        set;
    }

    public bool IsRequest
    {
        get;
        set;
    }

    public int Level
    {
        get;
        set;
    }

    public string ChairmanName
    {
        get;
        set;
    }

    public int ChairmanLevel
    {
        get;
        set;
    }

    public int approveRule
    {
        get;
        set;
    }

    /// <summary>
    /// approveRule is not set here, so a gang from a push keeps 0 while list rows carry the server
    /// value; IsRequest is true for any non-zero requestState.
    /// </summary>
    public static GangVo CreateOne(C2035_GC_PUSH_NEW_GANG value)
    {
        GangVo vo = new GangVo
        {
            Id = value.gangId,
            IconId = value.iconId,
            Name = value.gangName,
            Level = value.gangLevel,
            ChairmanLevel = value.leaderLevel,
            ChairmanName = value.leaderName,
            CurrentNum = value.gangNum,
            MaxNum = value.gangMaxNum,
            IsRequest = value.requestState != 0
        };
        return vo;
    }

    //解析公会列表
    public static List<GangVo> GetGangListData(C2035_GC_GET_GANG_LIST value)
    {
        // gangList must be non-null because its Length is read directly; null entries inside it
        // are skipped, so the result can be shorter than the array.
        listGang[] gangs = value.gangList;
        listGang gangObj;
        List<GangVo> gangVoList = new List<GangVo>();
        for (int i = 0, count = gangs.Length; i < count; i++)
        {
            gangObj = gangs[i];
            if (gangObj == null) continue;
            gangVoList.Add(GangDataManager.parseGangVo(gangObj));
        }
        return gangVoList;
    }
}
