using UnityEngine;

namespace Civil.Modules.Battle.Mng
{
	/// <summary>
	/// A damage number that rises over a unit and goes back to the NumsFactory pool.
	/// </summary>
	public class FlyingNums : MonoBehaviour
	{
	}
}
