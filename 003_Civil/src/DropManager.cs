using UnityEngine;

/// <summary>
/// Lives on the battle camera while the battle's drops are shown.
/// </summary>
public class DropManager : MonoBehaviour
{
}
