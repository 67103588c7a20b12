namespace Civil.Data.Card
{
	public partial class CardVO
	{
		/// <summary>City war stamina: the server's value, the change spent here since, and their sum.</summary>
		public int orginVitality;
		public int changeVitality;
		public int realVitality;
	}
}
