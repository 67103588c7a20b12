/*
 * Runs the mailbox dialog. Initialize caches widgets, attaches an EmailContentControl to the
 * content pane and builds the list rows through OnInitEmail. Rows are keyed by mail Guid in
 * emailDic, which OnInitEmail, OnPushEmail and OnDeleteEmail keep matched to the grid's children.
 * Clicking a row shows the mail in the content pane and, for new mail, sends CG_EMAIL_DELETE with
 * 1. OnDeleteEmail then reads GlobalData.EmailMng: a mail no longer there has its row destroyed,
 * and one still there has its row refreshed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Civil.Data.Email;
using LitJson;
using UnityEngine;

/*
 * 类名：EmailPanel
 * 功能描述：邮箱模块
 * */
public class EmailPanel : JallavanDialogBase
{
    GameObject emailsContainer;                         //邮件列表容器
    GameObject transPanelEmailContent;                  //邮件内容
    UIButton transBtnClose;                             //关闭
    UILabel labelNullHint;                              //无邮件主提示
    UILabel labelTitle;                                 //标题
    GameObject panelEmailContent;

    //储存邮件列表id
    Dictionary<long, Transform> emailDic;

    protected override void Initialize()
    {
        base.Initialize();

        transPanelEmailContent = this.Find("PanelEmailContent") as GameObject;
        transBtnClose = this.Find("Button_Back") as UIButton;
        emailsContainer = this.Find("Grid") as GameObject;
        labelNullHint = this.Find("LabelNullHint") as UILabel;
        labelTitle = this.Find("Label_Title") as UILabel;

        labelNullHint.text = LS.Str("email_null_hint");
        labelTitle.text = LS.Str("email_title");

        panelEmailContent = this.Find("PanelEmailContent") as GameObject;
        EmailContentControl content = panelEmailContent.AddComponent<EmailContentControl>();
        // panel must be set before Initialize, because the control's Initialize looks up every
        // widget through panel.Find.
        content.panel = this;
        content.Initialize();

        transPanelEmailContent.SetActive(false);

        // 关闭
        UIEventListener.Get(transBtnClose.gameObject).onClick = OnCloseEmailModule;

        // Must exist before OnInitEmail runs below, since that method checks and fills it.
        emailDic = new Dictionary<long, Transform>();

        // 邮箱初始化
        this.OnInitEmail();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
    }

    /// <summary>
    /// 删除邮件
    /// </summary>
    public void OnDeleteEmail(long id)
    {
        EmailData vo = GlobalData.EmailMng.GetEmailById(id);
        // 删除这封邮件
        if (vo == null)
        {
            // The mail is gone from the manager, so the pane and its goods are cleared and the row
            // is removed from the grid and the dictionary. id must have a row here, because the
            // indexer throws KeyNotFoundException otherwise.
            transPanelEmailContent.SetActive(false);
            transPanelEmailContent.GetComponent<EmailContentControl>().DeleteGoods();

            Destroy(emailDic[id].gameObject);
            emailsContainer.GetComponent<UIGrid>().RemoveChild(emailDic[id]);
            emailDic.Remove(id);
            // The empty-list hint appears when the last row is removed.
            labelNullHint.gameObject.SetActive(emailDic.Count == 0);
        }
        // 这封邮件为已读
        else
        {
            // The mail still exists, for example after being marked read. Refreshing the row hides
            // its new-mail marker once its state is no longer NEW.
            emailDic[id].GetComponent<EmailItem>().UpdateUI();
        }
    }

    /// <summary>
    /// 关闭邮件界面
    /// </summary>
    void OnCloseEmailModule(GameObject go)
    {
		Close();
    }

    /// <summary>
    /// 推送邮件
    /// </summary>
    public void OnPushEmail(object id, object removedId)
    {
        // 添加邮件
        EmailData vo = GlobalData.EmailMng.GetEmailById((long)id);
        string filename = Path.GetFileNameWithoutExtension(ResPath.EmailItem);
        GameObject go = ResourceLoader.Instantiate(ResPath.EmailItem, this.emailsContainer);
        EmailItem control = go.AddComponent<EmailItem>();
        control.Properties = vo;
        control.UpdateUI();
        go.name = ((long)vo.Guid).ToString();
        UIEventListener.Get(go).onClick = ReadEmail;
        // Add throws ArgumentException if a row for this Guid already exists.
        emailDic.Add(vo.Guid, go.transform);

        // 删除邮件
        if (emailDic.ContainsKey((long)removedId))
        {
            Destroy(emailDic[(long)removedId].gameObject);
            emailsContainer.GetComponent<UIGrid>().RemoveChild(emailDic[(long)removedId]);
            emailDic.Remove((long)removedId);
        }
        this.emailsContainer.GetComponent<UIGrid>().repositionNow = true;
        labelNullHint.gameObject.SetActive(emailDic.Count == 0);
    }

    /// <summary>
    /// 邮箱初始化
    /// </summary>
    public void OnInitEmail()
    {
        List<EmailData> emailList = GlobalData.EmailMng.GetEmails();
        labelNullHint.gameObject.SetActive(emailList.Count == 0);

        // 按日期排序
        emailList.Sort((EmailData aEmailData, EmailData bEmailData) =>
        {
            // b is compared against a, so the order is descending and the newest mail comes first.
            // For example, dates 2000 and 1000 put the 2000 row on top.
            return bEmailData.MillisecondDate.CompareTo(aEmailData.MillisecondDate);
        });

        for (int i = 0; i < emailList.Count; i++)
        {
            EmailData vo = emailList[i];

            // Mail that already has a row is skipped, so calling this again only adds missing
            // rows.
            if (emailDic.ContainsKey((long)vo.Guid)) continue;

            string filename = Path.GetFileNameWithoutExtension(ResPath.EmailItem);

            GameObject go = ResourceLoader.Instantiate(ResPath.EmailItem, this.emailsContainer);
            EmailItem control = go.AddComponent<EmailItem>();
            control.Properties = vo;
            control.UpdateUI();
            control.CheckDate();
            go.name = ((long)vo.Guid).ToString();

            UIEventListener.Get(go).onClick += ReadEmail;
            emailDic.Add(vo.Guid, go.transform);
        }

        this.emailsContainer.GetComponent<UIGrid>().repositionNow = true;
        this.AfterComplete();
    }

    /// <summary>
    /// 查看邮件
    /// </summary>
    void ReadEmail(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        EmailData vo = go.GetComponent<EmailItem>().Properties;

        this.transPanelEmailContent.GetComponent<EmailContentControl>().Show(vo);

        // Only mail still marked NEW sends the request, with 1, when opened.
        if (vo.State == EmailState.NEW)
        {
            EmailController.Instance.CG_EMAIL_DELETE(vo.Guid, 1);
        }
    }

}
