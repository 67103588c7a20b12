/*
 * Shows a mission dialogue with a speaker portrait in one of two modes. ShowInputName adds a name
 * field filled with a random name, and ShowAwards adds a row of reward items. The confirm button
 * checks which mode is visible. In name mode it validates the name and sends a player-name
 * request; in award mode it sends a mission talk request. A name reply with status 0 closes the
 * panel. A talk reply with status 0 flies the rewards out and closes when the last one finishes;
 * both closing paths clear UIPriorityManager.busy. NewDialogAwardItem wraps one reward slot, and
 * the panel pools these in listAward, resizing the pool to each reward list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class NameDialogurePanel : JallavanDialogBase
{
    private List<NewDialogAwardItem> listAward = new List<NewDialogAwardItem>();

    /// <summary>
    /// Local position that every reward item moves toward during the fly-out animation.
    /// </summary>
    private Vector3 vec3TweenTarget = new Vector3(615f, -185f, 0f);

    private GameObject strategosNameParent;
    private GameObject transAwardParent;
    private GameObject transName;
    /// <summary>
    /// Template object that UpdateAward clones for each new reward slot.
    /// </summary>
    private GameObject awardObj;

    //控件
    private UIButton btnCertain;
    private UIButton btnRandomname;
    private UISprite spriteIcon;
    private UITexture textureStrategos;

    //UI
    private UIGrid gridAwardParent;
    private UIInput inputName;
    private UILabel lblStrategosName;
    private UILabel lblDialogue;
    /// <summary>
    /// Set by ShowInputName or ShowAwards; the confirm handler reads its id and talkId, so one of
    /// them must run before the button is used.
    /// </summary>
    private TaskData currentMission;
    protected override void Initialize()
    {
        base.Initialize();

        textureStrategos = Find("trans_strategos") as UITexture;
        spriteIcon = Find("sprite_icon") as UISprite;
        lblDialogue = Find("label_dialogue") as UILabel;
        btnCertain = Find("button_certain") as UIButton;
        (Find("label_sure") as UILabel).text = LS.Str("gang_certain");

        transAwardParent = Find("trans_awardParent") as GameObject;
        gridAwardParent = Find("grid_awardParent") as UIGrid;
        transName = Find("trans_name") as GameObject;
        btnRandomname = Find("button_randomname") as UIButton;
        inputName = Find("input_name") as UIInput;

        inputName.defaultText = LS.StrWithCharp("player_quming");
        strategosNameParent = Find("trans_strategosNameParent") as GameObject;

        lblStrategosName = Find("label_strategosName") as UILabel;

        UIEventListener.Get(btnCertain.gameObject).onClick = OnCertainHandler;
        EventDelegate.Add(btnRandomname.onClick, OnRandomHandler);

        awardObj = Find("AwardItem") as GameObject;

        Messenger.AddListenerProtocol(20131012.ToString(), GC_MISSION_PLAYER_NAME);
        Messenger.AddListenerProtocol(20131010.ToString(), GC_MISSION_TALK);
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(20131012.ToString(), GC_MISSION_PLAYER_NAME);
        Messenger.RemoveListenerProtocol(20131010.ToString(), GC_MISSION_TALK);
    }

    /// <summary>
    /// Builds a name from a random family name plus a random given name. The int form of
    /// Random.Range excludes its upper bound, so indexes stay within 0 to Length - 1.
    /// </summary>
    private void OnRandomHandler()
    {
        string name = string.Empty;
        int nameLen = LoginNameConstant.FamilyNames.Length;
        name = LoginNameConstant.FamilyNames[UnityEngine.Random.Range(0, nameLen)];
        nameLen = LoginNameConstant.NameStrings.Length;
        name += LoginNameConstant.NameStrings[UnityEngine.Random.Range(0, nameLen)];

        inputName.value = name;
    }

    private void OnCertainHandler(GameObject go)
    {
        // The name field is visible only after ShowInputName, so its state tells the two modes
        // apart.
        if (transName.activeInHierarchy)
        {
            var name = inputName.value;
            int len = name.Length;

            UnityEngine.Debug.Log(("[" + name + "]      [" + inputName.value + "]"));

            UnityEngine.Debug.Log((" name length is " + len));

            // The limit is checked against string.Length, which counts UTF-16 chars. Too long a
            // name, or one with a sensitive word, plays a tip sound, shows an error tooltip and
            // sends nothing.
            if (len > GameCommonValue.NameCharMaxNum)
            {
                AudioManager.Play(AudioEnum.Audio_Tips_Window);
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewDialogAwardControl_0"));
                return;
            }

            if (ChatFiltler.HasSensitiveWord(name))
            {
                AudioManager.Play(AudioEnum.Audio_Tips_Window);

                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewDialogAwardControl_1"));
                return;
            }

            MissionModel.Instance.CG_MISSION_PLAYER_NAME(currentMission.id, inputName.value);
        }
        else
        {
            // In award mode the rewards do not move until the server answers this talk request
            // with status 0 (see GC_MISSION_TALK).
            MissionModel.Instance.CG_MISSION_TALK(currentMission.talkId, currentMission.id);
        }
    }

    /// <summary>
    /// Counts each char once and adds one more for each char whose UTF-8 form is 3 bytes. For
    /// example, "ab中" gives 3 + 1 = 4.
    /// </summary>
    int StringLength(string str)
    {
        int length = str.Length;
        char[] chs = str.ToCharArray();
        foreach (var ch in chs)
        {
            int byteLen = System.Text.Encoding.UTF8.GetByteCount(ch.ToString());
            if (byteLen == 3)
            {
                length += 1;
            }
        }
        return length;
    }

    private void AwardAnimation()
    {
        // The portrait, button and name parts are hidden so that only the reward items stay
        // visible while they fly out.
        NGUITools.SetActive(textureStrategos.gameObject, false);
        NGUITools.SetActive(btnCertain.gameObject, false);
        NGUITools.SetActive(strategosNameParent, false);
        NGUITools.SetActive(transName, false);

        // Item i starts after i * 0.2 s; only the last item carries the finish callback, so
        // closing waits for the last animation. With no items the panel is closed at once.
        for (int i = 0, listCount = listAward.Count; i < listCount; i++)
        {
            if (i == listCount - 1)
            {
                // With 3 items, the start delays are 0, 0.2 and 0.4 s, and the 0.3 s tweens end by
                // 0.7 s, when the last item's callback closes the panel.
                listAward[i].PlayAnimation(vec3TweenTarget, 0.3f, i * 0.2f,
                    delegate() { AwardAnimationFinish();});
            }
            else
            {
                listAward[i].PlayAnimation(vec3TweenTarget, 0.3f, i * 0.2f);
            }
        }
        if (listAward.Count == 0)
        {
            AwardAnimationFinish();
        }
    }

    /// <summary>
    /// Name-entry mode. It hides the reward area and shows the name field, then fills the field
    /// with a random name at the end.
    /// </summary>
    public void ShowInputName(TaskData missionVo)
    {
        currentMission = missionVo;
        var contentStr = missionVo.info;

        // "####" in the mission text is replaced with the player's green-coloured name.
        if (contentStr.Contains("####"))
        {
            contentStr = contentStr.Replace("####", Util.Instance.GetStringColor(GlobalData.PlayerVo.playerName, ColorType.Green));
        }

        NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(textureStrategos.gameObject, true);
        NGUITools.SetActive(btnCertain.gameObject, true);
        NGUITools.SetActive(transAwardParent, false);
        NGUITools.SetActive(strategosNameParent, true);
        NGUITools.SetActive(transName, true);

        lblDialogue.text = contentStr;

        int strategosId = 0;
        string strategosName = string.Empty;
        // Missions with ids below 110010 show the player's main strategos portrait and name.
        // Higher ids use the mission's role_id texture, or the sprite icon when role_id is 0, plus
        // role_name.
        if (currentMission.id < 110010)
        {
            NGUITools.SetActive(spriteIcon.gameObject, false);
            NGUITools.SetActive(textureStrategos.gameObject, true);
            // 主将头像
            strategosId = GlobalData.Strategosvo.MainStrategos;

            var itemVO = GlobalData.Strategosvo.GetStrategosById(strategosId);
            TextureProxy.SetProxyTexture(textureStrategos, ResPath.GeneralTexturePath + itemVO.BaseData.Model);
            strategosName = itemVO.BaseData.Name;
        }
        else
        {
            if (currentMission.role_id.Equals(0))
            {
                NGUITools.SetActive(spriteIcon.gameObject, true);
                NGUITools.SetActive(textureStrategos.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(spriteIcon.gameObject, false);
                NGUITools.SetActive(textureStrategos.gameObject, true);

                TextureProxy.SetProxyTexture(textureStrategos, ResPath.GeneralTexturePath + currentMission.role_id);
            }
            strategosName = currentMission.role_name;
        }
      
        lblStrategosName.text = strategosName;
        OnRandomHandler();
    }

    /// <summary>
    /// Reward mode. It sets the same portrait and text as ShowInputName, but shows the reward area,
    /// hides the name field and rebuilds the reward items from rewardOutPutId.
    /// </summary>
    public void ShowAwards(TaskData missionVo)
    {
        currentMission = missionVo;
        var contentStr = missionVo.info;
        if (contentStr.Contains("####"))
        {
            contentStr = contentStr.Replace("####", Util.Instance.GetStringColor(GlobalData.PlayerVo.playerName, ColorType.Green));
        }

        lblDialogue.text = contentStr;
        NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(textureStrategos.gameObject, true);
        NGUITools.SetActive(btnCertain.gameObject, true);
        NGUITools.SetActive(transAwardParent, true);
        NGUITools.SetActive(strategosNameParent, true);
        NGUITools.SetActive(transName, false);

        int strategosId = 0;
        string strategosName = string.Empty;
        if (currentMission.id < 110010)
        {
            NGUITools.SetActive(spriteIcon.gameObject, false);
            NGUITools.SetActive(textureStrategos.gameObject, true);
            // 主将头像
            strategosId = GlobalData.Strategosvo.MainStrategos;

            var itemVO = GlobalData.Strategosvo.GetStrategosById(strategosId);
            TextureProxy.SetProxyTexture(textureStrategos, ResPath.GeneralTexturePath + itemVO.BaseData.Model);
            strategosName = itemVO.BaseData.Name;
        }
        else
        {
            if (currentMission.role_id.Equals(0))
            {
                NGUITools.SetActive(spriteIcon.gameObject, true);
                NGUITools.SetActive(textureStrategos.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(spriteIcon.gameObject, false);
                NGUITools.SetActive(textureStrategos.gameObject, true);

                TextureProxy.SetProxyTexture(textureStrategos, ResPath.GeneralTexturePath + currentMission.role_id);
            }
            strategosName = currentMission.role_name;
        }
        lblStrategosName.text = strategosName;

        UpdateAward(missionVo.rewardOutPutId);
    }

    /// <summary>
    /// Resizes the pooled items to the output list, refills each with its entry and repositions the
    /// grid. With 2 held and 5 needed, 3 clones are added; with 4 held and 1 needed, entries 1 to 3
    /// are destroyed and removed.
    /// </summary>
    private void UpdateAward(int outputId)
    {
        OutputDataVO vo = GlobalData.OutputDataMng.GetNewOutPut(outputId.ToString());

        int newCount = vo.NewOwnLists.Count;
        int count = listAward.Count;

        if (count < newCount)
        {
            for (int i = count; i < newCount; i++)
            {
                // Each clone is parented under transAwardParent and activated before it is
                // wrapped.
                var newObj = NGUITools.AddChild(this.transAwardParent, awardObj);
                NGUITools.SetActive(newObj, true);

                listAward.Add(new NewDialogAwardItem(newObj.transform));
            }
        }
        else
        {
            for (int i = newCount; i < count; i++)
            {
                // Extra objects are destroyed and their entries are removed from listAward.
                NGUITools.Destroy(listAward[i].transform.gameObject);
            }
            listAward.RemoveRange(newCount, count - newCount);
        }

        for (int i = 0; i < newCount; i++)
        {
            listAward[i].UpdateInfo(vo.NewOwnLists[i]);
        }

        gridAwardParent.Reposition();
    }

    /// <summary>
    /// Status 0 closes the panel and frees UIPriorityManager for other UI.
    /// </summary>
    private void GC_MISSION_PLAYER_NAME(object val)
    {
        var vo = val as C2013_GC_MISSION_PLAYER_NAME;
        if (vo.status == 0)
        {
            Close(); SingletonMono<UIPriorityManager>.Instance.busy = false;
        }
    }

    private void GC_MISSION_TALK(object val)
    {
        var vo = val as C2013_GC_MISSION_TALK;
        if (vo != null)
        {
            // Status 0 starts the fly-out; closing happens later in AwardAnimationFinish.
            if (vo.status == 0)
            {
                AwardAnimation();
            }
        }
    }

    /// <summary>
    /// Reached from the last item's finish callback, or straight from AwardAnimation when there are
    /// no items.
    /// </summary>
    private void AwardAnimationFinish()
    {
        Close();
        SingletonMono<UIPriorityManager>.Instance.busy = false;
    }
}

/// <summary> 单个任务指引物品板块
/// </summary>
public class NewDialogAwardItem
{
    private UISprite spriteIcon;
    private UISprite spriteFuwen;
    private UILabel lblCount;
    private UISprite spriteQuality;

    // 动画
    private TweenPosition tpItem;
    private TweenAlpha taItem;
    private TweenScale tsItem;

    public Transform transform;

    private Action action;
    private UISprite Background; //1024增加的新皮肤
    private GameObject CommonItem; 
    /// <summary>
    /// Adds a common item under the given transform and looks up its icon, rune icon, count,
    /// quality frame and background by child path. Tweens already on the transform are reused,
    /// otherwise added, and they are disabled so they wait for PlayAnimation.
    /// </summary>
    public NewDialogAwardItem(Transform trans)
    {
        transform = trans;
        CommonItem = Civil.CommonItem.CivilCommonItem.AddCommonItem(transform.gameObject,new Vector2(0,0));
        spriteIcon   = CommonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        spriteFuwen  = CommonItem.transform.Find("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
        lblCount     = CommonItem.transform.Find("Label_Num").GetComponent<UILabel>();
        spriteQuality= CommonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        Background = CommonItem.transform.Find("Sprite_IconBg").GetComponent<UISprite>();
        
        lblCount.gameObject.SetActive(true);
        tpItem = transform.GetComponent<TweenPosition>() ?? transform.gameObject.AddComponent<TweenPosition>();
        tpItem.enabled = false;

        taItem = transform.GetComponent<TweenAlpha>() ?? transform.gameObject.AddComponent<TweenAlpha>();
        taItem.enabled = false;

        tsItem = transform.GetComponent<TweenScale>() ?? transform.gameObject.AddComponent<TweenScale>();
        tsItem.enabled = false;
        Background.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the icon name from the module id, the count text and the quality frame. The background
    /// shows when the frame check for the type is true, or for type 13, which also swaps in the
    /// matrix stone icon and shows the rune overlay.
    /// </summary>
    public void UpdateInfo(int itemModuleId, string count, int quality,int qualityType)
    {
        spriteIcon.spriteName = itemModuleId.ToString();
        lblCount.text = count;
        spriteQuality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)quality,qualityType);

        if (Util.Instance.IsArmFrameLackByType(qualityType))
        {
            Background.gameObject.SetActive(true);
        }
        else if (qualityType == 13)
        {
            var itemData = (( ItemData )DATA.GetItemInFileById("item", itemModuleId));
            var prefabName = string.Empty;
            var spriteName = string.Empty;
            StoneMatrixBagItem.GetMatrixStoneSprite(itemModuleId, out prefabName, out spriteName);

            SpriteProxy.SetSpriteProxy(spriteIcon, itemData.altasType);
            spriteIcon.spriteName = spriteName;

            SpriteProxy.SetSpriteProxy(spriteIcon, itemData.altasType);
            spriteFuwen.spriteName = prefabName;
            spriteFuwen.gameObject.SetActive(true);
         
            Background.gameObject.SetActive(true);
        }
        else 
        {
            Background.gameObject.SetActive(false); //1024版本新增背景框框，隐藏之
        }

    }

    /// <summary>
    /// Chooses the icon atlas by output type: cards use the card's atlas, gold uses cardSprites,
    /// and items and other types use the item's atlas. The quality type passed on is the item type,
    /// or 0 for cards and gold, because itemVo stays null for them.
    /// </summary>
    public void UpdateInfo(OutputDataBaseVO data)
    {
        ItemVo itemVo=null;
        switch (data.ItemType)
        {

            case OutputType.CARD:
                var cardData = (( CardData )DATA.GetItemInFileById("card", data.outputid));
                SpriteProxy.SetCardSpriteProxy(spriteIcon, cardData.altasType);
                break;

            case OutputType.GOLD:
                SpriteProxy.SetSpriteProxy(spriteIcon, AtlasType.cardSprites);
                break;

            case OutputType.ITEM:
                itemVo = GlobalData.ItemDataMng.GetItemData(data.outputid);
                SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
                break;

            default:

                itemVo = GlobalData.ItemDataMng.GetItemData(data.outputid);
                SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
                break;
        }

        UpdateInfo(data.outputid, data.Number, data.Quality, (itemVo == null ? 0 : itemVo.type));
    }

    /// <summary>
    /// Moves the item from its current local position to the target while alpha goes from 1 to 0
    /// and scale from 1 to 0.1 on x and y, all with the same duration and delay. The callback is
    /// attached only to the position tween.
    /// </summary>
    public void PlayAnimation(Vector3 to, float dur, float delay,Action act=null)
    {
        tpItem.from = transform.localPosition;
        tpItem.to = to;
        tpItem.duration = dur;
        tpItem.delay = delay;
        tpItem.ResetToBeginning();
        tpItem.PlayForward();

        action = act;
        if (action != null)
        {
            tpItem.SetOnFinished(delegate()
            {
                action();
            });
        }


        taItem.from = 1;
        taItem.to = 0;
        taItem.duration = dur;
        taItem.delay = delay;
        taItem.ResetToBeginning();
        taItem.PlayForward();

        tsItem.from = Vector3.one;
        tsItem.to = new Vector3(0.1f, 0.1f, 1);
        tsItem.duration = dur;
        tsItem.delay = delay;
        tsItem.ResetToBeginning();
        tsItem.PlayForward();
    }
}
