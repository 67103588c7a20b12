/*
 * A serializable pair of a list widget and a data index, which starts at -1.
 */
using System;
using UnityEngine;

[Serializable]
public class Syvenex_LoopItemObject
{
    public UIWidget widget;
    public int dataIndex = -1;
}
