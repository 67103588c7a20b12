/*
 * Copies the target camera's world position, not its rotation, every LateUpdate.
 */
using UnityEngine;

class SynchroCamera : MonoBehaviour
{
    public Camera TargetCamera;

    void LateUpdate()
    {
        if (TargetCamera != null)
        {
            transform.position = TargetCamera.transform.position;
        }
    }

}
