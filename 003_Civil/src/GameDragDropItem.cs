using UnityEngine;

/// <summary>
/// The drag item of a lineup slot: dropped on a slot, it hands the panel both slots' indices (the slot
/// objects are named by index); dropped anywhere else, the target is -1.
/// </summary>
public class GameDragDropItem : UIDragDropItem
{
	public BattleLineupPanel ParControl;

	protected override void OnDragDropRelease(GameObject surface)
	{
		mTrans.parent = mParent;
		BattleLineupEquipedCardControl slot = surface ? NGUITools.FindInParents<BattleLineupEquipedCardControl>(surface) : null;
		ParControl.OnDragDropCard(int.Parse(name), slot != null ? int.Parse(slot.name) : -1);
	}
}
