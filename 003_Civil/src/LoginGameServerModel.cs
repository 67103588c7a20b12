/*
 * A singleton marked with CustomLuaClassAttribute; its Init registers no handlers and CG_SERVER_ID
 * sends no message.
 */
using Proto;
using Telnefen.Code.Logic.Network;
using Telnefen.Core.Base;
using UnityEngine;
using ND.Hotfix;

[CustomLuaClassAttribute]
public class LoginGameServerModel
{
    private LoginGameServerModel()
    {
    }

    public static readonly LoginGameServerModel Instance = new LoginGameServerModel();
    
    public void Init()
    {
    }

    public void CG_SERVER_ID(short serverId)
    {
    }
}
