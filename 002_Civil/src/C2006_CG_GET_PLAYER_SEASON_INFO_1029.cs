using Net.Package;

/// <summary>
///请求本赛季进入积分赛信息
/// </summary>
	[CustomLuaClassAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    public class C2006_CG_GET_PLAYER_SEASON_INFO_1029 : ProtocolBase
    {

        /// <summary>
        /// Request with no body; only the 2006/1029 header is sent.
        /// </summary>
        public C2006_CG_GET_PLAYER_SEASON_INFO_1029() { }

        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 

        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1029);

        }
    }
