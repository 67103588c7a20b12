/*
 * Goods reward entry for exploration sweeps: SetData copies id and count from the reward and
 * quality from the item table entry. Clone copies all four fields, while SetData leaves
 * GoodOverTime unset.
 */
using Item.Data;
namespace GameData{
	public class SweepsGoodItemVo{
		public int GoodModelId;
		public int GoodNum;
		public byte GoodQuality;
        public long GoodOverTime;

		public void SetData(RewardList value)
		{
			ItemVo vo = GlobalData.ItemDataMng.GetItemData(value.id);
			// The reward count is also written onto the ItemVo that GetItemData returned.
			vo.numb = value.count;
			GoodModelId = value.id;
			GoodNum = value.count;
			GoodQuality = (byte)vo.quality;
		}
		public SweepsGoodItemVo Clone()
		{
			SweepsGoodItemVo result = new SweepsGoodItemVo();
			result.GoodModelId = this.GoodModelId;
			result.GoodNum = this.GoodNum;
            result.GoodQuality = this.GoodQuality;
            result.GoodOverTime = this.GoodOverTime;
			return result;
		}
	}
}
