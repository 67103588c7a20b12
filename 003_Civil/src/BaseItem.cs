/*
 * Base MonoBehaviour for list items; SetData does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class BaseItem : MonoBehaviour {

    public virtual void SetData(object data)
    {

    }
}
