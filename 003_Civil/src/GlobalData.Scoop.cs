public partial class GlobalData
{
	/// <summary>
	/// Stored as constructed, with no Initialize call, unlike the New&lt;T&gt; fields.
	/// </summary>
	public static ScoopDiamondVo ScoopDiamondVo = new ScoopDiamondVo();
}
