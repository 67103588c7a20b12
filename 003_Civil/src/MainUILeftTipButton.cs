/*
 * Shows or hides a row of shortcut buttons on the main UI for friend invites, unread mail, power
 * gifts and a feast, based on global manager data. Initialize looks up the child objects, wires
 * each click to open a window through WindowStack, and subscribes to feast info. Initialize also
 * asks for that info when the player has a gang. The Check and Update methods change the buttons
 * and hint from current data. Initialize must run before any of them, since it sets every field;
 * Dispose removes the feast listener.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainUILeftTipButton : WindowControl
{
    UIGrid container_grid;

    GameObject friend_button;
    GameObject mail_button;

    GameObject givePower_button;
    GameObject givePower_SpriteHint;

    GameObject shengyan_button;


    public override void Initialize ()
    {
        this.container_grid = this.Find ("TipsButtonContainer") as UIGrid;

        friend_button = this.Find ("Button1Friend") as GameObject;
        mail_button = Find ("Button3mail") as GameObject;
        givePower_button = Find ("Button4GivePower") as GameObject;
        shengyan_button = Find ("Button4ShengYan") as GameObject;
        // The feast button starts hidden and is shown only when GC_GET_FEAST_INFO reports a
        // feastCount above zero.
        NGUITools.SetActive(shengyan_button.gameObject, false);

        givePower_SpriteHint = givePower_button.transform.FindChild("SpriteHint").gameObject;

        Messenger.AddListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);

        UIEventListener.Get (friend_button).onClick = OnClickFriend;
        UIEventListener.Get (mail_button).onClick = OnClickMail;
        UIEventListener.Get (givePower_button).onClick = OnClickGivePower;
        UIEventListener.Get(shengyan_button).onClick = OnOpenShengYan;

        UpdateGivePowerRedTips();
        // Feast info is requested only when gangId is positive; otherwise no reply arrives and the
        // feast button stays hidden.
        if (GlobalData.GangDataMng.gangId > 0)
        {
            GangController.Instance.CG_GET_FEAST_INFO();
        }
    }

    public override void Dispose ()
    {
        // Removes the handler added in Initialize so the messenger stops calling into this control
        // after it is disposed.
        Messenger.RemoveListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);
    }

    public void CheckRead (){
        bool bHasUnread = GlobalData.EmailMng.HasUnread;
        mail_button.SetActive (bHasUnread);
        // Showing or hiding a child changes the grid's layout, so repositionNow asks UIGrid to lay
        // it out again without gaps.
        container_grid.repositionNow = true;
    }

    /// <summary>
    /// The id is ignored; this overload only lets CheckRead be used where a callback takes a long.
    /// </summary>
    public void CheckRead(long id){
        CheckRead ();
    }

    public void GC_EMAIL_PUSH(object arg1, object arg2)
    {
        CheckRead();
    }

    public void CheckInviteList (){
        List<FriendInviteData> friendListInvited = GlobalData.FriendManager.InviteList;
        friend_button.SetActive (friendListInvited.Count > 0);
        container_grid.repositionNow = true;
    }

    public void UpdateGivePowerRedTips ()
    {
        // Both counts must be positive, so 3 gifts with 0 claims left keeps the hint hidden.
        if ((GlobalData.FriendManager.FriendGiveRationList.Count > 0) && (GlobalData.FriendManager.leftGetRationCount> 0)) {
            givePower_SpriteHint.SetActive (true);
        } else {
            givePower_SpriteHint.SetActive (false);
        }
    }


    void OnClickMail (GameObject go) {
        WindowStack.Instance.OpenWindow (WindowResId.EmailPanel, null, false);
    }

    void OnClickFriend (GameObject go) {
        WindowStack.Instance.OpenWindow (WindowResId.FriendPanel, null, false);
    }

    void OnClickGivePower (GameObject go) {
        WindowStack.Instance.OpenWindow (WindowResId.FriendsGivePowerPanel, null, false);
    }

    void GC_GET_FEAST_INFO(C2035_GC_GET_FEAST_INFO data)
    {
        NGUITools.SetActive(shengyan_button.gameObject, data.feastCount>0);
    }

    void OnOpenShengYan(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangPanel, null, false);
    }
}
