/// <summary>
/// Only WebPlayer is set explicitly. The rest follow by position, so WP8 is 4.
/// </summary>
public enum BuildPlatform
{
    /// <summary>
    /// 网页
    /// </summary>
    WebPlayer = 0,

    /// <summary>
    /// MAC和Win平台
    /// </summary>
    Standalones,

    /// <summary>
    /// 苹果移动端平台
    /// </summary>
    IOS,

    /// <summary>
    /// 安卓平台
    /// </summary>
    Android,

    WP8,
}
