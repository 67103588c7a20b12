/*
 * Component whose callback is reached by name through Unity messages, such as DestroyObj's
 * BroadcastMessage. It first broadcasts eventType with type and num when that is non-empty. It
 * then destroys its GameObject when RefGc is set, or otherwise returns it to the pool through a
 * POOL_PUSH message.
 */
using UnityEngine;

class DestroyFlyObj : MonoBehaviour
{

    public int type;
    public int num;

    /// <summary>
    /// 消息事件类型
    /// </summary>
    public string eventType;
    /// <summary>
    /// 是否引用计数?无引用析构
    /// </summary>
    public bool RefGc = false;

    void Awake()
    {

    }


    /// <summary>
    /// 延时处理
    /// </summary>
    void callback()
    {
        if (eventType != null && eventType != string.Empty)
        {
            Messenger.Broadcast<int, int>(eventType, this.type, this.num);
        }
        if (RefGc)
        {
            Destroy(this.gameObject);
            return;
        }
        Messenger.Broadcast<string, GameObject>(GameEvent.POOL_PUSH.ToString(), this.gameObject.name, this.gameObject);
    }

}
