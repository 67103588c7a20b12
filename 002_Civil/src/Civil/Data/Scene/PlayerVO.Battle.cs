namespace Civil.Data.Scene
{
	/// <summary>
	/// The player in the running battle: commander, food left, kills, start time, and the hand and
	/// commander data that came before the scene was ready.
	/// </summary>
	public partial class PlayerVO
	{
		public int GeneralId;
		public int LastProvision;
		public int KillEnemyNumber;
		public int StartFightTime;
		public object initGeneralData;
		public object initCardsData;
		public bool isRestPos;

		/// <summary>Food goes from the last value to the updated one; the HUD is told both.</summary>
		public void Do_UpdateProvision(int last, int updated)
		{
			LastProvision = updated;
			Messenger.Broadcast(BattleEvent.LASTPROVISION_CHANGE.ToString(), (object)last, (object)updated);
		}
	}
}
