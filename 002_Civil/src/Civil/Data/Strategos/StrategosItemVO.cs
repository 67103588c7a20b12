namespace Civil.Data.Strategos
{
	/// <summary>
	/// A general (strategos) the player holds or a fair-play deck lends: its table row and its state.
	/// </summary>
	public class StrategosItemVO
	{
		public StrategosDataVO BaseData = new StrategosDataVO();
		public bool HasNow;
		public int cloneId;
		public int Level;
		public int StrategosStar;
		public int Sword;

		public int StrategosId
		{
			get { return BaseData.Id; }
		}
	}

	/// <summary>The strategos table row a StrategosItemVO stands on.</summary>
	public class StrategosDataVO
	{
		public int Id;
		public string Name;
		public string ActiveSkills;

		public void ParseXml(StrategosData data)
		{
			Id = data.id;
			Name = data.name;
			ActiveSkills = data.active_skills;
		}
	}
}
