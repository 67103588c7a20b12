/*
 * Converts one record made of six scalar fields followed by three short-counted lists of listAttr,
 * listStrategosPos and listStrategosEquips entries. Read and Write process the lists in the same
 * fixed order, and each element encodes itself through its own Read or Write, so a layout change
 * in a nested type also changes this record's layout.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listFriendStrategos:ProtocolBase
    {
                                                    public int modelId
                {
                    get;
                    set;
                }                                        public byte star
                {
                    get;
                    set;
                }                                        public byte level
                {
                    get;
                    set;
                }                                        public int sword
                {
                    get;
                    set;
                }                                        public int exp
                {
                    get;
                    set;
                }                                        public int levelUpExp
                {
                    get;
                    set;
                }                                        public listAttr[] attrList
                {
                    get;
                    set;
                }                                        public listStrategosPos[] strategosPosList
                {
                    get;
                    set;
                }                                        public listStrategosEquips[] strategosEquipsList
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Each list is read as a short count and then that many new elements filled from the
		/// packet, one list after another; for example counts 2, 0 and 1 yield an attrList of two
		/// entries, an empty strategosPosList and a one-entry strategosEquipsList. A zero count
		/// gives an empty array, never null, and a negative count makes the allocation throw.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                modelId = rnp.ReadInt();            }            {                star = rnp.ReadByte();            }            {                level = rnp.ReadByte();            }            {                sword = rnp.ReadInt();            }            {                exp = rnp.ReadInt();            }            {                levelUpExp = rnp.ReadInt();            }            {var _len1 = rnp.ReadShort();attrList = new listAttr[_len1];for (var i = 0; i < _len1; ++i) {attrList[i] = new listAttr();attrList[i].Read(rnp);}}            {var _len2 = rnp.ReadShort();strategosPosList = new listStrategosPos[_len2];for (var i = 0; i < _len2; ++i) {strategosPosList[i] = new listStrategosPos();strategosPosList[i].Read(rnp);}}            {var _len3 = rnp.ReadShort();strategosEquipsList = new listStrategosEquips[_len3];for (var i = 0; i < _len3; ++i) {strategosEquipsList[i] = new listStrategosEquips();strategosEquipsList[i].Read(rnp);}}		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Null lists are sent as count 0, so they read back as empty arrays; every element
            // must be non-null, and a list longer than 32767 entries would not fit the short
            // count. The three lists must keep the order attr, pos, equips that Read expects.
            wnp.Write(modelId);            wnp.Write(star);            wnp.Write(level);            wnp.Write(sword);            wnp.Write(exp);            wnp.Write(levelUpExp);            {var _len1 = attrList == null ? 0 : attrList.Length;wnp.Write((short)_len1);for (var i = 0; i < _len1; ++i) {attrList[i].Write(wnp);}}            {var _len2 = strategosPosList == null ? 0 : strategosPosList.Length;wnp.Write((short)_len2);for (var i = 0; i < _len2; ++i) {strategosPosList[i].Write(wnp);}}            {var _len3 = strategosEquipsList == null ? 0 : strategosEquipsList.Length;wnp.Write((short)_len3);for (var i = 0; i < _len3; ++i) {strategosEquipsList[i].Write(wnp);}}		    
	    }
	}
