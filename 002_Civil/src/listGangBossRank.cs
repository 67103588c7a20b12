/*
 * Converts one five-field ranking row, a long id, a name string and three ints, between packet and
 * properties, with Read and Write sharing one order.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listGangBossRank:ProtocolBase
    {
                                                    public long playerId
                {
                    get;
                    set;
                }                                        public string name
                {
                    get;
                    set;
                }                                        public int rank
                {
                    get;
                    set;
                }                                        public int attackCount
                {
                    get;
                    set;
                }                                        public int harmValue
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The name string comes second, so its encoded length fixes where rank, attackCount and
		/// harmValue begin; all three are plain ints.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                name = rnp.ReadString();            }            {                rank = rnp.ReadInt();            }            {                attackCount = rnp.ReadInt();            }            {                harmValue = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the fields in Read's order; swapping any two of the ints here would silently
            // exchange their values on the reading side instead of failing.
            wnp.Write(playerId);            wnp.Write(name);            wnp.Write(rank);            wnp.Write(attackCount);            wnp.Write(harmValue);		    
	    }
	}
