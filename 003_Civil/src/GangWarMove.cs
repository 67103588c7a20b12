/*
 * Declares an empty MonoBehaviour named GangWarMove with no members.
 */
using UnityEngine;

public class GangWarMove: MonoBehaviour
{
}
