/*
 * Converts one position entry of seven fields, six single bytes and one int skill_id, between
 * packet and properties; listFriendStrategos reads and writes a counted list of these through Read
 * and Write.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listStrategosPos:ProtocolBase
    {
                                                    public byte pos
                {
                    get;
                    set;
                }                                        public byte is_talent
                {
                    get;
                    set;
                }                                        public byte is_open
                {
                    get;
                    set;
                }                                        public byte pos_type
                {
                    get;
                    set;
                }                                        public byte has_skill
                {
                    get;
                    set;
                }                                        public int skill_id
                {
                    get;
                    set;
                }                                        public byte level
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Reads pos, is_talent, is_open, pos_type and has_skill as bytes, then skill_id as an int,
		/// then level as a byte; skill_id is read whatever has_skill holds, so the layout never
		/// varies.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                pos = rnp.ReadByte();            }            {                is_talent = rnp.ReadByte();            }            {                is_open = rnp.ReadByte();            }            {                pos_type = rnp.ReadByte();            }            {                has_skill = rnp.ReadByte();            }            {                skill_id = rnp.ReadInt();            }            {                level = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes in Read's order; because skill_id is the one int among bytes, moving it would
            // shift every later byte on the reader rather than just swap values.
            wnp.Write(pos);            wnp.Write(is_talent);            wnp.Write(is_open);            wnp.Write(pos_type);            wnp.Write(has_skill);            wnp.Write(skill_id);            wnp.Write(level);		    
	    }
	}
