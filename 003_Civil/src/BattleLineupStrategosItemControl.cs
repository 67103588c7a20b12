using Civil.Data.Strategos;
using UnityEngine;

/// <summary>
/// A general's tile in the general picker: the tile picked last is the one that the lineup screens read
/// when BattleLineupEvent.SELECT_STRATEGOS is broadcast.
/// </summary>
public class BattleLineupStrategosItemControl : MonoBehaviour
{
	public static BattleLineupStrategosItemControl SelectedItem;

	public StrategosItemVO Strategosvo;
}
