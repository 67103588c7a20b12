/*
 * Shows one row of the mail list. Initialize caches the child widgets once, guarded by awaked, and
 * sets the sender caption. UpdateUI calls Initialize on demand, then shows the bag or envelope
 * icon depending on whether the mail carries goods, writes the texts and toggles the new-mail
 * marker. CheckDate turns the date red when few days remain.
 */
using Civil.Data.Email;
using LitJson;
using UnityEngine;
using Civil;

/*
 * 类名：EmailItem
 * 功能描述：单个邮件对象
 * */
public class EmailItem : WindowControl
{
    /// <summary>
    /// Set once the child widgets are cached, so repeated Initialize calls return immediately.
    /// </summary>
    bool awaked = false;
    UISprite spriteTip;                     //新邮件提示
    UISprite spriteIconBag;                 //邮件图标(有物品)
    UISprite spriteIconEmail;               //邮件图标(无物品)
    UILabel labelTitle;                     //标题
    UILabel labelDate;                      //发件日期
    UILabel labelAddresser;                 //发件人

    public EmailData Properties;                       //邮件数据

    public override void Initialize()
    {
        if (awaked) return;

        base.Initialize();

        spriteIconEmail = this.transform.Find("SpriteIconBG/SpriteIconEmail").GetComponent<UISprite>();
        spriteIconBag = this.transform.Find("SpriteIconBG/SpriteIconBag").GetComponent<UISprite>();
        spriteTip = this.transform.Find("SpriteTip").GetComponent<UISprite>();
        labelTitle = this.transform.Find("LabelTitle").GetComponent<UILabel>();
        labelDate = this.transform.Find("LabelDate").GetComponent<UILabel>();
        labelAddresser = this.transform.Find("LabelAddresserValue").GetComponent<UILabel>();

        UILabel labelAddresserTitle = this.transform.FindChild("LabelAddresserTitle").GetComponent<UILabel>();
        labelAddresserTitle.text = LS.Str("email_sender");

        awaked = true;
    }

    public void UpdateUI()
    {
        // Lets callers set Properties and call UpdateUI without initializing first.
        if (!awaked) Initialize();

        // The icons are switched with alpha, not activation. For example, 3 goods gives the
        // envelope alpha 0 and the bag alpha 1, while 0 goods gives the reverse.
        spriteIconEmail.alpha = Properties.Goods.Count > 0 ? 0 : 1;
        spriteIconBag.alpha = Properties.Goods.Count > 0 ? 1 : 0;
        labelTitle.text = Properties.Title;
        labelDate.text = Properties.SendDate;
        labelAddresser.text = Properties.Addresser;
        spriteTip.gameObject.SetActive(Properties.State == EmailState.NEW);
    }

    /// <summary>
    /// 日期小于2天的显示红色
    /// </summary>
    public void CheckDate()
    {
        // For example, RemainDay 1 turns the date red, and RemainDay 2 leaves its colour
        // unchanged.
        if (Properties.RemainDay < 2)
        {
            labelDate.color = UnityEngine.Color.red;
        }
    }
}
