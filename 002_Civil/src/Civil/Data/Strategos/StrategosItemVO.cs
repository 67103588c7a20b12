namespace Civil.Data.Strategos
{
	/// <summary>
	/// A general (strategos) the player holds or a fair-play deck lends: its table row and its state.
	/// </summary>
	public partial class StrategosItemVO
	{
		public StrategosDataVO BaseData = new StrategosDataVO();
		public bool HasNow;
		public int cloneId;
		public int Level;
		public int StrategosStar;
		public int Sword;
		/// <summary>City war: swords held and the card ids of the defending line-up.</summary>
		public int HoldSword;
		public int[] CityWarCards = new int[0];

		public void SetCityWarCardList(int[] cardIds)
		{
			CityWarCards = (int[])cardIds.Clone();
		}

		/// <summary>Swords the embattle reply says the general's line-up merged.</summary>
		public int SwordCount;

		public void SetCityWarCardList(listCardModelId[] cards)
		{
			CityWarCards = System.Array.ConvertAll(cards, c => c.id);
			Embattle = cards;
		}

		public void SetCityWarCardList(C3036_GC_CITY_GET_EMBATTLE_INFO data)
		{
			HoldSword = data.sword;
			CityWarCards = System.Array.ConvertAll(data.holdCards, c => c.cardId);
		}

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
		/// <summary>The model (and head texture) name.</summary>
		public string Model;

		public void ParseXml(StrategosData data)
		{
			Id = data.id;
			Name = data.name;
			ActiveSkills = data.active_skills;
			Model = data.model.ToString();
		}
	}
}
