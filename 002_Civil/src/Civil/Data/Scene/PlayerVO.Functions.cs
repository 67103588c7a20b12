using System.Collections.Generic;

namespace Civil.Data.Scene
{
	public partial class PlayerVO
	{
		/// <summary>The server's switches of the player's functions (key = FunctionStateType).</summary>
		public readonly List<ListFunStatus> FunStatus = new List<ListFunStatus>();

		public ListFunStatus GetFunStatus(FunctionStateType type)
		{
			return FunStatus.Find(s => s.key == (int)type);
		}

		/// <summary>A function is open when the server switched it on (state 1); one it never named is closed.</summary>
		public bool IsFunctionOpen(FunctionStateType type)
		{
			ListFunStatus status = GetFunStatus(type);
			return status != null && status.state == 1;
		}
	}
}
