using UnityEngine;

/// <summary>
/// The big map's camera (on the map's DraggableCamera): "move_to_coordinate_by_id" moves it to that big map
/// coordinate and tells of its arrival (NEW_CAMERA_ARRIVE); "bm_switch_drag_big_map" turns its drag on and off.
/// </summary>
public partial class MapCameraController
{
	void Start()
	{
		Messenger.AddListener<int>("move_to_coordinate_by_id", MoveToCoordinate);
		Messenger.AddListener<bool>("bm_switch_drag_big_map", SwitchDrag);
	}

	void OnDestroy()
	{
		Messenger.RemoveListener<int>("move_to_coordinate_by_id", MoveToCoordinate);
		Messenger.RemoveListener<bool>("bm_switch_drag_big_map", SwitchDrag);
	}

	void MoveToCoordinate(int id)
	{
		Vector3 to = BigMapCoordinate.Map[id];
		to.z = transform.localPosition.z;
		LeanTween.moveLocal(gameObject, to, 0.5f).setOnComplete(() => Messenger.Broadcast(NewGuideEvent.NEW_CAMERA_ARRIVE.ToString()));
	}

	void SwitchDrag(bool isOn)
	{
		enabled = isOn;
	}
}
