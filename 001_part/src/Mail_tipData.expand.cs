using UnityEngine;

public partial class Mail_tipData
{
}
