/*
 * Keeps the client-side friend state built from server messages: the friend list with a sorted
 * copy for display, pending friend requests, recommended players, search results and the
 * gift-record list. Each Set method clears its list and rebuilds it from a message array, while
 * the Add and Remove methods change the lists in place. Accepting a friend drops that player from
 * recommendations and requests, and a new request drops them from recommendations and friends.
 * FriendOrderList holds the same objects as FriendList and is rebuilt by OrderFriendList after
 * loads and additions, while removal deletes from both lists directly.
 */
using System.Linq;
using System.Collections.Generic;

public class FriendManager : IDispose
{
    /// <summary>
    /// Unsorted list of friends; lookups by PlayerId scan it front to back and return the first
    /// match.
    /// </summary>
    public List<FriendItemData> FriendList = new List<FriendItemData>();
    public List<FriendInviteData> InviteList = new List<FriendInviteData>();
    public List<FriendItemData> IntroduceList = new List<FriendItemData>();               //推荐
    public List<FriendItemData> PlayerList = new List<FriendItemData>();                  //查找的结果
    //是否完成初始化好友信息
    public bool IsInitData;
    //推荐列表上限
    public int MaxFriendNum;
    //玩家信息界面(FriendHandler.SearchPlayerInfoData())用到的玩家id
    public long LookPlayerId;    

    public FriendEmbattleData EmbattleData = new FriendEmbattleData();
    /// <summary>
    /// Display order of FriendList, refilled only by OrderFriendList.
    /// </summary>
    public List<FriendItemData> FriendOrderList = new List<FriendItemData>();

    /// <summary>
    /// Replaces all friends from the message and sorts them before setting IsInitData, so a true
    /// flag means both FriendList and FriendOrderList have been filled.
    /// </summary>
    public void SetData(C2009_GC_FRIEND obj)
    {
        FriendList.Clear();
        for (int i = 0; i < obj.friendList.Length; i++)
        {
            FriendItemData item = new FriendItemData();
            item.SetData(obj.friendList[i]);
            FriendList.Add(item);
        }

        OrderFriendList();
        IsInitData = true;
    }
    //======================
    // 排序
    public void OrderFriendList()
    {
        // LINQ OrderBy is stable, so sorting by name first and then by OnLineState gives ascending
        // OnLineState with names ascending inside each state; e.g. (Bo,1),(Al,1),(Cy,0) becomes
        // Cy, Al, Bo.
        List<FriendItemData> friendList = FriendList.OrderBy(i => i.PlayerName).OrderBy(i => i.OnLineState).ToList();

        int num = FriendList.Count;
        // Refills the existing FriendOrderList instance rather than replacing it, so anything
        // holding that reference sees the new order.
        FriendOrderList.Clear();
        for (int i = 0; i < num; ++i)
        {
            FriendOrderList.Add(friendList[i]);
        }
    }
    public List<FriendItemData> OnLineFriendList()
    {
        // State 0 is the value this method treats as online; a new list is returned on each call.
        return FriendList.Where(i => i.OnLineState == 0).ToList();
    }

    /// <summary>
    /// Adds every accepted friend without checking whether the id is already in FriendList, and
    /// clears that player from recommendations and pending requests; sorting runs once after the
    /// loop.
    /// </summary>
    public void AddAllFriend(C2009_GC_FRIEND_AGREE_ALL value)
    {
        for (int i = 0; i < value.friendAllList.Length; i++)
        {
            FriendItemData item = new FriendItemData();
            item.SetData(value.friendAllList[i]);

            FriendList.Add(item);
            RemoveIntroduceById(item.PlayerId);
            RemoveInviteById(item.PlayerId);
        }

        OrderFriendList();
    }
    /// <summary>
    /// Single-accept form of AddAllFriend; it returns the new entry so the caller can use it
    /// directly.
    /// </summary>
    public FriendItemData AddFriend(C2009_GC_FRIEND_ADD_AGREE value)
    {
        FriendItemData item = new FriendItemData();
        item.SetData(value);

        FriendList.Add(item);

        OrderFriendList();

        RemoveIntroduceById(item.PlayerId);
        RemoveInviteById(item.PlayerId);
        return item;
    }
    public FriendItemData GetFriendById(long playerId)
    {
        FriendItemData friendItem = null;
        for (int i = 0, icount = FriendList.Count; i < icount; i++)
        {
            friendItem = FriendList[i];
            if (friendItem.PlayerId == playerId)
            {
                return friendItem;
            }
        }
        return null;
    }
    public void RemoveFriendById(long friendId)
    {
        // If the id is not a friend, GetFriendById yields null and both Remove calls change
        // nothing; the entry leaves both lists here, so no re-sort is needed.
        FriendItemData friendItem = GetFriendById(friendId);
        FriendList.Remove(friendItem);
        FriendOrderList.Remove(friendItem);
    }
    //======================
    // 好友请求
    public void SetInviteList(C2009_GC_FRIEND_ADD_LIST value)
    {
        InviteList.Clear();
        for (int i = 0; i < value.friendMsgList.Length; i++)
        {
            FriendInviteData item = new FriendInviteData();
            item.SetData(value.friendMsgList[i]);
            // IsExistsInvite checks the list being rebuilt, so duplicate PlayerIds in the message
            // collapse and only the first request per player is kept.
            if (!IsExistsInvite(item.PlayerId))
            {
                InviteList.Add(item);
            }
        }
    }
    public bool IsExistsInvite(long playerId)
    {
        FriendInviteData itemInvite = GetInviteById(playerId);
        if (itemInvite != null)
        {
            return true;
        }
        return false;
    }
    public FriendInviteData AddInvite(C2009_GC_FRIEND_ADD_PUSH value)
    {
        long playerId = value.playerId;//好友id
        // A repeated request from the same player updates the existing entry in place instead of
        // adding a second one; either way the sender is then removed from recommendations and from
        // the friend list.
        FriendInviteData itemInvite = GetInviteById(playerId);
        if (itemInvite != null)
        {
            itemInvite.SetData(value);
        }
        else
        {
            itemInvite = new FriendInviteData();
            itemInvite.SetData(value);
            InviteList.Add(itemInvite);
        }
        RemoveIntroduceById(playerId);
        RemoveFriendById(playerId);
        return itemInvite;
    }
    public void RemoveInviteById(long playerId)
    {
        FriendInviteData friendItem = GetInviteById(playerId);
        // Removing a null result leaves the list unchanged when the player has no pending request.
        InviteList.Remove(friendItem);
    }
    public FriendInviteData GetInviteById(long playerId)
    {
        for (int i = 0, icount = InviteList.Count; i < icount; i++)
        {
            FriendInviteData friendItem = InviteList[i];
            if (friendItem.PlayerId == playerId)
            {
                return friendItem;
            }
        }
        return null;
    }
    public void ClearInvite()
    {
        InviteList.Clear();
    }
    //======================
    // 好友推荐
    public void SetIntroduceList(C2009_GC_FRIEND_RECOMMEND value)
    {
        IntroduceList.Clear();
        for (int i = 0; i < value.recommendFriendList.Length; i++)
        {
            FriendItemData item = new FriendItemData();
            item.SetData(value.recommendFriendList[i]);
            // Marks entries as recommendations; SetPlayerList sets the same flag so search results
            // share this format.
            item.IsIntroduce = true;
            IntroduceList.Add(item);
        }
    }
    public void RemoveIntroduceById(long playerId)
    {
        FriendItemData frienditem = null;

        for (int i = 0; i < IntroduceList.Count; i++)
        {
            FriendItemData item = IntroduceList[i];
            if (item.PlayerId == playerId)
            {
                frienditem = item;
                break;
            }
        }
        // Remove(null) leaves the list unchanged when no recommendation matches.
        IntroduceList.Remove(frienditem);
    }
    //======================
    // 找人
    public void SetPlayerList(C2009_GC_FRIEND_FIND obj)
    {
        PlayerList.Clear();
        for (int i = 0; i < obj.playerList.Length; i++)
        {
            FriendItemData item = new FriendItemData();
            item.SetData(obj.playerList[i]);
            item.IsIntroduce = true;//格式与推荐一样
            PlayerList.Add(item);
        }
    }
    //======================

    public void RemoveAdd(long id)
    {
        // Drops the player from recommendations and friends but leaves any pending request in
        // InviteList.
        RemoveIntroduceById(id);
        RemoveFriendById(id);
    }

    public void SetFriendNewName(C2009_GC_FRIEND_UPDATE_NAME obj)
    {
        for (int i = 0, num = FriendList.Count; i < num; i++)
        {
            // Only the first entry with this id is renamed and the lists are not re-sorted;
            // FriendOrderList shares the same objects, so it shows the new name at its old
            // position.
            if (FriendList[i].PlayerId == obj.playerId)
            {
                FriendList[i].PlayerName = obj.name;
                break;
            }
        }
    }

    /// <summary>
    /// Leaves all lists and flags untouched.
    /// </summary>
    public override void Dispose(bool gc = false)
    {
    }

    /// <summary>
    /// 领取记录列表
    /// </summary>
    public List<listFriendGiveRation> FriendGiveRationList = new List<listFriendGiveRation>();
    public readonly int onceGetRationCount = 3;  //好友界面领取, 发放次数
    public readonly int keepDay = 3;             //记录保留时间
    //最多保留多少记录
    public readonly int ListCount = 100;

    /// <summary>
    /// 剩余领取资源记录数量
    /// </summary>
    public int leftGetRationCount;

    /// <summary>
    /// 剩余赠送体力次数
    /// </summary>
    public int leftGivePowerCount;

    /// <summary>
    /// 设置领取资源记录列表数据
    /// </summary>
    public void SetFriendGiveRationListData(C2009_GC_FRIEND_GET_GIVE_RATION data)
    {
        FriendGiveRationList.Clear();
        for (int i = 0; i < data.friendGiveRationList.Length; i++)
        {
            FriendGiveRationList.Add(data.friendGiveRationList[i]);
        }
    }

    /// <summary>
    ///  新增一条领取资源记录
    /// </summary>
    public void AddNewFriendGiveRationListData(C2009_GC_FRIEND_PUSH_GIVE_RATION data)
    {
        // The trim runs only once more than ListCount records are held and removes the single
        // entry at index ListCount - 1; the new record is then appended at the end.
        if (FriendGiveRationList.Count > ListCount)
        {
            FriendGiveRationList.Remove(FriendGiveRationList[ListCount - 1]);
        }

        // Builds a new record by copying fields from the push message instead of storing the
        // message itself.
        listFriendGiveRation _new = new listFriendGiveRation();
        _new.id = data.id;
        _new.frinedId = data.frinedId;
        _new.iconId = data.iconId;
        _new.name = data.name;
        _new.time = data.time;
        FriendGiveRationList.Add(_new);
    }

    /// <summary>
    /// 删除一条领取资源记录
    /// </summary>
    public void DelFriendGiveRationListData(int itemId)
    {
        // Removes only the first record with this id; null entries are skipped.
        for (int i = 0; i < FriendGiveRationList.Count; i++)
        {
            listFriendGiveRation _item = FriendGiveRationList[i];
            if (_item != null)
            {
                if (_item.id == itemId)
                {
                    FriendGiveRationList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 根据领取资源列表记录项ID，取对应好友ID
    /// </summary>
    /// <returns>当前领取记录对应的好友ID</returns>
    public long GetFriendIdByFriendGiveRationListId(int itemId)
    {
        for (int i = 0; i < FriendGiveRationList.Count; i++)
        {
            listFriendGiveRation _item = FriendGiveRationList[i];
            if (_item != null)
            {
                if (_item.id == itemId)
                {
                    return _item.frinedId;
                }
            }
        }
        // 0 is returned when no record has this id.
        return 0;
    }
}
