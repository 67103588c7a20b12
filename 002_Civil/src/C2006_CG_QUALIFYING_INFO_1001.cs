using Net.Package;

/// <summary>
///晋级赛 请求主界面信息
/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_CG_QUALIFYING_INFO_1001 : ProtocolBase
    {

        /// <summary>
        /// Request with no body; the packet is only the 2006/1001 header.
        /// </summary>
        public C2006_CG_QUALIFYING_INFO_1001() { }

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
            // The server tells requests apart by these two shorts, so they must stay 2006 then
            // 1001.
            wnp.Write((short)2006);
            wnp.Write((short)1001);

        }
    }
