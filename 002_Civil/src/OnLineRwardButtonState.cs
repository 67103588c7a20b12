public enum OnLineRwardButtonState
{
    /// <summary>
    /// ONLINERWARD_ALLFINISH is 0, so an unset state reads as ONLINERWARD_ALLFINISH.
    /// </summary>
    ONLINERWARD_ALLFINISH, //按钮停用，全部领取完毕
    ONLINERWARD_LASTTIME, //领取但是不能完全领取
    ONLINERWARD_CANGET, //可以领取，可以完全领取
}
