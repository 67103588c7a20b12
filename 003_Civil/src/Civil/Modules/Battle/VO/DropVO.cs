using System.Collections.Generic;

namespace Civil.Modules.Battle.VO
{
	/// <summary>
	/// The battle's drops: one box slot for each enemy, filled with the rewards the server sends.
	/// </summary>
	public class DropVO
	{
		public int Boxes;
		public List<RewardList> Rewards = new List<RewardList>();

		public void Allocation(int boxes)
		{
			Boxes = boxes;
		}

		public void SetData(RewardList[] rewards)
		{
			if (rewards != null) Rewards.AddRange(rewards);
		}

		public void Clear()
		{
			Rewards.Clear();
		}
	}
}
