/*
 * Static helpers for the battle scene, built on the shared Avatar list. They cover unit lookup by
 * id or viewer, distances and enemy queries, sets of grid cells around units for path blocking,
 * the world point at the screen centre, and path requests. Grid lookups pass a unit's world z as
 * grid x and its world x as grid y, and FindPath builds its start point the same way.
 */
using Civil.Modules.Battle.VO;
using System;
using System.Collections.Generic;
using UnityEngine;

[CustomLuaClass]
public class SceneUtil
{
    /// <summary>
    /// 战斗场景里玩家信息
    /// </summary>
    public static List<Puppet> Avatar;
    
    /// <summary>
    /// 返回玩家间的距离，有一个对象已经死亡距离为默认值0
    /// </summary>
    /// <param name="id1"></param>
    /// <param name="id2"></param>
    /// <returns></returns>
    public static float GetTwoPlayerDistance(int id1, int id2)
    {
        Puppet p1 = GetPlayer(id1);
        Puppet p2 = GetPlayer(id2);
        if (p1 != null && p2 != null)
        {
            return Vector3.Distance(p1.GetPosition(), p2.GetPosition());
        }
        // Two units at the same spot also give 0, so a result of 0 alone does not show that a unit
        // was missing.
        return 0;
    }

    public static Puppet GetPlayer(int id)
    {
        if (null == Avatar) return null;
        // A linear scan that returns the first unit with the id; a null list returns null.
        for (int i = 0; i < Avatar.Count; i++)
        {
            Puppet p = Avatar[i];
            if (p.Id == id)
            {
                return p;
            }
        }
        return null;
    }

    /// <summary>
    /// 返回正常状态下的Puppet对象
    /// </summary>
    public static Puppet GetLivePuppet(int id)
    {
        Puppet p = GetPlayer(id);
        if (p != null && p.IsLive)
        {
            return p;
        }
        return null;
    }

    public static Puppet FindPlayerByViewer(GameObject obj)
    {
        if (null == Avatar) 
            return null;
        // Searches from the end, so if several units share a viewer, the last one in the list is
        // returned.
        for (int i = Avatar.Count - 1; i >= 0; i--)
        {
            Puppet p = Avatar[i];
            if (p.Viewer.Equals(obj))
                return p;
        }
        return null;
    }

    /// <summary>
    /// 获取玩家集团边缘障碍数组
    /// </summary>
    /// <param name="puppet"></param>
    /// <param name="size"></param>
    /// <returns></returns>
    public static BetterList<Vector2> GetFenceBlocks(Puppet puppet, int size)
    {
        BetterList<Vector2> slist = new BetterList<Vector2>();
        Node node = GetPlayerGridXY(puppet); 
        if (node != null){
            int leftX = node.x - size;
            int downY = node.y - size;
            int rightX = node.x + size;
            int upY = node.y + size;
            // Top and bottom rows span the full width, while the side columns skip the corners.
            // For example, size 1 around (5,5) gives the 8 cells that ring it. With size 0 the
            // centre cell is added twice.
            for (int tempx = leftX; tempx <= rightX; tempx++){
                slist.Add(new Vector2(tempx, downY));
                slist.Add(new Vector2(tempx, upY));
            }
            for (int tempy = downY + 1; tempy <= upY - 1; tempy++){
                slist.Add(new Vector2(leftX, tempy));
                slist.Add(new Vector2(rightX, tempy));
            }
        }
        return slist;
    }

    /// <summary>
    ///  根据单位ID添加集团多个格子障碍
    /// </summary>
    /// <param name="puppet">单位</param>
    /// <param name="size">以单位所在格子为中心的半径</param>
    public static BetterList<Vector2> GetSolidBlocksList(Puppet puppet, int size){
        BetterList<Vector2> slist = new BetterList<Vector2>();
        Node node = GetPlayerGridXY(puppet);
        if (node != null)
        {
            int leftX = node.x - size;
            int downY = node.y - size;
            int rightX = node.x + size;
            int upY = node.y + size;

            // Fills the whole square of (2*size+1)² cells, which is 9 cells for size 1.
            for (int tempX = leftX; tempX <= rightX; tempX++){
                for (int tempY = downY; tempY <= upY; tempY++){
                    slist.Add(new Vector2(tempX, tempY));
                }
            }
        }
        return slist;
    }

    public static BetterList<Vector2> GetGroupSolidBlocks(BetterList<Puppet> group, int delta = 3)
    {
        BetterList<Vector2> slist = new BetterList<Vector2>();
        for (int i = 0; i < group.size; i++)
        {
            Puppet p = group[i];
            // Each unit blocks a square of its troop Size plus delta around itself. For example,
            // Size 2 with the default delta of 3 gives an 11x11 square.
            int size = GlobalData.TroopDataMng.GetTroopData(p.VO.TroopBaseId).Size + delta;
            BetterList<Vector2> list = GetSolidBlocksList(p, size);
            for (int j = 0; j < list.size; j++)
            {
                // Contains keeps the union free of duplicates where squares overlap, at a linear
                // cost for each cell.
                if (!slist.Contains(list[j]))
                {
                    slist.Add(list[j]);
                }
            }
        }
        return slist;

    }

    
    public static Node GetPlayerGridXY(Puppet puppet){
        return GetGridXY(puppet.Position.z, puppet.Position.x);
    }

    public static Node GetGridXY(float x, float y){
        return PathFinder2D.Instance.GetNodeByXY(x, y);
    }

    /// <summary>
    /// 返回target警戒半径内所有敌人
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public static List<Puppet> GetEnemiesInWarningRadius(Puppet target)
    {
        List<Puppet> result = new List<Puppet>();

        if (null == Avatar) 
            return result;

        for (int i = 0; i < Avatar.Count; i++)
        {
            Puppet p = Avatar[i];
            // Units other than the target that are alive, hostile and within the target's
            // WarningRadius qualify; the target must be a NewAi to supply that radius.
            if (target.Equals(p)) continue;
            if (IsEnemy(target.VO, p.VO) && p.IsLive)
            {
                float dis = Vector3.Distance(p.Position, target.Position);
                if (dis <= (target as Civil.Modules.Battle.VO.NewAi).WarningRadius())
                {
                    // Each hit's Distance field is overwritten with its distance to this target,
                    // which GetNearestEnemy later sorts by.
                    p.Distance = dis;
                    result.Add(p);
                }
            }

        }
        return result;
    }

    public static bool IsEnemy(EntityVO v1,EntityVO v2)
    {
        // Not symmetric: an A unit sees only B units as hostile, a B unit sees every force other
        // than B as hostile, and any other force sees no enemies.
        if (v1.BelongForce == Civil.Const.Force.A)
            return v2.BelongForce == Civil.Const.Force.B;
        else if (v1.BelongForce == Civil.Const.Force.B)
            return v2.BelongForce != Civil.Const.Force.B;
        return false;
    }

    public static Puppet GetNearestEnemy(List<Puppet> lists)
    {
        // Sorts the caller's list in place by Distance, ascending, and returns the first entry;
        // the list must not be empty.
        if (lists.Count > 1)
        {
            lists.Sort(new Comparison<Puppet>((a, b) => { return a.Distance.CompareTo(b.Distance); }));
        }
        return lists[0];
    }


    /// <summary>
    /// 获取可视捕捉点中心 
    /// </summary>
    /// <returns></returns>
    public static Vector3 GetCurrViewMiddlePos()
    {
        if (Camera.main == null)
            return Vector3.zero;
        //整个屏幕的中心点像素坐标
        Vector3 screenMidPos = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        //获取拾取点对应的真实世界坐标
        Vector3 worldMidPos = Camera.main.ScreenToWorldPoint(screenMidPos);
        return worldMidPos;
    }

    

    public static void FindPath(Puppet player, Vector3 endPos, Action<List<Vector3>> listMethod)
    {
        BetterList<Rect> list = new BetterList<Rect>();
        if (Avatar != null)
        {
            for (int i = 0; i < Avatar.Count; i++)
            {
                Puppet temp = Avatar[i];
                // Every live unit except the mover adds its BlockRect; the cast to object makes
                // this a reference comparison.
                if (temp.IsLive && (object)temp != (object)player)
                {
                    list.Add(temp.BlockRect);
                }
            }
        }

        Vector3 startPos = new Vector3(player.Position.z, player.Position.x);
        // The start point, the end point, the collected block rects and listMethod are all handed
        // to PathFinder2D together as one request.
        PathFinder2D.Instance.InsertInQueue(startPos, endPos, list, listMethod);
    }

}
