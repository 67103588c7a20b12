// Placeholder of the first-commit Civil.Data.Vip.VipManager while that file is not in the build (it comes in
// with the VIP system); build/login.props compiles this file only then.
namespace Civil.Data.Vip
{
	public class VipManager
	{
		public int CurrentVipLevel;
	}
}
