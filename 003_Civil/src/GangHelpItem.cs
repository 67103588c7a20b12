/*
 * One help entry with a title label and a description label, found in Awake. SetData fills them
 * and GetHeight returns their summed heights; if either label is missing, SetData does nothing and
 * GetHeight returns 0.
 */
using UnityEngine;

public class GangHelpItem : MonoBehaviour
{
    private UILabel labelTitle;
    private UILabel labelDesc;

    void Awake()
    {
        labelTitle = transform.Find("LabelTitle").GetComponent<UILabel>();
        labelDesc = transform.Find("LabelDesc").GetComponent<UILabel>();
    }

    public void SetData(string title, string desc)
    {
        if (labelDesc == null || labelTitle == null) return;
        labelTitle.text = title;
        labelDesc.text = desc;
    }

    public int GetHeight() { 
        if(labelDesc == null || labelTitle == null){
            return 0;
        }

        return labelTitle.height + labelDesc.height;
    }
}
