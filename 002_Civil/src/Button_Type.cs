/// <summary>
/// 按钮类型
/// </summary>
public enum Button_Type
{
    /// <summary>
    /// 普通按钮
    /// </summary>
    Normal,

    /// <summary>
    ///  普通切换按钮 的按钮类型 具有切换为立即时候具有的音效
    /// </summary>
    Normal_Sound,

    /// <summary>
    /// 页签按钮
    /// </summary>
    Tab,

	/// <summary>
	/// 关闭按钮
	/// </summary>
	Close,
}
