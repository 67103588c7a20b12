/*
 * Tracks the local player's position on the gang war map and converts between server point numbers
 * and local map indices. Server point 0 maps to the stored fuhuodian index, and server point n
 * maps to local n + 1, so server 3 becomes local 4. GetNormalIndex reverses this and sends both
 * local 0 and local 1 back to 0.
 */
using System;
using UnityEngine;

public class GangWarCharacterInfo
{
    private int _curLoc;
    public int curLoc
    {
        get { return _curLoc; }
        set { _curLoc = value; }
    }
    public int desPoint;
    public int nextLoc;
    public int fuhuodian;
    public bool agreeMove = false;
    public bool agreeEnter = false;
    public GangWarMoveState state = GangWarMoveState.Idle;
    public void ResetDesPoint()
    {
        desPoint = curLoc;
    }

    public void SetLoc(int loc, int fuhuodian)
    {
        // Point 0 is resolved with the new fuhuodian argument, not the stored field. An
        // out-of-range index is logged and curLoc is kept, but fuhuodian and desPoint are still
        // reset.
        int index = GetRealIndex(fuhuodian, loc);
        GangWarMapInfo.MapInfo mapInfo = GlobalData.GangDataMng.MapInfo;
        if(index >= 0 && (mapInfo == null || index < mapInfo.points.Count))
        {
            curLoc = index;
        }
        else
        {
            Debug.LogError("loc wrong, loc:" + loc);
        }
        this.fuhuodian = fuhuodian;
        ResetDesPoint();
    }

    public void RefreshLoc(int loc)
    {
        int index = GetRealIndex(fuhuodian, loc);
        // Position is refreshed only while the state is Idle, and no bounds check is applied.
        if (state == GangWarMoveState.Idle)
        {
            curLoc = index;
        }
    }

    public static int GetRealIndex(int fuhuodian, int index)
    {
        int realIndex = 0;
        if (index == 0)
        {
            realIndex = fuhuodian;
        }
        else
        {
            realIndex = index - 1 + 2;
        }
        return realIndex;
    }

    public static int GetNormalIndex(int index)
    {
        int normalIndex = 0;
        if (index >= 0 && index <= 1)
        {
            normalIndex = 0;
        }
        else
        {
            normalIndex = index - 2 + 1;
        }
        return normalIndex;
    }
}
