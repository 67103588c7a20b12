/*
 * Converts one entry of three ints, an id and a target x and y, between packet and properties;
 * Read and Write share that order.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listSceneSpecial:ProtocolBase
    {
                                                    public int specialId
                {
                    get;
                    set;
                }                                        public int targetX
                {
                    get;
                    set;
                }                                        public int targetY
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// All three fields are ints, so the order alone distinguishes targetX from targetY.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                specialId = rnp.ReadInt();            }            {                targetX = rnp.ReadInt();            }            {                targetY = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes specialId, targetX, targetY; swapping the last two would exchange the
            // coordinates on the reader.
            wnp.Write(specialId);            wnp.Write(targetX);            wnp.Write(targetY);		    
	    }
	}
