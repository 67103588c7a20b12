/*
 * Stores any object on a GameObject through a plain get/set property, and is marked
 * CustomLuaClass.
 */
using UnityEngine;

[CustomLuaClass]
public class UserInfoComponent : MonoBehaviour
{
    private object mUserInfo;

    public object UserInfo
    {
        get { return mUserInfo; }
        set { mUserInfo = value; }
    }
}
