/*
 * Defines the wire messages of module 2035 for guild mercenaries, tasks, applications, renaming,
 * the mercenary mark, approval rules, feasts and red envelopes, each as a class of properties with
 * a matching Read and Write. Write emits two 16-bit header values, module 2035 and the sub-command
 * number, then the fields in a fixed order. Read skips those two header values and reads the
 * fields back in the same order, so the two methods of a class must always change together.
 * Variable-length lists travel as a 16-bit count followed by each element's own Read or Write on
 * the same packet. Classes whose names end in a number have no CmdKey; the others expose CmdKey as
 * module × 10000 + sub-command, e.g. 2035 × 10000 + 1076 = 20351076.
 */
using Net.Package;

//公会佣兵 2035_1000
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_GET_ALL_MERCENARY : ProtocolBase
{
		//公会取所有的佣兵                        
		public const int CmdKey = 20351076;
    
		///<summary>
		///状态：0成功，1错误
		///</summary>
		public short status { 
			// The status meaning differs from message to message in this module (0 is failure in
			// the rename reply but success here), so read each class's own notes before testing
			// it.
			get;
			set;
		}

		///<summary>
		///公会金币
		///</summary>
		public int gangCoin { 
			get;
			set;
		}

		///<summary>
		///标记：0无，1已标记
		///</summary>
		public byte mark { 
			get;
			set;
		}

		///<summary>
		///佣兵列表
		///</summary>
		public listGangMercenary[] mercenaryList { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // The two header values are consumed without being checked, so the caller must already
            // have identified the frame as 2035/1076 and positioned the reader at its start.
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			gangCoin = rnp.ReadInt();
			mark = rnp.ReadByte();
			// The count is a signed 16-bit value widened to int; a count of 0 gives an empty
			// array, so mercenaryList is never null after Read, and a negative count makes the
			// array allocation throw OverflowException.
			int len = rnp.ReadShort();
			mercenaryList = new listGangMercenary[len];
			for(int i=0;i<len;i++)
			{
				// Each element is created and then fills itself from the same reader, consuming
				// only its own bytes, so the next element starts right where this one stopped.
				mercenaryList[i] = new listGangMercenary();			
				mercenaryList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			// The (short) casts select the 16-bit Write overload; without them the int overload
			// used for gangCoin would be chosen, the header would grow, and every field Read
			// expects would be shifted.
			wnp.Write((short)2035);
			wnp.Write((short)1076);
			wnp.Write(status);
			wnp.Write(gangCoin);
			wnp.Write(mark);
			// A null list is sent as count 0, which Read rebuilds as an empty array rather than
			// null; a null element inside a non-null array would throw in the loop below.
			int mercenaryListLen = mercenaryList == null ? 0 : mercenaryList.Length;
			// The cast wraps in the default unchecked context, so a list of 40000 entries would be
			// announced as -25536; keep lists at 32767 entries or fewer.
			wnp.Write((short)mercenaryListLen);
			for(int i=0;i<mercenaryListLen;i++)
			{
				mercenaryList[i].Write(wnp);
			}
        }         

}

//公会佣兵

//公会佣兵(F)
//公会佣兵

//公会佣兵(F)
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_RENT_MERCENARY_1077 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Only the 32-bit id follows the header, in the same position Write puts it.
            rnp.ReadShort();
            rnp.ReadShort();
			id = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1077);
			wnp.Write(id);
        }         

		///<summary>
		///佣兵id
		///</summary>
		public int id { 
			// This property is declared after Read and Write; member order inside the class has no
			// effect on the wire, only the order of calls in Read and Write does.
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1077, carrying status followed by the same 32-bit id type the request
/// sends.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_RENT_MERCENARY : ProtocolBase
{
		//公会租佣兵                        
		public const int CmdKey = 20351078;
    
		///<summary>
		///状态：0成功，1错误
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///佣兵id
		///</summary>
		public int id { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// Status comes before id here; swapping these two reads would misparse the whole frame
			// because their widths differ.
			status = rnp.ReadShort();
			id = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1078);
			wnp.Write(status);
			wnp.Write(id);
        }         

}

//接任务

//接任务
//(F)
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_ACCEPT_TASK_1079 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// taskId is a 32-bit int on both sides; changing its type means changing the request
			// and the 1080 reply together.
			taskId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1079);
			wnp.Write(taskId);
        }         

		///<summary>
		///任务项编号（存世界服务器中，对应taskproto表的id）
		///</summary>
		public int taskId { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1079: status, the task id and a task list, with the list following the same
/// null and count rules as the mercenary list above.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_GANG_ACCEPT_TASK : ProtocolBase
{
		//接任务                        
		public const int CmdKey = 20351080;
    
		///<summary>
		///状态：复用TaskProto的ErrorCode枚举
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///任务项编号
		///</summary>
		public int taskId { 
			get;
			set;
		}

		///<summary>
		///任务列表
		///</summary>
		public listTask[] taskList { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			taskId = rnp.ReadInt();
			// Same count handling as the mercenary reply: 0 gives an empty taskList, never null.
			int len = rnp.ReadShort();
			taskList = new listTask[len];
			for(int i=0;i<len;i++)
			{
				taskList[i] = new listTask();			
				taskList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1080);
			wnp.Write(status);
			wnp.Write(taskId);
			// A null taskList is written as count 0, so a status-only reply can leave the list
			// unset.
			int taskListLen = taskList == null ? 0 : taskList.Length;
			wnp.Write((short)taskListLen);
			for(int i=0;i<taskListLen;i++)
			{
				taskList[i].Write(wnp);
			}
        }         

}

//取消或关闭申请公会

//取消或关闭申请公会
//（F）
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_CANCEL_APPLY_GANG_1081 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// Guild ids are 64-bit here, unlike the 32-bit mercenary and task ids, and Write picks
			// its long overload because id is declared long.
			id = rnp.ReadLong();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1081);
			wnp.Write(id);
        }         

		///<summary>
		///公会id
		///</summary>
		public long id { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1081, echoing the 64-bit guild id after the status.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_CANCEL_APPLY_GANG : ProtocolBase
{
		//取消或关闭申请公会                        
		public const int CmdKey = 20351082;
    
		///<summary>
		///状态：0成功，1错误
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///公会id
		///</summary>
		public long id { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			id = rnp.ReadLong();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1082);
			wnp.Write(status);
			wnp.Write(id);
        }         

}

//公会佣兵
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GET_GANG_MERCENARY_1083 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // The request has no body, so Read only consumes the two header values and Write
            // produces a header-only frame.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1083);
        }         

}
/// <summary>
/// Reply to sub-command 1083; it carries the same mercenary list as the 1076 message but without
/// gangCoin and mark, so the two layouts are not interchangeable.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GET_GANG_MERCENARY : ProtocolBase
{
		//公会佣兵                        
		public const int CmdKey = 20351084;
    
		///<summary>
		///状态：0成功，
		///-2或－1公会未开启
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///佣兵列表
		///</summary>
		public listGangMercenary[] mercenaryList { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			// The count directly follows status here, because there are no gangCoin or mark fields
			// in between.
			int len = rnp.ReadShort();
			mercenaryList = new listGangMercenary[len];
			for(int i=0;i<len;i++)
			{
				mercenaryList[i] = new listGangMercenary();			
				mercenaryList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1084);
			wnp.Write(status);
			// A null mercenaryList is sent as an empty list; each element must be non-null for the
			// loop.
			int mercenaryListLen = mercenaryList == null ? 0 : mercenaryList.Length;
			wnp.Write((short)mercenaryListLen);
			for(int i=0;i<mercenaryListLen;i++)
			{
				mercenaryList[i].Write(wnp);
			}
        }         

}

//公会日志
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_GANG_LOG_LINE : ProtocolBase
{
		//服务器推送公会一行日志                        
		public const int CmdKey = 20351085;
    
		///<summary>
		///状态：0成功，1错误
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///记录时间
		///</summary>
		public long recordTime { 
			get;
			set;
		}

		///<summary>
		///模板
		///</summary>
		public int templateId { 
			get;
			set;
		}

		///<summary>
		///传入的参数映射表
		///</summary>
		public mapTextParams[] textParamsMap { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			// recordTime is read as a 64-bit value directly after status, matching Write's order.
			recordTime = rnp.ReadLong();
			templateId = rnp.ReadInt();
			// Each parameter map entry reads its own fields; the number of entries is capped by
			// the 16-bit count like every other list in this module.
			int len = rnp.ReadShort();
			textParamsMap = new mapTextParams[len];
			for(int i=0;i<len;i++)
			{
				textParamsMap[i] = new mapTextParams();			
				textParamsMap[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1085);
			wnp.Write(status);
			wnp.Write(recordTime);
			wnp.Write(templateId);
			// A null textParamsMap is written as count 0, so a log line with no parameters needs
			// no array.
			int textParamsMapLen = textParamsMap == null ? 0 : textParamsMap.Length;
			wnp.Write((short)textParamsMapLen);
			for(int i=0;i<textParamsMapLen;i++)
			{
				textParamsMap[i].Write(wnp);
			}
        }         

}

//（F)
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_UPDATE_NAME_1087 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// The string's framing is handled entirely by ReadString and Write(string), so the two
			// ends must use this same pair.
			name = rnp.ReadString();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1087);
			wnp.Write(name);
        }         

		///<summary>
		///名字
		///</summary>
		public string name { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1087: status, the 64-bit player id, then the name, read in that order.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_UPDATE_NAME : ProtocolBase
{
		//修改公会名字                        
		public const int CmdKey = 20351088;
    
		///<summary>
		///状态，0失败，1成功
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///玩家id
		///</summary>
		public long playerId { 
			get;
			set;
		}

		///<summary>
		///玩家修改的名字
		///</summary>
		public string name { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			playerId = rnp.ReadLong();
			name = rnp.ReadString();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1088);
			wnp.Write(status);
			wnp.Write(playerId);
			wnp.Write(name);
        }         

}

//F
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_MERCENARY_MARK_1089 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Header-only request: the body is empty in both directions of serialization.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1089);
        }         

}
/// <summary>
/// Reply to sub-command 1089 carrying only the status.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_GANG_MERCENARY_MARK : ProtocolBase
{
		//公会雇佣兵标记                        
		public const int CmdKey = 20351090;
    
		///<summary>
		///状态：0成功，1表示错误
		///</summary>
		public short status { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1090);
			wnp.Write(status);
        }         

}

//（F）
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_MODIFY_APPROVE_RULE_1091 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// approveRule is a 32-bit int; the 1092 reply sends it back in the same width after
			// status.
			approveRule = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1091);
			wnp.Write(approveRule);
        }         

		///<summary>
		///服务器传来：0自动批准，1关闭申请，2让我考考你
		///</summary>
		public int approveRule { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1091: status, then the rule as a 32-bit int.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_MODIFY_APPROVE_RULE : ProtocolBase
{
		//修改公会批准规则                        
		public const int CmdKey = 20351092;
    
		///<summary>
		///状态：0成功，1失败
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///批准规则
		///</summary>
		public int approveRule { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			approveRule = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1092);
			wnp.Write(status);
			wnp.Write(approveRule);
        }         

}

//退出公会并申请加入

//退出公会并申请加入
//(F)
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_EXIT_AND_APPLY_1093 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// The target guild id is 64-bit, the same width used by the cancel-application
			// messages.
			gangId = rnp.ReadLong();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1093);
			wnp.Write(gangId);
        }         

		///<summary>
		///申请加入的公会ID
		///</summary>
		public long gangId { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1093, echoing the 64-bit guild id after the status.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_EXIT_AND_APPLY : ProtocolBase
{
		//退出公会并申请加入                        
		public const int CmdKey = 20351094;
    
		///<summary>
		///状态：0成功，1失败
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///申请加入的公会id
		///</summary>
		public long gangId { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			gangId = rnp.ReadLong();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1094);
			wnp.Write(status);
			wnp.Write(gangId);
        }         

}

//购买宴会
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_BUY_FEAST_1095 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// The feast model id is a 32-bit int, matching the 1096 reply.
			feastModelId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1095);
			wnp.Write(feastModelId);
        }         

		///<summary>
		///宴会模型id
		///</summary>
		public int feastModelId { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1095: status followed by the feast model id.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_BUY_FEAST : ProtocolBase
{
		//购买宴会                        
		public const int CmdKey = 20351096;
    
		///<summary>
		///状态：0成功，1失败
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///宴会模型id
		///</summary>
		public int feastModelId { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			feastModelId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1096);
			wnp.Write(status);
			wnp.Write(feastModelId);
        }         

}

//领取宴会红包
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_RECEIVE_FEAST_1097 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Header-only request; the reply carries all the feast data.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1097);
        }         

}
/// <summary>
/// Reply to sub-command 1097 with a flat field list and no array, so each frame describes a single
/// feast entry; hasNext is a single byte.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_RECEIVE_FEAST : ProtocolBase
{
		//领取宴会红包                        
		public const int CmdKey = 20351098;
    
		///<summary>
		///服务器错误码
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///记录个数大于100时为1
		///</summary>
		public byte hasNext { 
			get;
			set;
		}

		///<summary>
		///宴会模型id
		///</summary>
		public int feastModelId { 
			get;
			set;
		}

		///<summary>
		///名称
		///</summary>
		public string name { 
			get;
			set;
		}

		///<summary>
		///图标索引
		///</summary>
		public int icon { 
			get;
			set;
		}

		///<summary>
		///配给
		///</summary>
		public int ration { 
			get;
			set;
		}

		///<summary>
		///宴会Id
		///</summary>
		public int feastId { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			// hasNext is one byte wide while status before it is 16 bits; the widths must match
			// Write's overloads exactly.
			hasNext = rnp.ReadByte();
			feastModelId = rnp.ReadInt();
			// The name string sits between two int fields, so its length framing decides where
			// icon starts.
			name = rnp.ReadString();
			icon = rnp.ReadInt();
			ration = rnp.ReadInt();
			feastId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1098);
			wnp.Write(status);
			wnp.Write(hasNext);
			wnp.Write(feastModelId);
			wnp.Write(name);
			wnp.Write(icon);
			wnp.Write(ration);
			wnp.Write(feastId);
        }         

}

//获取宴会信息
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GET_FEAST_INFO_1099 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Header-only request, answered by the 1100 message.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1099);
        }         

}
/// <summary>
/// Reply to sub-command 1099: five counters and ids, a 64-bit endTime, then a log list, in that
/// fixed order.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_GET_FEAST_INFO : ProtocolBase
{
		//获取宴会信息                        
		public const int CmdKey = 20351100;
    
		///<summary>
		///服务器错误码
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///共有多少个宴会
		///</summary>
		public int feastCount { 
			get;
			set;
		}

		///<summary>
		///购买多少个
		///</summary>
		public int buyCount { 
			get;
			set;
		}

		///<summary>
		///宴会模型ID
		///</summary>
		public int feastModelId { 
			get;
			set;
		}

		///<summary>
		///领取个数
		///</summary>
		public int receivedCount { 
			get;
			set;
		}

		///<summary>
		///0：未开始 非0：结束时间（毫秒）
		///</summary>
		public long endTime { 
			get;
			set;
		}

		///<summary>
		///日志列表
		///</summary>
		public listLog[] logList { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			feastCount = rnp.ReadInt();
			buyCount = rnp.ReadInt();
			feastModelId = rnp.ReadInt();
			receivedCount = rnp.ReadInt();
			// endTime is 64-bit and comes just before the list count, so the count is read only
			// after all scalar fields.
			endTime = rnp.ReadLong();
			// Count handling as elsewhere: 0 gives an empty logList, never null.
			int len = rnp.ReadShort();
			logList = new listLog[len];
			for(int i=0;i<len;i++)
			{
				logList[i] = new listLog();			
				logList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1100);
			wnp.Write(status);
			wnp.Write(feastCount);
			wnp.Write(buyCount);
			wnp.Write(feastModelId);
			wnp.Write(receivedCount);
			wnp.Write(endTime);
			// A null logList is sent as count 0; each element must be non-null for the loop.
			int logListLen = logList == null ? 0 : logList.Length;
			wnp.Write((short)logListLen);
			for(int i=0;i<logListLen;i++)
			{
				logList[i].Write(wnp);
			}
        }         

}

//快速申请公会
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_FAST_APPLY_1101 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// This is the only request in the module that carries a list; no scalar field precedes
			// its count.
			int len = rnp.ReadShort();
			gangIdList = new listGangId[len];
			for(int i=0;i<len;i++)
			{
				gangIdList[i] = new listGangId();			
				gangIdList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1101);
			// A null gangIdList is sent as count 0, producing a request with an empty id list.
			int gangIdListLen = gangIdList == null ? 0 : gangIdList.Length;
			wnp.Write((short)gangIdListLen);
			for(int i=0;i<gangIdListLen;i++)
			{
				gangIdList[i].Write(wnp);
			}
        }         

		///<summary>
		///公会id列表
		///</summary>
		public listGangId[] gangIdList { 
			get;
			set;
		}
}
//打开宴会红包

//打开宴会红包(F)
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_CG_GANG_OPEN_RED_ENVELOPE_1103 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// The feast id read here is the same 32-bit value the 1098 reply delivers as feastId.
			feastId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1103);
			wnp.Write(feastId);
        }         

		///<summary>
		///宴会Id
		///</summary>
		public int feastId { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1103, echoing the feast id after the status.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_GANG_OPEN_RED_ENVELOPE : ProtocolBase
{
		//打开宴会红包                        
		public const int CmdKey = 20351104;
    
		///<summary>
		///状态：0成功，1失败
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///宴会Id
		///</summary>
		public int feastId { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			feastId = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1104);
			wnp.Write(status);
			wnp.Write(feastId);
        }         

}

//通知玩家自己公会列表发生变化
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2035_GC_PLAYER_GANG_CHANGE : ProtocolBase
{
		//通知玩家自己公会列表发生变化                        
		public const int CmdKey = 20351106;
    
		///<summary>
		///状态：0成功，2审核通过;4不通过(弹出对话框)，1不通过(不弹)
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///公会id
		///</summary>
		public long gangId { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // The 1106 message has no paired request class with a number; only the status and a
            // 64-bit guild id follow the header.
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			gangId = rnp.ReadLong();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2035);
			wnp.Write((short)1106);
			wnp.Write(status);
			wnp.Write(gangId);
        }         

}
