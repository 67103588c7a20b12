/*
 * Carries a status short and an array of allTreasuresList entries. Write emits the 2006/1020
 * header, status, a short count and then each entry through the entry's own Write. Read consumes
 * the same sequence in the same order, so a field added to one method must be added at the same
 * place in the other.
 */
using Net.Package;
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_ADD_TREASURE : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1020 = 20061020.
	    /// </summary>
	    public const int CmdKey = 20061020;

        public C2006_GC_ADD_TREASURE() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

        	public  allTreasuresList[] listAllTreasures{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            
				// The count is a 16-bit prefix. A count of 0 still yields an empty array, not
				// null, and each new entry reads its own fields from the shared stream in turn.
				int listAllTreasuresLength = rnp.ReadShort();
				this.listAllTreasures = new allTreasuresList[listAllTreasuresLength];
				for(int listAllTreasuresIndex = 0; listAllTreasuresIndex < listAllTreasuresLength; ++listAllTreasuresIndex)
				{
					this.listAllTreasures[listAllTreasuresIndex] = new allTreasuresList();
					this.listAllTreasures[listAllTreasuresIndex].Read(rnp);
				}
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1020);
            
            	wnp.Write((short)this.status);
            	// A null array goes out as count 0. Entries must be non-null, and there can be at
            	// most 32767 of them to fit the short prefix.
            	int listAllTreasuresLength = this.listAllTreasures == null ? 0 : this.listAllTreasures.Length;
				wnp.Write((short)listAllTreasuresLength);
				for(int listAllTreasuresIndex = 0; listAllTreasuresIndex < listAllTreasuresLength; ++listAllTreasuresIndex)
				{
					this.listAllTreasures[listAllTreasuresIndex].Write(wnp);
				}
            
        }
    }
