/*
 * Turns mouse and single-touch input into battle screen operations and fans them out to registered
 * IBatteleScreenOperate handlers. On a press it classifies what lies under the pointer, checking
 * UI first, then Troop, then Map. It then sends OnMouseDown to handlers in registration order,
 * remembering each one asked until one consumes it. Only those remembered handlers receive slide
 * moves and the final mouse up, after which the list is emptied. Clicks go to registered handlers
 * until one returns true, and a press that starts on UI disables click and slide handling until
 * release.
 */
using UnityEngine;
using System.Collections.Generic;

public class OperateInputManager : MonoBattleOperteBase
{
    private static OperateInputManager instance;

    /// <summary>
    /// Set on press when the pointer is not over UI, and cleared on release.
    /// </summary>
    bool isMouseDownValid = false;
    public LayerMask LayerMap;
    public LayerMask LayerTroop;
    public LayerMask LayerUI;
    public Camera SceneCamera;
    public Camera UICamera;
    Vector3 mouseDownPosition = Vector3.zero;
    Vector2 mouseAxis = new Vector2(0f, 0f);
    private List<IBatteleScreenOperate> screenOperateList = new List<IBatteleScreenOperate>();
    /// <summary>
    /// Handlers that were asked about the current press; they receive the slide and up events for
    /// it.
    /// </summary>
    private List<IBatteleScreenOperate> runOnMouseDownList = new List<IBatteleScreenOperate>();
    void Awake()
    {
        instance = this;
        // The masks are reset from layer names here, overriding any inspector values.
        LayerMap.value = LayerMask.GetMask("Map");
        LayerTroop.value = LayerMask.GetMask("Troop");
        LayerUI.value = LayerMask.GetMask("NGUI");

    }

    void LateUpdate()
    {
        // While operations are locked, the whole frame's input is ignored.
        if (SceneManager.LockedOP)
        {
            return;
        }

        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            BatteleScreenOperateType mouseDownType = CheckMouseDown();
            isMouseDownValid = mouseDownType != BatteleScreenOperateType.UI;

            mouseDownPosition = Input.mousePosition;
        }
        if (isMouseDownValid)
        {
            // Click and slide checks run before mouse up, so a release in this frame can still
            // count as a click.
            CheckButtonOnClick();
            CheckSlideMove();
        }

        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
        {
            // Mouse up is dispatched even when the press began on UI.
            CheckMouseUp();
            isMouseDownValid = false;
        }
    }

    void OnDestroy()
    {
        screenOperateList.Clear();
        runOnMouseDownList.Clear();
    }

    void CheckButtonOnClick()
    {
        // A click is a left release within 25 pixels of the press position; a release any farther
        // away counts as a drag.
        if (Input.GetMouseButtonUp(0) && (Vector3.Distance(mouseDownPosition, Input.mousePosition) < 25f))
        {
            RaycastHit hitInfo;
            if (!IsTouchOnUI(out hitInfo))
            {
                GameObject go = null;
                Vector3 pos;
                BatteleScreenOperateType batteleType = GetBatteleScreenOperateType(out go, out pos);
                OnClick(batteleType, go, pos);
            }
            else
            {
                // UI is checked again at release, since the pointer may now be over it.
                OnClick(BatteleScreenOperateType.UI, hitInfo.collider.gameObject, hitInfo.point);
            }

        }
    }

    void CheckSlideMove()
    {
        // Sliding needs the right button held or exactly one moving touch, and the deltas are read
        // from the Mouse X and Mouse Y axes.
        if (Input.GetMouseButton(1) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Moved))
        {
            mouseAxis.x = Input.GetAxis("Mouse X");
            mouseAxis.y = Input.GetAxis("Mouse Y");
            OnScreenSlideMove(mouseAxis);
        }
    }

    BatteleScreenOperateType CheckMouseDown()
    {
        GameObject go;
        Vector3 pos;
        BatteleScreenOperateType batteleType = GetBatteleScreenOperateType(out go, out pos);
        OnMouseDown(batteleType, go, pos);
        return batteleType;
    }

    BatteleScreenOperateType CheckMouseUp()
    {
        GameObject go;
        Vector3 pos;
        BatteleScreenOperateType batteleType = GetBatteleScreenOperateType(out go, out pos);

        OnMouseUp(batteleType, go, pos);
        return batteleType;
    }

    bool IsTouchOnUI(out RaycastHit hit)
    {
        Ray uiRay = UICamera.ScreenPointToRay(Input.mousePosition);
        // Only colliders on the NGUI layer, seen from the UI camera, count as UI.
        return Physics.Raycast(uiRay, out hit, Mathf.Infinity, LayerUI.value);
    }

    /// <param name="obj"></param>
    /// <param name="pos"></param>
    private BatteleScreenOperateType GetBatteleScreenOperateType(out GameObject obj, out Vector3 pos)
    {

        RaycastHit hitInfo;
        if (IsTouchOnUI(out hitInfo))
        {
            obj = hitInfo.collider.gameObject;
            pos = hitInfo.point;
            return BatteleScreenOperateType.UI;
        }

        Ray ray = SceneCamera.ScreenPointToRay(Input.mousePosition);
        // Troops are tested before the map, so a unit standing on terrain wins over the ground
        // behind it.
        if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, LayerTroop.value))
        {
            obj = hitInfo.collider.gameObject;
            pos = hitInfo.point;
            return BatteleScreenOperateType.Troop;
        }

        if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, LayerMap.value))
        {
            obj = hitInfo.collider.gameObject;
            pos = hitInfo.point;
            return BatteleScreenOperateType.Map;
        }

        // When nothing is hit, the result is Fail with a null object and a zero position.
        obj = null;
        pos = Vector3.zero;
        return BatteleScreenOperateType.Fail;


    }

    public void RegisterOperate(IBatteleScreenOperate operate)
    {
        screenOperateList.Add(operate);
    }

    public bool UnRegisterOperate(IBatteleScreenOperate operate)
    {
        return screenOperateList.Remove(operate);
    }

    public override bool OnClick(BatteleScreenOperateType op, GameObject go, Vector3 pos)
    {

        for (int i = 0; i < screenOperateList.Count; i++)
        {
            // The first handler returning true stops the loop, and later handlers never see the
            // click.
            if (screenOperateList[i].OnClick(op, go, pos))
            {
                return false;
            }
        }
        return false;
    }

    public override bool OnScreenSlideMove(Vector2 mouseAxis)
    {

        for (int i = 0; i < runOnMouseDownList.Count; i++)
        {
            runOnMouseDownList[i].OnScreenSlideMove(mouseAxis);
        }

        return false;

    }

    public override bool OnMouseUp(BatteleScreenOperateType op, GameObject go, Vector3 pos)
    {

        for (int i = 0; i < runOnMouseDownList.Count; i++)
        {
            runOnMouseDownList[i].OnMouseUp(op, go, pos);
        }
        // The list is cleared after dispatch so the next press starts with a fresh set.
        runOnMouseDownList.Clear();

        return false;

    }

    public override bool OnMouseDown(BatteleScreenOperateType op, GameObject go, Vector3 pos)
    {
        for (int i = 0; i < screenOperateList.Count; i++)
        {
            IBatteleScreenOperate operate = screenOperateList[i];
            // Each handler is added before being asked, so one that consumes the press still gets
            // its slide and up events, while handlers after it get none.
            runOnMouseDownList.Add(operate);
            if (operate.OnMouseDown(op, go, pos))
            {
                return false;
            }
        }
        return false;

    }


}
