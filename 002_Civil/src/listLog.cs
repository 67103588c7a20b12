/*
 * Converts one entry of a long recordTime, an int templateId and a short-counted list of
 * mapTextParams between packet and properties, each list element reading and writing itself.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listLog:ProtocolBase
    {
                                                    public long recordTime
                {
                    get;
                    set;
                }                                        public int templateId
                {
                    get;
                    set;
                }                                        public mapTextParams [] textParamsMap
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The list count is a short; a count of 2 builds two new mapTextParams and reads each from
		/// the packet in turn, and 0 gives an empty array, not null.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                recordTime = rnp.ReadLong();            }            {                templateId = rnp.ReadInt();            }            {var _len1 = rnp.ReadShort();textParamsMap = new mapTextParams[_len1];for (var i = 0; i < _len1; ++i) {textParamsMap[i] = new mapTextParams();textParamsMap[i].Read(rnp);}}		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // A null textParamsMap is sent as count 0; each element must be non-null because its
            // Write is called directly.
            wnp.Write(recordTime);            wnp.Write(templateId);            {var _len1 = textParamsMap == null ? 0 : textParamsMap.Length;wnp.Write((short)_len1);for (var i = 0; i < _len1; ++i) {textParamsMap[i].Write(wnp);}}		    
	    }
	}
