/*
 * Shows one PVP mode entry. SetPVPEntranceItemData stores the mode and refreshes the name, time
 * text, background and open state. pvpType indexes three-entry key arrays, so it must be 0, 1 or
 * 2. A mode counts as open only if its function is unlocked and the current time is within its
 * schedule. Open entries drop the lock and, once the mode has started, get an effect created once
 * after a frame; closed entries are greyed, locked and have their effect destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PVPEntranceItem : MonoBehaviour
{
    private UILabel labelName;
    private UILabel labelOpenTime;
    private UITexture textureBG;
    private UISprite spriteLock;
    
    private GameObject effectObj;
    
    private int type;

    private bool isOpen;
    
    listPvp listPvp;

    #region unity messages
    private void Awake()
    {
        labelName = transform.FindChild("LabelName").GetComponent<UILabel>();
        labelOpenTime = transform.FindChild("LabelOpenTime").GetComponent<UILabel>();
        textureBG = transform.FindChild("Texture").GetComponent<UITexture>();
        spriteLock = transform.FindChild("SpriteLock").GetComponent<UISprite>();

        type = 0;
        isOpen = false;
        listPvp = new listPvp();
    }
    #endregion

    public void SetPVPEntranceItemData(listPvp data)
    {
        type = data.pvpType;
        listPvp = data;
        // SetOpenInfo runs after SetTime because CheckOpenInfo replaces the time text with the
        // not-open tip when the function is locked.
        SetName();
        SetTime();
        SetTextureBG();
        SetOpenInfo();
    }

    public void SetName()
    {
        string[] typeArray = new string[]{"PVP_Name_0","PVP_Name_2","PVP_Name_1"};
        labelName.text = LS.Str(typeArray[type]);
    }

    public void SetTime()
    {
        string[] typeArray = new string[]{"PVP_Time_0","PVP_Time_2","PVP_Time_1"};
        labelOpenTime.text = LS.Str(typeArray[type]);
    }
   
    public void SetTextureBG()
    {
        string[] typeArray = new string[]{"BG-duizhan-paiweisai","BG-duizhan-biwudahui","BG-duizhan-gongpingjingji"};
        TextureProxy.SetProxyTexture(textureBG, ResPath.SmallTexturePath + typeArray[type]);
    }
    
    public bool CheckOpenInfo()
    {
        // Types outside 0 to 2 keep EFUN_NULL, and that value is passed to GetState.
        Civil.Data.EFunctions funcId = Civil.Data.EFunctions.EFUN_NULL;
        switch (listPvp.pvpType)
        {
            case 0:
                funcId = Civil.Data.EFunctions.EFUN_ARENA;
                break;
            case 1:
                funcId = Civil.Data.EFunctions.EFUN_FAIRPLAY;
                break;
            case 2:
                funcId = Civil.Data.EFunctions.EFUN_THSECOND;
                break;
            default:
                break;
        }
        
        isOpen = GlobalData.FunctionOpenVO.GetState(funcId);
        if (isOpen == false)
        {
            labelOpenTime.text = GlobalData.FunctionOpenVO.NotOpenTips(funcId);
        }
        
        // The schedule is checked only when the function is unlocked, since && stops at the first
        // false.
        return isOpen && TimeUtility.IsScheduledTime(listPvp.startTime, listPvp.endTime, listPvp.fairPlayWeekList);
    }
    
    public void SetOpenInfo()
    {
        if (CheckOpenInfo())
        {
            spriteLock.gameObject.SetActive(false);
            textureBG.color = Color.white;
            // An open mode that has not started keeps its lock hidden and gets no new effect; an
            // effect made by an earlier call is left as it is.
            if(listPvp.isStart == 1)
            {
                StartCoroutine(LoadOpenEffect());
            }     
        }
        else
        {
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
        switch (listPvp.pvpType)
        {
            case 0:
                strPath = "Effects/YT_pre/ui_duizhan_pws";
                break;
            case 1:
                strPath = "Effects/YT_pre/ui_duizhan_bwdh";
                break;
            case 2:
                strPath = "Effects/YT_pre/ui_duizhan_gpjz";
                break;
        }

        // Reuses the effect made on an earlier call. In Unity a destroyed effect compares equal to
        // null, so it is created again.
        if (effectObj == null)
        {
            effectObj = ResourceLoader.Instantiate(strPath,gameObject);
            effectObj.gameObject.SetActive(false);
        }
        effectObj.gameObject.SetActive(true);
    }
}
