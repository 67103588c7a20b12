/*
 * Chest-opening reply with a status short and an int index. Write emits the 2059/1006 header and
 * then the two fields. Read discards the header and reads them in the same order.
 */
using Net.Package;

	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2059_GC_PYRAMID_CHEST : ProtocolBase
    {
        /// <summary>
        /// Joins the header shorts: 2059 * 10000 + 1006 = 20591006.
        /// </summary>
        public const int CmdKey = 20591006;

        public C2059_GC_PYRAMID_CHEST() { }

        /// <summary>
        ///处理状态
        ///0、成功；
        ///1、失败
        /// </summary>
        public short status { get; set; }

        /// <summary>
        ///开箱序号
        /// </summary>
        public int index { get; set; }

        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // The two discarded shorts are the header written by Write.
            rnp.ReadShort();
            rnp.ReadShort();
            this.status = rnp.ReadShort();
            this.index = rnp.ReadInt();
        }

        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // The first short, 2059, keeps this apart from C2006_GC_QUALIFYING_MATCH, which also
            // uses command 1006.
            wnp.Write((short)2059);
            wnp.Write((short)1006);
            wnp.Write((short)this.status);
            wnp.Write((int)this.index);
        }
    }
