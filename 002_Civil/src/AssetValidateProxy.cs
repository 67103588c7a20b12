/*
 * Declares a MonoBehaviour component that has no fields or methods.
 */
using System.Security.Cryptography;
using UnityEngine;

public class AssetValidateProxy : MonoBehaviour
{

}
