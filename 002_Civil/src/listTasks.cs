/*
 * Carries one task with its targets: four scalar fields, of which state is a single byte, then a
 * short-prefixed array of listTargets. Read and Write walk these in the same order.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listTasks: ProtocolBase {

	public listTasks () {
	}
	public int taskId{get;set;}
	public int serverTaskType{get;set;}
	public byte state{get;set;}
	public int submitCount{get;set;}
	public listTargets[] targetList{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.taskId = rnp.ReadInt();
		this.serverTaskType = rnp.ReadInt();
		this.state = rnp.ReadByte();
		this.submitCount = rnp.ReadInt();
		// Read always allocates a fresh array, so a count of 0 yields an empty array; Write sends
		// 0 for a null array.
		int _targetList_n = rnp.ReadShort();
		this.targetList = new listTargets[_targetList_n];
		for ( int i = 0; i < _targetList_n; i++) {
			this.targetList[i] = new listTargets();
			this.targetList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.taskId);
		wnp.Write(this.serverTaskType);
		wnp.Write(this.state);
		wnp.Write(this.submitCount);
		int _targetList_n = targetList == null ? 0 : targetList.Length;
		wnp.Write((short)_targetList_n);
		for ( int i = 0; i < _targetList_n; i++) {
			this.targetList[i].Write(wnp);
		}
	}
}
