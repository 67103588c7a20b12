using Net.Package;

/// <summary>
///请求历史战绩
/// </summary>
	[CustomLuaClassAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    public class C2006_CG_GET_SEASON_HISTROY_INFO_1033 : ProtocolBase
    {

        /// <summary>
        /// Request with no body; only the 2006/1033 header is sent.
        /// </summary>
        public C2006_CG_GET_SEASON_HISTROY_INFO_1033() { }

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
            wnp.Write((short)1033);

        }
    }
