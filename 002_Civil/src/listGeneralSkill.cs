/*
 * Converts one six-field entry between packet and properties: three single-byte fields, two ints
 * and a long remainTime. Read and Write share one order and fixed widths, with no strings or
 * counts.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listGeneralSkill:ProtocolBase
    {
                                                    public byte numb
                {
                    get;
                    set;
                }                                        public byte isOpen
                {
                    get;
                    set;
                }                                        public byte quality
                {
                    get;
                    set;
                }                                        public int skillLevelId
                {
                    get;
                    set;
                }                                        public int generalModelId
                {
                    get;
                    set;
                }                                        public long remainTime
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// numb, isOpen and quality are each one byte, so they span 0 to 255; the two ints and the
		/// long follow in declaration order.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                numb = rnp.ReadByte();            }            {                isOpen = rnp.ReadByte();            }            {                quality = rnp.ReadByte();            }            {                skillLevelId = rnp.ReadInt();            }            {                generalModelId = rnp.ReadInt();            }            {                remainTime = rnp.ReadLong();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Mirrors Read exactly; changing any of the three byte properties to a wider type here
            // without changing Read would shift skillLevelId, generalModelId and remainTime on the
            // reader.
            wnp.Write(numb);            wnp.Write(isOpen);            wnp.Write(quality);            wnp.Write(skillLevelId);            wnp.Write(generalModelId);            wnp.Write(remainTime);		    
	    }
	}
