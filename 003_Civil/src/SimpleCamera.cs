/*
 * Pans the camera while a press that began on the map is held. Each slide moves it by half the
 * axis, with axis y going to +x and axis x to -z, then clamps x to Buttom..Top and z to
 * Left..Right. OnMouseUp clears the flag so that later slides are ignored.
 */
using UnityEngine;

public class SimpleCamera : MonoBattleOperteBase
{
	public float Left;
	public float Buttom = 20f;
	public float Right = 70f;
	public float Top = 150f;
	readonly float moveSpeed = 0.5f;

	bool canMove = false;

    public override bool OnMouseDown(BatteleScreenOperateType op, GameObject go, Vector3 pos)
    {
		canMove = (op == BatteleScreenOperateType.Map);
		return canMove;
    }
    public override bool OnMouseUp(BatteleScreenOperateType op, GameObject go, Vector3 pos)
    {
		canMove = false;
        return base.OnMouseUp(op, go, pos);
    }

    public override bool OnScreenSlideMove(Vector2 mouseAxis)
    {
		if(!canMove)
			return false;
			
		float x = mouseAxis.x * moveSpeed;
		float y = mouseAxis.y * moveSpeed;

		Move( new Vector3( transform.localPosition.x + y, transform.localPosition.y, transform.localPosition.z - x ));

		return true;
    }
	void Move(Vector3 position)
	{
		position.x = position.x > Top? Top: position.x;
		position.x = position.x < Buttom? Buttom: position.x;
		position.z = position.z < Left? Left:position.z ;
		position.z = position.z > Right? Right: position.z;
		
		transform.localPosition =position;

	}
}
