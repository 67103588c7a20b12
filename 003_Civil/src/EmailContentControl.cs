/*
 * Runs the detail pane of the mailbox. The owning EmailPanel must assign panel before calling
 * Initialize, because every widget is looked up through panel.Find. Show picks the layout for mail
 * with or without goods and fills in the title and text. It also clones the reward template into
 * the grid once per goods entry and remembers the mail's Guid in curId. The read button sends that
 * id to EmailController with 2, and the close click hides the pane and destroys the cloned goods.
 */
using Config;
using Civil.Data.Email;
using Civil;
using Civil.CommonItem;
using UnityEngine;

/*
 * 类名：EmailContentControl
 * 功能描述：邮件界面右侧
 * */
public class EmailContentControl : WindowControl
{
    UILabel labelTitle;                     // 标题
    UILabel labelContent1;                  // 邮件内容(有物品)
    UILabel labelContent2;                  // 邮件内容(无物品)
    UILabel labelRead;                      // 阅读按钮的label

    UIGrid gridGoods;                       // 物品
    GameObject goContainerGoods;            // 有物品的情况
    GameObject goContainerNoGoods;          // 无物品的情况

    GameObject goClickClose;                // 关闭
    GameObject goGoods;                     // 物品
    public EmailPanel panel;

    /// <summary>
    /// -1 means no mail has been shown yet. Show overwrites it with the displayed mail's Guid.
    /// </summary>
    long curId = -1;

    public override void Initialize()
    {
        base.Initialize();

		labelTitle = panel.Find("LabelTitle") as UILabel;
		labelContent1 = panel.Find("LabelContent_Goods") as UILabel;
		labelContent2 = panel.Find("LabelContent_NoGoods") as UILabel;
		labelRead = panel.Find("LabelRead") as UILabel;
		
        gridGoods = panel.Find("Grid_Goods") as UIGrid;
		goContainerGoods = panel.Find("Container_Goods") as GameObject;
		goContainerNoGoods = panel.Find("Container_NoGoods") as GameObject;
		goClickClose = panel.Find("ClickClose") as GameObject;
		goGoods = panel.Find("Reward") as GameObject;

        // Clears any cloned goods already under the grid, so the pane starts empty.
        DeleteGoods();
        UIEventListener.Get(goClickClose).onClick = OnClickClose;
        // The click is bound to the label's parent, the button object, so taps anywhere on the
        // button count, not only on the text.
        Transform parent = labelRead.transform.parent;
        UIEventListener.Get(parent.gameObject).onClick = OnReadEmail;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void OnClickClose(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        this.DeleteGoods();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 删除控件
    /// </summary>
    public void DeleteGoods()
    {
        Transform mytransform = this.gridGoods.transform;
        //删除物品
        for (int i = 0; i < mytransform.childCount; i++)
        {
            GameObject goods = mytransform.GetChild(i).gameObject;
            // Only instantiated copies are removed, and children without "Clone" in their name
            // stay. Destroy is deferred to the end of the frame, so childCount does not shrink
            // while this loop runs.
            if (goods.name.Contains("Clone"))
            {
                Destroy(goods);
            }
        }
    }

    /// <summary>
    /// 阅读按钮
    /// </summary>
    void OnReadEmail(GameObject go)
    {
        if (curId == -1)
        {
            UnityEngine.Debug.LogError("错误：未选择邮件");
        }
        // The same request is sent with 1 by EmailPanel.ReadEmail when a new mail is opened. Here
        // the value 2 is sent for the button press.
        EmailController.Instance.CG_EMAIL_DELETE(curId, 2);
    }

    public void Show(EmailData vo)
    {
        this.gameObject.SetActive(true);
        // Mail with at least one goods entry uses the goods container, content label 1 and the
        // first button caption. Mail with zero goods uses the other container, label and caption.
        if (vo.Goods.Count > 0)
        {
            goContainerGoods.SetActive(true);
            goContainerNoGoods.SetActive(false);
            labelContent1.text = vo.Content;
            labelRead.text = LS.Str("file_cs_EmailContentController_0");
        }
        else
        {
            goContainerGoods.SetActive(false);
            goContainerNoGoods.SetActive(true);
            labelContent2.text = vo.Content;
            labelRead.text = LS.Str("file_cs_EmailContentController_1");
        }

        labelTitle.text = vo.Title;

        //发放物品
        for (int i = 0; i < vo.Goods.Count; i++)
        {
            // Each clone of the "Reward" template gets its EmailGoodsEntity data before UpdateUI
            // builds the icon. For example, three goods entries produce three clones.
            GameObject obj = NGUITools.AddChild(gridGoods.gameObject, goGoods);
            obj.SetActive(true);
            EmailGoodsEntity entity = obj.GetComponent<EmailGoodsEntity>();
            entity.Properties = vo.Goods[i];
            entity.UpdateUI();
        }
        // Tells UIGrid to lay out the new children on its next update.
        gridGoods.repositionNow = true;

        curId = vo.Guid;
    }
}
