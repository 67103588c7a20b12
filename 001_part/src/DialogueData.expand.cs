using UnityEngine;

public partial class DialogueData
{
}
