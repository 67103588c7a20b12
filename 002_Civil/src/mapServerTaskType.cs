/*
 * Groups tasks under a server task type: an int type, then a short count, then that many listTasks
 * records. Each of those reads and writes its own nested target list in turn.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class mapServerTaskType: ProtocolBase {

	public mapServerTaskType () {
	}
	public int serverTaskType{get;set;}
	public listTasks[] taskList{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.serverTaskType = rnp.ReadInt();
		int _taskList_n = rnp.ReadShort();
		this.taskList = new listTasks[_taskList_n];
		for ( int i = 0; i < _taskList_n; i++) {
			this.taskList[i] = new listTasks();
			this.taskList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.serverTaskType);
		// A null taskList is written as an empty group.
		int _taskList_n = taskList == null ? 0 : taskList.Length;
		wnp.Write((short)_taskList_n);
		for ( int i = 0; i < _taskList_n; i++) {
			this.taskList[i].Write(wnp);
		}
	}
}
