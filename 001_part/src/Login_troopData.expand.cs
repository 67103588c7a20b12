using UnityEngine;

public partial class Login_troopData
{
}
