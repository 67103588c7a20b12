/*
 * One card in the gang boss list: it shows the boss image and name, the kill time, the reward
 * items and the reward box state, and lets the player claim the reward. Initialize is reached from
 * Awake and again from GangBossPanel.CreateGangBossItem. SetData is then called on every refresh
 * and rebuilds the reward items. Clicking the box sends the claim request for BossId; the card
 * changes only when SetData runs again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Config;
using System.Collections;
using Civil.Data.Scene;

public class GangBossItem : ScriptBehaviour
{
    /// <summary>
    /// Set only by SetData; the panel reads it to mark the selection, and the claim request sends
    /// it.
    /// </summary>
    public int BossId
    {
        get;
        private set;
    }

    private UITexture textureBossImage;
    private UILabel labelBossName;
    private UILabel labelKillState;
    private UILabel labelKillTime;
    private UILabel labelBossReward;

    private GameObject selectEffect;
    private GameObject killLayer;
    private GameObject rewardLayer;
    private GameObject receivedRewardEffect;
    private GameObject rewardBox;

    /// <summary>
    /// Box effect instance, created once by LoadBoxEffect and parented under rewardBox, so it hides
    /// whenever the box is deactivated.
    /// </summary>
    private GameObject rewardBosEffect;

    private List<GameObject> rewardObjList = new List<GameObject>();

    protected override void Awake()
    {
        base.Awake();
        this.Initialize();
    }

    public void Initialize()
    {
        this.textureBossImage = this.Find("TextureBossImage") as UITexture;
        this.labelBossName = this.Find("LabelBossName") as UILabel;
        this.labelKillState = this.Find("LabelKillState") as UILabel;
        this.labelKillTime = this.Find("LabelKillTime") as UILabel;
        this.labelBossReward = this.Find("LabelBossReward") as UILabel;
        this.selectEffect = this.Find("SelectEffect") as GameObject;
        this.killLayer = this.Find("KillLayer") as GameObject;
        this.rewardLayer = this.Find("RewardLayer") as GameObject;
        this.receivedRewardEffect = this.Find("ReceivedRewardEffect") as GameObject;
        this.rewardBox = this.Find("RewardBox") as GameObject;

        this.labelKillState.text = LS.Str("gang_boss_main_text_3");
        this.labelBossReward.text = LS.Str("gang_boss_main_text_4");

        UIEventListener.Get(this.rewardBox).onClick = OnRewardBoxClick;
    }

    public void SetData(listGangBoss data)
    {
        if (data == null)
        {
            return;
        }
        this.BossId = data.bossId;

        // Three states follow: alive shows no box and normal colors, dead with the reward
        // unclaimed shows the box, and dead and claimed shows the kill layer, the received effect
        // and grayed rewards.
        bool bossIsDie = data.state == (short)Gang_bossData.BossState.Die;
        bool isReceiveReward = data.isReceive == 1;

        // killTime is milliseconds since the Unix epoch; it is added onto the UTC epoch and then
        // converted so the label shows the player's local clock.
        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The kill time is formatted as month/day and hour:minute.
        this.labelKillTime.text = dt.AddMilliseconds(data.killTime).ToLocalTime().ToString("MM/dd HH:mm");

        this.killLayer.SetActive(bossIsDie && isReceiveReward);
        this.rewardBox.SetActive(bossIsDie && !isReceiveReward);

        this.receivedRewardEffect.SetActive(bossIsDie && isReceiveReward);
        this.ShowReward(data.rewardList);
        this.SetGray(bossIsDie && isReceiveReward);

        //置灰boss图片
        this.textureBossImage.color = data.state == 1 ? Color.white : Color.gray;

        Gang_bossData bossConfigInfo = DATA.GetItemInFileById("gang_boss", BossId) as Gang_bossData;
        TextureProxy.SetProxyTexture(this.textureBossImage, "Texture/Boss/" + bossConfigInfo.image);
        this.labelBossName.text = bossConfigInfo.name;

        // The box effect is loaded only while a claim is pending and only if none exists yet.
        if(bossIsDie && !isReceiveReward && this.rewardBosEffect == null)
        {
            this.StartCoroutine(LoadBoxEffect());
        }
    }

    IEnumerator LoadBoxEffect()
    {
        // Loading waits one frame, and the null check is repeated because a second SetData in the
        // same frame can start another coroutine before the first one creates the effect.
        yield return null;
        if (this.rewardBosEffect == null)
        {
            this.rewardBosEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_SJjingbox", this.rewardBox);
            this.rewardBosEffect.SetActive(true);
        }
    }
    
    private void SetGray(bool isGary)
    {
        UISprite[] spriteArray = this.rewardLayer.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < spriteArray.Length; i++)
        {
            // Grayed rewards are tinted black and normal ones white; inactive children are
            // included.
            spriteArray[i].color = isGary ? Color.black : Color.white;
        }
    }


    private void ShowReward(RewardList[] rewardList)
    {
        for (int i = 0; i < rewardObjList.Count; i++)
        {
            GameObject.DestroyObject(rewardObjList[i], 0.05f);
        }
        rewardObjList.Clear();

        float diffVal = 120;

        // Rewards are centred around x = 0 at 120 units apart; e.g. three rewards sit at -120, 0
        // and 120, and a single reward sits at 0.
        float offX = (rewardList.Length - 1) * -0.5f * diffVal;
        for (int i = 0; i < rewardList.Length; i++)
        {
            RewardList reward = rewardList[i];
            GameObject rewardObj = Civil.CommonItem.CivilCommonItem.CreateCommonItem(reward.id, reward.count,reward.type);
            rewardObj.transform.parent = this.rewardLayer.transform;
            rewardObj.transform.localScale = Vector3.one;
            rewardObj.transform.localPosition = new Vector3(offX + i * diffVal, 0, 0);
            rewardObjList.Add(rewardObj);
        }
    }

    public void ShowSelect()
    {
        this.ShowSelectEffect(true);
    }

    public void HideSelect()
    {
        this.ShowSelectEffect(false);
    }

    private void OnRewardBoxClick(GameObject go)
    {
        C2078_CG_GET_GANG_BOSS_REWARD_1005 proto = new C2078_CG_GET_GANG_BOSS_REWARD_1005()
        {
            bossId = this.BossId
        };
        // The request carries only BossId; the panel's listener for the reward reply calls
        // UpdateData, which calls SetData on this card again.
        NetClient.SendData(proto);
    }

    private void ShowSelectEffect(bool isActive)
    {
        // selectEffect is null-checked, so ShowSelect and HideSelect do nothing on a card that
        // lacks that child.
        if (this.selectEffect != null)
        {
            this.selectEffect.SetActive(isActive);
        }
    }
}
