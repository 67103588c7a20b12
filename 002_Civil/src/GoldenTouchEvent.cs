/// <summary>
/// Three values from 0 to 2, each with one alias; GoldenTouch_UseFail equals GC_ErroCode.
/// </summary>
public enum GoldenTouchEvent
{
    GC_GOLDENTOUCH_MAIN,        //点金主界面
    GC_GOLDENTOUCH_USE,      // 点金
    GC_ErroCode,             // 服务器错误返回
    GoldenTouch_Init = GC_GOLDENTOUCH_MAIN,
    GoldenTouch_Use = GC_GOLDENTOUCH_USE,
    GoldenTouch_UseFail = GC_ErroCode,
}
