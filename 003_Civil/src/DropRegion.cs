/*
 * Area marker for targeting: a sphere trigger reports live troops that enter or leave through two
 * delegates, and its children show either a small red or green mark or a range ring scaled to the
 * chosen size.
 */
using UnityEngine;

public class DropRegion : MonoBehaviour {
    public DropRegionDelegate TriggerEnter;
    public DropRegionDelegate TriggerExit;
    public delegate void DropRegionDelegate(Puppet puppet);
    private SphereCollider _collider;

    private Transform _mark_red;
    private Transform _mark_green;
    private Transform _range_red;
    private Transform _range_green;

    void Awake()
    {
        _collider = gameObject.GetComponent<SphereCollider>();
        _mark_red = transform.Find("Mark_Red");
        _mark_green = transform.Find("Mark_Green");
        _range_red = transform.Find("shifangfanwei_01");
        _range_green = transform.Find("shifangfanwei_02");
    }

    /// <summary>
    /// Only colliders named "dynamic_troop" that map to a live Puppet are reported. A troop that is
    /// no longer live when it leaves is not reported on exit.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (TriggerEnter != null && other.name == "dynamic_troop")
        {
            Puppet puppet = SceneUtil.FindPlayerByViewer(other.gameObject);
            if (puppet != null)
            {
                if (puppet.IsLive)
                {
                    TriggerEnter(puppet);
                }
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (TriggerExit != null && other.name == "dynamic_troop")
        {
            Puppet puppet = SceneUtil.FindPlayerByViewer(other.gameObject);
            if (puppet != null)
            {
                if (puppet.IsLive)
                {
                    TriggerExit(puppet);
                }
            }
        }
    }

    /// <summary>
    /// Sets the trigger radius to size. A size of 1 or less shows only the small mark; a larger
    /// size scales the ring to size on x and z. red picks the red child, otherwise green.
    /// </summary>
    public void ShowArea(float size = 1, bool red = true)
    {
        this._collider.radius = size;

        if (size <= 1)
        {
            this._mark_red.gameObject.SetActive(red);
            this._mark_green.gameObject.SetActive(!red);
            this._range_red.gameObject.SetActive(false);
            this._range_green.gameObject.SetActive(false);
        }
        else 
        {
            this._range_red.localScale = new Vector3(size, 5f, size);
            this._range_green.localScale = new Vector3(size, 5f, size);
            this._range_red.gameObject.SetActive(red);
            this._range_green.gameObject.SetActive(!red);
            this._mark_red.gameObject.SetActive(false);
            this._mark_green.gameObject.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Besides hiding the marker, moves it to (100, 0, 0).
    /// </summary>
    public void CloseArea()
    {
        this.gameObject.SetActive(false);
        this.transform.position = new Vector3(100, 0, 0);
    }
}
