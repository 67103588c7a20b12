/*
 * Shows one fair-play room entry. FairPlayingPanel clones one per room and calls
 * SetFairPlayingData, which stores the room and refreshes the name, opening-time text, background
 * and open or locked state. The room type indexes two-entry key arrays, so it must be 0 or 1. The
 * open state comes from the room's schedule: an open room shows the player count and an effect
 * loaded one frame later and then reused, while a closed room is greyed, locked and has its effect
 * destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FairPlayingItem : MonoBehaviour
{
    private UILabel labelName;
    private UILabel labelCurNum;
    private UILabel labelOpenTime;
    private UITexture textureBG;
    private UISprite spriteLock;

    private GameObject effectObj;

    private int type;
    
    listFairPlayRoom listFairPlayRoom;
    #region unity messages
    private void Awake()
    {
        textureBG = transform.FindChild("Texture").GetComponent<UITexture>();
        labelName = transform.FindChild("LabelName").GetComponent<UILabel>();
        labelCurNum = transform.FindChild("LabelCurNum").GetComponent<UILabel>();
        labelOpenTime = transform.FindChild("LabelOpenTime").GetComponent<UILabel>();
        spriteLock = transform.FindChild("SpriteLock").GetComponent<UISprite>();

        type = 0;

        // A blank room object keeps CheckOpenInfo from reading a null field before any data
        // arrives.
        listFairPlayRoom = new listFairPlayRoom();
    }  
    #endregion

    public void SetFairPlayingData(listFairPlayRoom data)
    {
        // type and the stored room are set before the setters run, because SetName, SetTime and
        // SetTextureBG read type and SetOpenInfo reads the room.
        type = data.type;
        listFairPlayRoom = data;
        SetName();
        SetTime();
        SetTextureBG();
        SetOpenInfo();
        
        SetJoinPlayerCount(data.joinPlayerCount);
    }
  
    public void SetJoinPlayerCount(int count)
    {
        // The count fills the first placeholder of the localized fairplay_2 format.
        // FairPlayingPanel also calls this during its periodic player-count refresh.
        labelCurNum.text = string.Format(LS.Str("fairplay_2"), count);
    }

    public void SetName()
    {
        string[] typeArray = new string[]{"fairplay_0","fairplay_1"};
        labelName.text = LS.Str(typeArray[type]);
    }

    public void SetTime()
    {
        string[] typeArray = new string[]{"fairplay_3","fairplay_4"};
        labelOpenTime.text = LS.Str(typeArray[type]);
    }
   
    public void SetTextureBG()
    {
        string[] typeArray = new string[]{"BG-duizhan-chuji","BG-duizhan-gaoji"};
        TextureProxy.SetProxyTexture(textureBG, ResPath.SmallTexturePath + typeArray[type]);
    }
    
    public bool CheckOpenInfo()
    {
        return TimeUtility.IsScheduledTime(listFairPlayRoom.startTime, listFairPlayRoom.endTime, listFairPlayRoom.fairPlayWeekList);
    }

    public void SetOpenInfo()
    {
        if (CheckOpenInfo())
        {
            labelCurNum.gameObject.SetActive(true);
            spriteLock.gameObject.SetActive(false);
            textureBG.color = Color.white;
            // The effect is started as a coroutine, so it appears only after LoadOpenEffect's
            // one-frame wait.
            StartCoroutine(LoadOpenEffect());
        }
        else
        {
            labelCurNum.gameObject.SetActive(false);
            spriteLock.gameObject.SetActive(true);
            textureBG.color = Color.gray;
            if(effectObj != null){
                GameObject.DestroyObject (effectObj);
            }
        }
    }

    IEnumerator LoadOpenEffect()
    {
        yield return null;
        
        string strPath = string.Empty;
        // Types other than 0 and 1 leave strPath empty.
        switch (listFairPlayRoom.type)
        {
            case 0: //初级
                strPath = "Effects/YT_pre/ui_duizhan_gpjz_cj";
                break;
            case 1: //高级
                strPath = "Effects/YT_pre/ui_duizhan_gpjz_gj";
                break;
        }

        // In Unity a destroyed effect compares equal to null, so reopening after a closed state
        // loads a new one.
        if (effectObj == null)
        {
            effectObj = ResourceLoader.Instantiate(strPath,gameObject);
            effectObj.gameObject.SetActive(false);
        }
        effectObj.gameObject.SetActive(true);
    }
}
