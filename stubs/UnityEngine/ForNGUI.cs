// Stand-in for the engine types that only the NGUI replacement needs (Unity is not rebuilt here).
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}
}
