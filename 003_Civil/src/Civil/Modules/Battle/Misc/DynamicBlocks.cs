/*
 * Holds a shared reference to a dictionary of puppets by id, plus result and previous-position
 * dictionaries, and a frame counter that spaces out refreshes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Civil.Modules.Battle.Misc{
    /// <summary>
    /// 实时动态网格管理器(动态障碍,是障碍的一种)
    /// </summary>
	public class DynamicBlocks
	{
		public Dictionary<int, Puppet> Avatar;
		public Dictionary<int, bool> Blocks;	//结果保存
		
		private Dictionary<int, Vector3> oldPositions;
		private int delay = 0;
		private readonly int maxDelay = 10;
		private bool needUpdate = false;

		public DynamicBlocks(Dictionary<int, Puppet> group){
			Avatar = group;
			Blocks = new Dictionary<int, bool>();
			oldPositions = new Dictionary<int, Vector3>();
			initEventListener();
		}

		private void initEventListener(){
		}
	
		public void Dispose(){
			Avatar = null;
			Blocks.Clear();
			oldPositions.Clear();
		}


		public void Update(){
			if ( needUpdate ){
				// While needUpdate is set, every Update advances delay; on the tenth call
				// (maxDelay) the counter returns to 0 and the flag is cleared.
				if (++ delay >= maxDelay){
					delay = 0;
					needUpdate = false;
				}
			}
		}
	}
}
