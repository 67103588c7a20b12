using Net.Package;

/// <summary>
///请求晋级赛点券宝箱数据
/// </summary>
	[CustomLuaClassAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    public class C2006_CG_UPDATE_QUARTZ_1025 : ProtocolBase
    {

        /// <summary>
        /// Request with no body; only the 2006/1025 header is sent.
        /// </summary>
        public C2006_CG_UPDATE_QUARTZ_1025() { }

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
            wnp.Write((short)1025);

        }
    }
