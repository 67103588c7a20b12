// Stand-in for UnityEngine.Object, the base of every engine object (Unity is not rebuilt here).
namespace UnityEngine
{
	public class Object
	{
		public string name;
	}
}
