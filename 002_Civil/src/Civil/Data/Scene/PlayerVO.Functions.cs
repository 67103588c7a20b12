using System.Collections.Generic;

namespace Civil.Data.Scene
{
	public partial class PlayerVO
	{
		/// <summary>The server's switches of the player's functions (key = FunctionStateType).</summary>
		public readonly List<ListFunStatus> FunStatus = new List<ListFunStatus>();

		/// <summary>The server's list replaces the switches it names; the others stay as they were.</summary>
		public void SetFunStatus(ListFunStatus[] list)
		{
			foreach (ListFunStatus status in list)
			{
				FunStatus.RemoveAll(s => s.key == status.key);
				FunStatus.Add(status);
			}
		}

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
