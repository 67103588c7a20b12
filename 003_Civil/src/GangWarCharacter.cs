using UnityEngine;

/// <summary>
/// Marks the player's own figure on the war map (GangWarMap adds it beside GangWarCharacterMove).
/// </summary>
public class GangWarCharacter : MonoBehaviour
{
}
