using UnityEngine;

public partial class TaskData
{
}
