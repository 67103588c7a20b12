/*
 * Wraps a scene GameObject; Sync_Dead fades it to transparent over one second with TweenAlpha,
 * while Dispose destroys it.
 */
using UnityEngine;

public class Skill
{
    #region Constructors
    public Skill(GameObject obj)
    {
        Viewer = obj;
    }
    #endregion//constructors

    #region Properties
    public GameObject Viewer { get; private set; }
    #endregion //Properties

    #region class methods

    /// <summary>
    /// Release this instance.
    /// </summary>
    public void Dispose(bool gc = false)
    {
        GameObject.Destroy(Viewer);
    }

    public void Sync_Dead()
    {
        TweenAlpha.Begin(Viewer, 1f, 0f);
    }
    #endregion

}
