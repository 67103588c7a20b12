/*
 * Pans and zooms the map camera once per LateUpdate, from mouse drags on Windows and from touches
 * on other platforms. Every input path ends in Move, which clamps x to Buttom..Top, y to
 * Low..Height and z to Left..Right. SetMoveArea replaces only the x and z bounds. Input is ignored
 * during three UI camera states or while SceneVo.selectNum is above zero.
 */
using UnityEngine;

public partial class MapCameraController : MonoBehaviour
{
    public float Left;
    public float Top = 150;
    public float Buttom = 20f;
    public float Right = 70;
    float moveSpeed = 0.1f;
    public float Height = 80;
    public float Low = 10;


    float touchDistance;

    public void SetMoveArea(float top,float buttom,float left,float right)
    {
        Top = top;
        Buttom = buttom;
        Left = left;
        Right = right;
    }

    void Awake()
    {
        // Acts on Camera.main, which need not be the object this component moves.
        Camera.main.fieldOfView = 40;
    }

    void LateUpdate()
    {
        //根据设备特性处理鼠标或手指事件
        OnTouch();
    }

    //根据设备特性处理鼠标或手指事件
    void OnTouch()
    {
        if (UITool.CAMERA_STATE == UITool.UiCameraState.NEW_ROLE|| UITool.CAMERA_STATE == UITool.UiCameraState.NEW_DRAMA_OPEN || UITool.CAMERA_STATE == UITool.UiCameraState.NEW_DRAMA_CLOSE
            || GlobalData.SceneVo.selectNum > 0 )
        {
            return;
        }

        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Input.GetMouseButton(0))
            {
                // The axes cross: mouse Y drives x and mouse X drives -z. For example, a mouse X
                // axis value of 1 moves z by -0.5.
                float y = Input.GetAxis("Mouse X") * 0.5f;
                float x = Input.GetAxis("Mouse Y") * 0.5f;

                Move(new Vector3(transform.localPosition.x + x, transform.localPosition.y, transform.localPosition.z + -y));
            }
            if (Input.GetMouseButton(1))
            {
                float y = Input.GetAxis("Mouse X") * 0.5f;
                // Right-drag moves along the object's own forward axis; Move then clamps the
                // result.
                transform.Translate(0, 0, -y);

                Move(transform.localPosition);
            }
        }
        else
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Vector2 delta = Input.GetTouch(0).deltaPosition;
                    // A 20-pixel rightward swipe gives delta.x = 20, so z changes by -2; vertical
                    // finger motion changes x.
                    Move(new Vector3(transform.localPosition.x + delta.y * moveSpeed, transform.localPosition.y, transform.localPosition.z + -delta.x * moveSpeed));
                }
            }
            else if (Input.touchCount > 1)
            {
                Vector2 p1 = Input.GetTouch(0).position;
                Vector2 p2 = Input.GetTouch(1).position;

                float distance = Vector2.Distance(p1 ,p2);

                if (Input.GetTouch(1).phase == TouchPhase.Began)
                {
                    // The pinch baseline is taken when the second finger lands, so the first
                    // comparison has a starting distance.
                    touchDistance = distance;
                }


                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    // Each moved frame steps one unit along local z: back when the fingers close,
                    // forward when they spread, whatever the size of the change.
                    if (touchDistance > distance)
                    {
                        transform.Translate(0, 0, -1);
                    }
                    else
                    {
                        transform.Translate(0, 0, 1);
                    }
                    touchDistance = distance;
                }



                // This clamp runs on every frame that has two or more touches, even when no finger
                // moved.
                Move(transform.localPosition);
            }
        }
    }
    void Move(Vector3 position)
    {
        // y is clamped from the current position, not from the argument; for every call here the
        // two are the same.
        transform.localPosition = new Vector3(Mathf.Clamp(position.x, Buttom, Top), Mathf.Clamp(transform.localPosition.y, Low, Height), Mathf.Clamp(position.z, Left, Right));
    }
}
