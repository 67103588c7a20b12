/*
 * Defines a message with no body: Write emits only the Int16 pair 2032 and 3201, and Read consumes
 * those two shorts and keeps nothing.
 */
using System;
using Net.Package;
using UnityEngine;
using XLua;
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2032_CG_BATTLE_ACTIVITY_INFO_3201 : ProtocolBase
{
    public C2032_CG_BATTLE_ACTIVITY_INFO_3201()
    {
    }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2032);
        wnp.Write((System.Int16)3201);
    }
}
