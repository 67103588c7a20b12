/*
 * Broadcasts the drop's type and count as a fly-complete event when its callback message arrives.
 */
using UnityEngine;

class DropFlyEffect : MonoBehaviour
{
    public int dropType;
    public int dropNum;

    void callback()
    {
        Messenger.Broadcast(BattleEvent.DROP_FLY_COMPLETE.ToString(), (object)dropType, (object)dropNum);
    }
}
