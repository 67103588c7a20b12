/*
 * Converts one five-field entry, two ints, an icon string and a float x and y, between packet and
 * properties, with Read and Write sharing one order.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listWarBuff:ProtocolBase
    {
                                                    public int id
                {
                    get;
                    set;
                }                                        public int modelId
                {
                    get;
                    set;
                }                                        public string icon
                {
                    get;
                    set;
                }                                        public float x
                {
                    get;
                    set;
                }                                        public float y
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The icon string comes third, so its encoded length decides where the two floats start; x
		/// and y are read as floats, not ints.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                id = rnp.ReadInt();            }            {                modelId = rnp.ReadInt();            }            {                icon = rnp.ReadString();            }            {                x = rnp.ReadFloat();            }            {                y = rnp.ReadFloat();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes id, modelId, icon, x, y in Read's order; swapping x and y would exchange the
            // coordinates on the reader without any error.
            wnp.Write(id);            wnp.Write(modelId);            wnp.Write(icon);            wnp.Write(x);            wnp.Write(y);		    
	    }
	}
