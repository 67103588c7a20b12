/*
 * One display row of the gang war ranking; each SetData overload fills either the gang half or the
 * player half, and neither sets rankNum or the show flags.
 */
using UnityEngine;

public class GangWarRankInfo
{
    public int rankNum;
    public string gangName;
    public int gangScore;
    public string playerName;
    public int playerScore;
    public bool isShowGang;
    public bool isShowPlayer;

    public void SetData(gangRankList data)
    {
        gangName = data.name;
        gangScore = data.score;
    }

    public void SetData(playerRankList data)
    {
        playerName = data.name;
        playerScore = data.score;
    }
}
