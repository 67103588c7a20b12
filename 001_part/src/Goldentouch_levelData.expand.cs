using UnityEngine;

public partial class Goldentouch_levelData
{
}
