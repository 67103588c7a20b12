/*
 * Holds the gang war scene state sent by the server: battle state, scores, fuhuodianOtherCount,
 * per-point member counts and both rankings. The join reply places the character with SetLoc,
 * while later scene updates use RefreshLoc, which moves only an idle character. AddOne and
 * MinusOne adjust a point's member count locally between updates; they take local map indices and
 * convert them back to server point numbers.
 */
using System.Collections.Generic;
using UnityEngine;

public class GangWarSyncInfo
{
    public GangWarBattleState state = GangWarBattleState.Zhandou;
    public GangWarCharacterInfo characterInfo = new GangWarCharacterInfo();
    public int score { get; set; }
    public int gangScore { get; set; }
    public int fuhuodianOtherCount { get; set; }
    public listGangWarPoint[] gangWarPointList { get; set; }
    public List<gangRankList> gangRankList = new List<gangRankList>();
    public List<playerRankList> playerRankList = new List<playerRankList>();

    public void SetState(GangWarBattleState state)
    {
        this.state = state;
    }

    public void SetData(C2062_GC_JOIN_GANG_WAR_SECEN info)
    {
        score = info.score;
        gangScore = info.gangScore;
        fuhuodianOtherCount = info.count;
        // The array is stored by reference, so AddOne and MinusOne edit the elements of the
        // received message.
        gangWarPointList = info.gangWarPointList;
        // attackPoint is shifted down by one to become the local respawn index, so attackPoint 1
        // gives 0.
        characterInfo.SetLoc(info.point, info.attackPoint - 1);
        // When the player stands on point 0 the count is lowered by one and clamped at zero, so a
        // count of 0 becomes -1 and is reset to 0.
        if(info.point == 0)
        {
            fuhuodianOtherCount--;
            if(fuhuodianOtherCount < 0)
            {
                fuhuodianOtherCount = 0;
            }
        }
    }

    public void SetData(C2062_GC_GANG_WAR_UPDATE_SECEN_INFO info)
    {
        // The raw state number is cast directly to GangWarBattleState.
        state = (GangWarBattleState)info.state;
        score = info.score;
        gangScore = info.gangScore;
        fuhuodianOtherCount = info.count;
        gangWarPointList = info.gangWarPointList;
        characterInfo.RefreshLoc(info.point);
        if (info.point == 0)
        {
            fuhuodianOtherCount--;
            if (fuhuodianOtherCount < 0)
            {
                fuhuodianOtherCount = 0;
            }
        }
    }

    public void SetData(C2062_GC_GANG_WAR_PUSH_RANK rankInfo)
    {
        // An empty gang ranking returns before either list is touched, so the player ranking is
        // kept too, even if the message carried one.
        if (rankInfo == null || rankInfo.gangRankList == null || rankInfo.gangRankList.Length <= 0)
        {
            return;
        }
        gangRankList.Clear();
        for (int i = 0; i < rankInfo.gangRankList.Length; i++)
        {
            gangRankList.Add(rankInfo.gangRankList[i]);
        }
        // If only the player ranking is empty, the gang ranking is replaced and the old player
        // ranking is kept.
        if (rankInfo == null || rankInfo.playerRankList == null || rankInfo.playerRankList.Length <= 0)
        {
            return;
        }
        playerRankList.Clear();
        for (int i = 0; i < rankInfo.playerRankList.Length; i++)
        {
            playerRankList.Add(rankInfo.playerRankList[i]);
        }
    }

    public void AddOne(int index)
    {
        // index is a local map index, which GetNormalIndex turns into a server point; local 3
        // becomes point 2. The respawn (0) and points outside 1 to 5 are ignored.
        int normalIndex = GangWarCharacterInfo.GetNormalIndex(index);
        if (gangWarPointList != null)
        {
            if (normalIndex == 0)
            {
                return;
            }
            else if(normalIndex >= 1 && normalIndex <= 5){
                listGangWarPoint point = GetGangWarPoint(gangWarPointList, normalIndex);
                if (point != null)
                {
                    point.gangMemberCount++;
                }
            }
        }
    }

    /// <summary>
    /// Matches on each entry's point field, not on array position; returns null when the list is
    /// null or nothing matches.
    /// </summary>
    private listGangWarPoint GetGangWarPoint(listGangWarPoint[] list, int point)
    {
        if (list != null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].point == point)
                {
                    return list[i];
                }
            }
        }
        return null;
    }

    public void MinusOne(int index)
    {
        int normalIndex = GangWarCharacterInfo.GetNormalIndex(index);
        if (gangWarPointList != null)
        {
            if (normalIndex == 0)
            {
                return;
            }
            else if(normalIndex >= 1 && normalIndex <= 5){
                listGangWarPoint point = GetGangWarPoint(gangWarPointList, normalIndex);
                if (point != null)
                {
                    // Floored at zero so that repeated decrements cannot make the count negative.
                    point.gangMemberCount--;
                    if (point.gangMemberCount < 0)
                    {
                        point.gangMemberCount = 0;
                    }
                }
            }
        }
    }
}
