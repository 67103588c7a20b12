/*
 * Shows one city-war log row: the formatted record time and the log text. After the text is set,
 * the row's box collider is resized so its height matches the content label.
 */
using UnityEngine;
/// <summary>
/// 日志
/// </summary>
public class CityWarLogItem : WindowControl
{
    private UILabel lblTime;
    private UILabel lblContent;

    private BoxCollider boxCollider;
    //日志高度

    public int height
    {
        get
        {
            // The row height is the content label's height, so it reflects the text as laid out by
            // the latest SetLogData call.
            return lblContent.height;
        }
    }
    public override void Initialize()
    {
        lblTime = transform.Find("lblTime").GetComponent<UILabel>();
        lblContent = transform.Find("lblContent").GetComponent<UILabel>();

        boxCollider = gameObject.GetComponent<BoxCollider>();
    }

    public void SetLogData(CityWarLogVo data)
    {
        if (data == null) return;
        lblTime.text = TimeUtility.FormatDate(data.recordTime);
        lblContent.text = data.logContent;
        lblContent.MakePixelPerfect();
        // The collider's height is taken from the label after MakePixelPerfect, while its width is
        // kept unchanged.
        boxCollider.size = new Vector3(boxCollider.size.x, lblContent.height);
    }
}
