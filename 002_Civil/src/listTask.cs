/*
 * Converts one two-field entry, an int taskId followed by a single byte isAccept, between packet
 * and properties; Read and Write share that order.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listTask:ProtocolBase
    {
                                                    public int taskId
                {
                    get;
                    set;
                }                                        public byte isAccept
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// isAccept is read as one byte, so it spans 0 to 255.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                taskId = rnp.ReadInt();            }            {                isAccept = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            wnp.Write(taskId);            wnp.Write(isAccept);		    
	    }
	}
