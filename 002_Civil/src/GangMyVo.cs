/*
 * Holds the detail of the player's own gang: header fields, the local player's Job, worship
 * counts, the dismissal time and the member list. It applies the server replies and pushes that
 * GangDataManager forwards to it. Member updates find rows by MemberId with linear scans.
 * SetMembers replaces the list wholesale, while the push handlers edit, add or remove single rows.
 * DelGangMember and AddGangMember recount CurrentNum from the list instead of taking it from the
 * server.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class GangMyVo
{
    public string Name
    {
        get;
        set;
    }
	
    public int CurrentNum
    {
        get;
        set;
    }

    public int MaxNum
    {
        get;
        set;
    }

    public int Level
    {
        get;
        set;
    }

    /// <summary>
    /// The local player's own job in the gang, compared with GANG_JOB.GANG_LEADER by
    /// GangDataManager.IsChairman.
    /// </summary>
    public byte Job
    {
        get;
        set;
    }

    public int GangCoin
    {
        get;
        set;
    }

    public int Crystal
    {
        get;
        set;
    }

    public string Notice
    {
        get;
        set;
    }

    public int IconId
    {
        get;
        set;
    }

    public int gangColor
    {
        get;
        set;
    }

    public int TotalContribute
    {
        get;
        set;
    }

    //公会属性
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
    /// Gang-level worship count from the server; each member row also keeps its own
    /// leftWorshipCount.
    /// </summary>
    public int LeftWorshipCount = 0;

    public long DismissTime = 0;
    //公会成员
    public List<GangMemberVo> Members = new List<GangMemberVo>();

    public bool HasApply = false;

    //公会详细界面服务器返回
    public void SetMyGangVo(C2035_GC_GET_GANG value)
    {
        // Leaves Members, gangColor, GangCoin, ChairmanLevel and approveRule unchanged.
        Job = value.job;
        Notice = value.gangNotice;
        // Any value other than 1 gives false.
        HasApply = value.isApply == 1;///0无申请
        TotalContribute = value.cont;
        Level = value.gangLevel;
        ChairmanName = value.leaderName;
        CurrentNum = value.gangNum;
        MaxNum = value.gangMaxNum;
        Name = value.gangName;
        IconId = value.iconId;
        DismissTime = value.dismissTime;
    }

    public void SetMembers(C2035_GC_GET_MEMBERS membersInfo)
    {
        // The local shadows the field but points at the same list, so Clear and Add edit the list
        // callers already hold. memberList must be non-null, because its Length is read without a
        // check.
        List<GangMemberVo> Members = this.Members;
        listMember[] members = membersInfo.memberList;
        Members.Clear();
        for (int i = 0; i < members.Length; i++)
        {
            listMember member = members[i];
            GangMemberVo memberVo = new GangMemberVo();
            memberVo.MemberId = member.playerId;
            memberVo.MemberLV = member.level;
            memberVo.MemberName = member.name;
            memberVo.MemberPower = member.sword;
            memberVo.MemberJob = member.job;
            memberVo.MemberIsOnLine = member.isOnline != 0;
            memberVo.OffLineTimeMinute = member.outTime;
            memberVo.joinTime = member.joinTime;
            memberVo.VipLevel = member.vipLevel;
            memberVo.CharacterIconId = member.iconId;
            memberVo.TotalContribute = member.totalCont;
            memberVo.leftWorshipCount = member.leftCount;
            memberVo.Score = member.score;
            // Fills the new member's own type list; with no strongholds it is left as GangMemberVo
            // built it.
            SetConquarType(memberVo.conquarCityTypes, member.memberStrongholdList);
            Members.Add(memberVo);
        }
        // These counts come from the reply, not from Members.Count as in the push handlers.
        CurrentNum = membersInfo.gangNum;
        MaxNum = membersInfo.gangMaxNum;
        LeftWorshipCount = membersInfo.leftCount;
        approveRule = membersInfo.approveRule;
    }

    /// <summary>
    /// Maps each stronghold to its configured type and sorts the result ascending; null or empty
    /// input returns before Clear, leaving typeList as it was.
    /// </summary>
    public void SetConquarType(List<int> typeList, listMemberStronghold[] memberList)
    {
        if (memberList == null) return;
        if (memberList.Length == 0) return;
        typeList.Clear();
        City_war_strongholdData cw = new City_war_strongholdData();
        for (int k = 0; k < memberList.Length; k++)
        {
            cw = (City_war_strongholdData)DATA.GetItemInFileById("city_war_stronghold", memberList[k].strongholdId);
            typeList.Add(cw.strongholdType);
        }
        typeList.Sort();
    }
    //公会设置职位数据
    public void SetGangJob(C2035_GC_PUSH_JOB value,long selfPlayerId)
    {
        long playerId = value.playerId;
        byte job = value.job;
        // Job changes only when the push is about the local player; the member row is updated
        // either way.
        if (value.playerId == selfPlayerId)
        {
            Job = value.job;
        }
        // Chairman name and level are replaced only when the push carries a non-empty leaderName.
        if (!string.IsNullOrEmpty(value.leaderName))
        {
            ChairmanName = value.leaderName;
            ChairmanLevel = value.leaderLevel;
        }
        // Every row with the id is updated; the loop does not stop at the first match.
        for (int i = 0, count = Members.Count; i < count; i++)
        {
            GangMemberVo member = Members[i];
            if (member != null && member.MemberId == playerId)
            {
                member.MemberJob = job;
            }
        }
    }
    //公会踢人
    public void DelGangMember(C2035_GC_PUSH_KICK value)
    {
        long id = value.playerId;
        // Only the first matching row is removed; the break also stops the cached count from
        // running past the shortened list.
        for (int i = 0, count = Members.Count; i < count; i++)
        {
            GangMemberVo member = Members[i];
            if (member != null && member.MemberId == id)
            {
                Members.RemoveAt(i);
                break;
            }
        }
        // CurrentNum is recounted from the list, so it reflects only the members loaded locally.
        CurrentNum = Members.Count;
    }
    //踢人后添加一个成员
    public void AddGangMember(C2035_GC_PUSH_NEW_MEMBER value)
    {
        List<GangMemberVo> members = Members;
        // Contribution, worship count, score and stronghold types are not filled from this push.
        GangMemberVo memberVo = new GangMemberVo();
        memberVo.MemberId = value.playerId;
        memberVo.MemberLV = value.level;
        memberVo.MemberName = value.name;
        memberVo.MemberPower = value.sword;
        memberVo.MemberJob = value.job;
        memberVo.MemberIsOnLine = value.isOnline != 0;
        memberVo.OffLineTimeMinute = value.outTime;
        memberVo.joinTime = value.joinTime;
        memberVo.VipLevel = value.vipLevel;
        memberVo.CharacterIconId = value.iconId;
        memberVo.MemberIsOnLine = value.isOnline != 0;
        // A player already in the list is not added again, but CurrentNum is still recounted.
        bool match = false;
        for (int i = 0; i < members.Count; i++)
        {
            if (members[i].MemberId == memberVo.MemberId)
            {
                match = true;
                break;
            }
        }
        if (!match)
        {
            members.Add(memberVo);
        }
        CurrentNum = members.Count;
    }
    //更新成员在线状态
    public void UpdateMemberOnline(C2035_GC_PUSH_ONLINE value)
    {
        List<GangMemberVo> members = Members;
        for (int i = 0, count = members.Count; i < count; i++)
        {
            GangMemberVo member = members[i];
            if (member != null && member.MemberId == value.playerId)
            {
                member.MemberIsOnLine = value.isOnline != 0;
            }
        }
    }
    //更新成员名称
    public void UpdateMemberInfo(C2035_GC_PUSH_MEMBER_NAME value)
    {
        for (int i = 0, count = Members.Count; i < count; i++)
        {
            GangMemberVo member = Members[i];
            if (member != null && member.MemberId == value.playerId)
            {
                member.MemberName = value.name;
                //更新会长名称
                if (member.MemberJob == (int)GANG_JOB.GANG_LEADER)
                {
                    ChairmanName = value.name;
                }
            }
        }
    }

    //膜拜成功
    public void WorshipSuccess(C2035_GC_GANG_WORSHIP data)
    {
        // The gang-level count is taken from the server, while the matching member's own count is
        // decremented locally with no floor at zero.
        LeftWorshipCount = data.leftCount;
        long playerId = data.playerId;
        List<GangMemberVo> list = Members;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].MemberId == playerId)
            {
                list[i].leftWorshipCount--;
            }
        }
    }
}
