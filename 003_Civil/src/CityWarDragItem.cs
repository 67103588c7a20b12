/*
 * Customises NGUI drag and drop for city-war troop slots. With cloneOnDrag set, StartDragging
 * shows a nearby Collider object, clones this item, raises the clone's depths and hands the touch
 * to the clone. Dropping the clone broadcasts a SetTroop message built from the item's and
 * surface's names, then destroys the clone. Without cloning, the item itself moves and is
 * reparented on release. Item and slot object names must parse as integers.
 */
using System;
using UnityEngine;
using LuaInterface;

using Orion.Framework;

public class CityWarDragItem : UIDragDropItem
{

    /// <summary>
    /// Found on the first clone drag, as the child named Collider under this item's grandparent.
    /// </summary>
    private Transform trans_collider;

    protected override void StartDragging()
    {
        if (!mDragging)
        {
            if (cloneOnDrag)
            {
                if (trans_collider == null)
                {
                    trans_collider = transform.parent.parent.Find("Collider");
                }
                NGUITools.SetActive(trans_collider.gameObject, true);

                // The clone copies this component, including cloneOnDrag, so the clone takes the
                // broadcast branch on release.
                GameObject clone = NGUITools.AddChild(transform.parent.gameObject, gameObject);
                clone.name = this.gameObject.name;
                clone.transform.localPosition = transform.localPosition;
                clone.transform.localRotation = transform.localRotation;
                clone.transform.localScale = transform.localScale;

                UISprite[] uiSprites = clone.GetComponentsInChildren<UISprite>();

                for (int i = 0, max = uiSprites.Length; i < max; i++)
                {
                    UISprite sprite = uiSprites[i];
                    // Adding 50 to every sprite and label depth draws the dragged copy above the
                    // untouched original.
                    sprite.depth += 50;
                }
                UILabel[] labels = clone.GetComponentsInChildren<UILabel>();
                for (int i = 0, max = labels.Length; i < max; i++)
                {
                    UILabel label = labels[i];
                    label.depth += 50;
                }

                // Redirecting the current touch sends further drag events to the clone, while the
                // original stays in place.
                UICamera.currentTouch.dragged = clone;
                CityWarDragItem item = clone.GetComponent<CityWarDragItem>();
                item.mDragging = true;
                // Start is called by hand because the freshly instantiated clone has not run its
                // own Start yet.
                item.Start();
                item.OnDragDropStart();
            }
            else
            {
                mDragging = true;
                OnDragDropStart();
            }
        }
    }

    protected override void OnDragDropStart()
    {
        if (mDragScrollView != null)
        {
            mDragScrollView.enabled = false;
        }

        // Only the first of button, 3D collider or 2D collider that exists is disabled; release
        // re-enables them in the same order.
        if (mButton != null)
        {
            mButton.isEnabled = false;
        }
        else if (mCollider != null)
        {
            mCollider.enabled = false;
        }
        else if (mCollider2D != null)
        {
            mCollider2D.enabled = false;
        }

        mTouchID = UICamera.currentTouchID;
        // The original parent is recorded so that a drop outside any container can restore it.
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);

        if (UIDragDropRoot.root != null)
        {
            // While dragging, the item moves under the drag-drop root when one exists.
            mTrans.parent = UIDragDropRoot.root;
        }

        Vector3 v = mTrans.localPosition;
        v.z = 0f;
        mTrans.localPosition = v;

        TweenPosition tw = GetComponent<TweenPosition>();
        if (tw != null)
        {
            tw.enabled = false;
        }

        // Position tweens and springs are disabled so they do not move the item during the drag.
        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null)
        {
            sp.enabled = false;
        }

        NGUITools.MarkParentAsChanged(gameObject);
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        
        if (!cloneOnDrag)
        {
            mTouchID = int.MinValue;

            if (mButton != null)
            {
                mButton.isEnabled = true;
            }
            else if (mCollider != null)
            {
                mCollider.enabled = true;
            }
            else if (mCollider2D != null)
            {
                mCollider2D.enabled = true;
            }

            // A drop on a container reparents the item to its reparentTarget, or to the container
            // itself, and zeroes z; any other drop returns the item to the parent saved at drag
            // start.
            UIDragDropContainer container = surface ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;

            if (container != null)
            {
                mTrans.parent = ((container.reparentTarget != null) ? container.reparentTarget : container.transform);
                Vector3 v = mTrans.localPosition;
                v.z = 0f;
                mTrans.localPosition = v;
            }
            else
            {
                mTrans.parent = mParent;
            }

            mParent = mTrans.parent;

            if (mDragScrollView != null)
            {
                StartCoroutine(EnableDragScrollView());
            }

            NGUITools.MarkParentAsChanged(gameObject);

            OnDragDropEnd();
        }
        else
        {
            // Dropping on the Collider sends -1 as the slot; any other surface name is parsed as
            // the slot, so item "3" dropped on slot "2" broadcasts (3, 2).
            if(surface.name.Equals("Collider"))
            {
                Messenger.Broadcast(CityWarEvent.SetTroop.ToString(), int.Parse(this.gameObject.name), -1);
            }
            else
            {
                Messenger.Broadcast(CityWarEvent.SetTroop.ToString(), int.Parse(this.gameObject.name), int.Parse(surface.name));
            }


            // The clone is destroyed after the broadcast; the original item never moved.
            NGUITools.Destroy(this.gameObject);
        }

    }
}
