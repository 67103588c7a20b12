using UnityEngine;

/// <summary>The resource that flies to its counter after a sale, use or purchase.</summary>
public enum ObtainType
{
    otGold,
    otDiamond,
}

/// <summary>
/// The fly-in effect of obtained resources, from obtainResPoint to the resource's counter. The effect
/// is art only: nothing reads it back.
/// </summary>
public class SceneEffectResObtain : MonoBehaviour
{
    public Vector3 obtainResPoint;

    public void AddEffectMove(ObtainType type, float delay)
    {
    }
}
