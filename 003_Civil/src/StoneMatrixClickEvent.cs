/*
 * Plain data holder for a type, a model id and a current count.
 */
using UnityEngine;

public class StoneMatrixClickEvent
{
    public int type;
    public int modelid;
    public int curNum;
}
