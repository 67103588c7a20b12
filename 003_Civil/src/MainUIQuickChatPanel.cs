/*
 * Shows quick-chat faces in battle and city chat. The face button toggles a selection panel, built
 * once from the "fast_chat" table filtered by chatType, and clicking an entry sends its id through
 * ChatModel. NewMsgEvent payloads that are quick and in battle spawn a face prefab. In city chat
 * the face sits at a fixed spot; in battle it goes to the left or right screen position, chosen
 * from whether the sender is the local player and from isMineInLeft. Those positions and the side
 * flag arrive through Messenger events or are computed by CheckMainBuildingLoc.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MainUIQuickChatPanel : WindowControl
{
    /// <summary>
    /// The payloads arrive as object: a ChatInfoData for NewMsgEvent, a bool for SetMineInLeft and
    /// a Vector2 for the two position events.
    /// </summary>
    public const string NewMsgEvent = "MainUIQuickChat_NewMsg";
    public const string SetMineInLeft="MainUIQuickChat_SetMineInLeft";//设置是不是我在显示在左边
    public const string SetLeftPos="MainUIQuickChat_SetLeftPos";
    public const string SetRightPos="MainUIQuickChat_SetRightPos";

    private GameObject faceBtn;
    private GameObject selectfaceItem;
    private GameObject sceneFacePrefab;
    private GameObject cityInnerFacePrefab;
    private GameObject selectPanel;
    /// <summary>
    /// The face currently shown on each side; showing a new one destroys the old one.
    /// </summary>
    GameObject curLeftItem;
    GameObject curRightItem;
    
    public ChatType chatType;
    private UIGrid selectFaceGrid;

    /// <summary>
    /// Start at (-1000,-1000) until an event or CheckMainBuildingLoc sets them.
    /// </summary>
    Vector2 leftScreenPos;
    Vector2 RightScreenPos;

    ChatInfoData chatInfoData;

    /// <summary>
    /// Guards InitSelectPanel so the grid is filled only on the first click.
    /// </summary>
    bool selectPanelInit;

    bool isMineInLeft;

    #region system interface

    /// <summary>
    /// The face button stays hidden until PlayAnimation. That runs at once if the battle has
    /// already started or in city chat, and otherwise waits for BATTLE_GUIDE_RECOVER_UI_CONTROL.
    /// </summary>
    public override void Initialize()
    {
        faceBtn = Find("faceBtn") as GameObject;
        faceBtn.SetActive(false);
        selectfaceItem = Find("selectfaceItem") as GameObject;
        sceneFacePrefab = Find("sceneFacePrefab") as GameObject;
        selectFaceGrid = Find("selectFaceGrid") as UIGrid;
        selectPanel =Find("selectPanel") as GameObject;
        cityInnerFacePrefab = Find("SceneFace0") as GameObject;
        UIEventListener.Get(faceBtn).onClick = OnFaceClick;

        leftScreenPos = new Vector2(-1000,-1000);
        RightScreenPos = new Vector2(-1000,-1000);

        Messenger.AddListener<object>(MainUIQuickChatPanel.NewMsgEvent, NewMsgCome);
        Messenger.AddListener<object>(MainUIQuickChatPanel.SetMineInLeft,SetMineLoc);
        Messenger.AddListener<object>(MainUIQuickChatPanel.SetLeftPos,SetLeftScreenPos);
        Messenger.AddListener<object>(MainUIQuickChatPanel.SetRightPos,SetRightScreenPos);
        Messenger.AddListener(GameEvent.BATTLE_GUIDE_RECOVER_UI_CONTROL.ToString(),PlayAnimation);

        if (GlobalData.IsBattleStart ||(chatType==ChatType.CityInner)) {
            PlayAnimation();
        }
    }

    public override void Dispose()
    {
        Messenger.RemoveListener<object>(MainUIQuickChatPanel.NewMsgEvent, NewMsgCome);
        Messenger.RemoveListener<object>(MainUIQuickChatPanel.SetMineInLeft,SetMineLoc);
        Messenger.RemoveListener<object>(MainUIQuickChatPanel.SetLeftPos,SetLeftScreenPos);
        Messenger.RemoveListener<object>(MainUIQuickChatPanel.SetRightPos,SetRightScreenPos);
        Messenger.RemoveListener(GameEvent.BATTLE_GUIDE_RECOVER_UI_CONTROL.ToString(),PlayAnimation);
    }
    #endregion

    #region logic

    /// <summary>
    /// In city chat it only shows the button; in battle the button slides up from 200 units below
    /// its layout position over one second.
    /// </summary>
    void PlayAnimation(){
        faceBtn.SetActive(true);
        if(chatType==ChatType.CityInner)return;
        Vector3 targetPos = faceBtn.transform.localPosition;
        Vector3 startPos = targetPos;
        startPos.y -= 200;
        faceBtn.transform.localPosition = startPos;
        LeanTween.moveLocal(faceBtn, targetPos, 1f);
    }

    /// <summary>
    /// True only for a puppet with a VO whose BType is MAIN_BUILD.
    /// </summary>
    bool isMainBuilding(Puppet puppet){
        if(puppet==null)return false;
        if(puppet.VO==null)return false;
        if(puppet.VO.BType!= Civil.Const.BForce.MAIN_BUILD)return false;
        return true;
    }

    /// <summary>
    /// Projects the child named "head", or the puppet position if there is none, through the scene
    /// camera; it returns true in every case.
    /// </summary>
    bool GetHeadScreenPos(Puppet puppet, out Vector2 pos){
        Transform head = GameTool.FindByName(puppet.Trans, "head");
        pos = SceneManager.Instance.SceneCamera.WorldToScreenPoint(head == null ? puppet.Position : head.position);
        return true;
    }

    /// <summary>
    /// Needs both bases; otherwise it returns false and leaves the earlier positions. For example,
    /// mine at x 200 and enemy at x 900 puts mine on the left.
    /// </summary>
    bool CheckMainBuildingLoc(){
        bool findMine=false;
        bool findEnemy = false;
        Vector2 mineLoc = Vector2.zero;
        Vector2 enemyLoc = Vector2.zero;

        //查找主基地的位置
        FindMainBuildingLoc(out findMine,out findEnemy,out mineLoc,out enemyLoc);

        //取不到主基地
        if(findMine==false)return false;
        if(findEnemy==false)return false;
        //取到主基地的坐标
         if(mineLoc.x<enemyLoc.x){
                isMineInLeft = true;
            leftScreenPos = mineLoc;
            RightScreenPos = enemyLoc;
            }
            else{
            isMineInLeft = false;
            RightScreenPos = mineLoc;
            leftScreenPos = enemyLoc;
            }
        return true;
    }

    /// <summary>
    /// Scans the scene's DO list. Any main building not of FORCE_MINE counts as the enemy, and when
    /// several match, the last one in the list wins.
    /// </summary>
    void FindMainBuildingLoc(out bool findMine,out bool findEnemy,out Vector2 mineLoc,out Vector2 enemyLoc){
        findMine = false;
        findEnemy = false;

        mineLoc = Vector2.zero;
        enemyLoc = Vector2.zero;
        
        if(SceneManager.Instance==null)return;
        var puppets = SceneManager.Instance.DO;
        Vector2 tempScreenPos = Vector2.zero;
        for (int i=0; i<puppets.Count; i++) {
            Puppet puppet = puppets[i];
            if(isMainBuilding(puppet)==false)continue;
            if(GetHeadScreenPos(puppet,out tempScreenPos)==false)continue;

            if (puppet.VO.BelongForce == Civil.Const.Force.FORCE_MINE)
            {
                findMine = true;
                mineLoc = tempScreenPos;
            }
            else
            {
                findEnemy = true;
                enemyLoc = tempScreenPos;
                }


        }
    }

    /// <summary>
    /// Adds a copy of the prefab under this panel. In city chat it goes to a fixed local spot and
    /// is not tracked. In battle the face goes left when isMIne equals isMineInLeft and right
    /// otherwise; right faces are mirrored by a 180-degree Y rotation and replace the previous
    /// right item.
    /// </summary>
    public  void ShowFace(bool isMIne,int modelId){
        GameObject facePrefab = null;

        if(chatType==ChatType.CityInner){
            facePrefab = NGUITools.AddChild(gameObject, cityInnerFacePrefab);
        }else{
      facePrefab =NGUITools.AddChild(gameObject, sceneFacePrefab);
        }

        facePrefab.SetActive(true);
        Vector3 faceScreenPos = Vector3.zero;
        if(chatType==ChatType.CityInner){
            facePrefab.transform.localPosition = new Vector2(-591,-170);
            SetSceneFace(true,facePrefab,modelId);
            return;
        }

        if(isMIne)
        {
            if(isMineInLeft)
            {
                faceScreenPos = new Vector3(leftScreenPos.x,leftScreenPos.y,0);
                
                SetSceneFace(true,facePrefab,modelId);
                
                SetLeftItem(facePrefab);
            }
            else
            {
                faceScreenPos = new Vector3(RightScreenPos.x,RightScreenPos.y,0);
                
                facePrefab.transform.localEulerAngles = new Vector3(0,180,0);
                
                SetSceneFace(false,facePrefab,modelId);
                
                SetRightItem(facePrefab);
            }
        }
        else
        {
            if(isMineInLeft)
            {
                faceScreenPos = new Vector3(RightScreenPos.x,RightScreenPos.y,0);
                
                facePrefab.transform.localEulerAngles = new Vector3(0,180,0);
                
                SetSceneFace(false,facePrefab,modelId);
                
                SetRightItem(facePrefab);
            }
            else
            {
                faceScreenPos = new Vector3(leftScreenPos.x,leftScreenPos.y,0);
                
                SetSceneFace(true,facePrefab,modelId);
                
                SetLeftItem(facePrefab);
            }
        }
        
        
        // The screen point goes to world space through the main UI camera and then into this
        // panel's local space, and z is flattened so the face lies on the panel plane.
        Vector3 faceWorldPos = ApplicationGlobal.MainUICamera.ScreenToWorldPoint( faceScreenPos);
        Vector3 inPanelWorldPos = base.transform.InverseTransformPoint(faceWorldPos);
        inPanelWorldPos.z = 0;
        facePrefab.transform.localPosition = inPanelWorldPos;
    }


    /// <summary>
    /// Destroys the face shown before on this side, so at most one stays per side.
    /// </summary>
    void SetLeftItem(GameObject obj){
        if(curLeftItem!=null)Destroy(curLeftItem);
        curLeftItem = obj;
    }
    void SetRightItem(GameObject obj){
        if(curRightItem!=null)Destroy(curRightItem);
        curRightItem = obj;
    }

    /// <summary>
    /// Wraps the object in a MainUIQuickChatItem and initializes it. City chat also passes the last
    /// received chatInfoData.
    /// </summary>
    void SetSceneFace(bool left,GameObject obj,int modelId){
        MainUIQuickChatItem quickitem = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<MainUIQuickChatItem>(obj, "");
        quickitem.Initialize();
        if(chatType==ChatType.CityInner){
            quickitem.SetCityData(left, modelId,chatInfoData);
            return;
        }
        quickitem.SetData(left,modelId);
    }

    /// <summary>
    /// chatInfoData is stored before the checks, so a payload of another type leaves it null. Faces
    /// are shown only for quick messages flagged in battle.
    /// </summary>
    void NewMsgCome(object data){

        chatInfoData = data as ChatInfoData;
        if(chatInfoData==null)return;
        if (chatInfoData.isQuickMsg==false)return;
        if(chatInfoData.isInBattle==false)return;

        ShowFace(chatInfoData.isMy,chatInfoData.modelid);


    }

    /// <summary>
    /// Unboxes the payload as bool, so a payload of another type throws InvalidCastException.
    /// </summary>
    void SetMineLoc(object data){
        bool isLeft = (bool)data;
        isMineInLeft = isLeft;
    }
    void SetLeftScreenPos(object data){
        leftScreenPos = (Vector2)data;
    }
    void SetRightScreenPos(object data){
        RightScreenPos =(Vector2) data;
    }

    void OnFaceClick(GameObject obj)
    {
        // Toggles the panel; the first click also builds its entries.
        selectPanel.SetActive(!selectPanel.activeSelf);
        InitSelectPanel();
    }
    void InitSelectPanel(){

        if (selectPanelInit)
            return;
        selectPanelInit = true;


        // The table is cast to Dictionary<int, object> with Fast_chatData values; only rows whose
        // sendType equals chatType's integer value get an item.
        var data = DATA.GetItemsByFilename("fast_chat");
        var dict = (Dictionary<int, object>)data;

        Dictionary<int,object>.Enumerator iter = dict.GetEnumerator();
        while (iter.MoveNext()) 
        {
            Fast_chatData item = (Fast_chatData)iter.Current.Value;
            if (item.sendType == (int)chatType)
            {
                GameObject go = NGUITools.AddChild(selectFaceGrid.gameObject, selectfaceItem);
                go.SetActive(true);
                SetSelectItem(go,item);
            }

        }
    }

    void OnSelectItemClick(GameObject obj){
        // The item's name holds the table id set in SetSelectItem, parsed back to send.
        int id =int.Parse(obj.name);
        faceBtn.SetActive(true);
        selectPanel.SetActive(false);

        ChatModel.Instance.CG_SEND_FAST_CHAT(id);
    }
    /// <summary>
    /// iconName is read as "atlas;type-rest", and the sprite name is atlas plus the part before
    /// '-'. For example, "a;b-c" gives "ab". Without a ';' the index throws, the error is logged
    /// and the sprite name becomes empty; an empty iconName leaves the sprite unchanged.
    /// </summary>
    void SetSelectItem(GameObject obj,Fast_chatData data){
        obj.name =data.id.ToString ();
        UIEventListener.Get(obj).onClick=OnSelectItemClick;
        UISprite sp = obj.GetComponent<UISprite>();
        string iconName = data.iconName;
        if (string.IsNullOrEmpty(iconName))
            return;
        string spname=string.Empty;
        try
        {

            string[] nameArr = iconName.Split(';');
            string atlas = nameArr[0];
            string type = nameArr[1].Split('-')[0];
            spname = atlas + type;
        }
        catch (System.Exception)
        {
            Debug.LogError("iconName wrong in fast_chat table, "+iconName);
        }
        sp.spriteName = spname;

    }

    #endregion
}
