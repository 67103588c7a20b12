/*
 * Holds serializable data for prefab setup and a script base class for windows. PrefabKeyValuePair
 * stores one typed value under a key. PrefabVariable resolves a referenced Unity object to its
 * GameObject, caches it and fetches a component by type name. WindowControl hides gameObject and
 * transform with its own fields and calls Dispose when destroyed.
 */
using System;
using UIWidgets;
using UnityEngine;

[Serializable]
public class PrefabKeyValuePair
{
    public enum ValTypes { Int, Float, String }
    public ValTypes type;
    public string Key = "keyName";
    public int Int;
    public float Float;
    public string Str = string.Empty;

    public object Value
    {
        get
        {
            // Only the field chosen by type is returned, with numbers boxed. With type Float the
            // result is Float even if Int was also set. An undefined enum value gives null.
            if (type == ValTypes.Int) return Int;
            if (type == ValTypes.Float) return Float;
            if (type == ValTypes.String) return Str;
            return null;
        }
    }
}

[Serializable]
public class PrefabVariable
{
    public string Name;
    /// <summary>
    /// 是否是GameObject
    /// </summary>
	public bool isGameObject
    {
        get
        {
            // This is an exact, case-sensitive match against "GameObject".
            return TypeName == "GameObject";
        }
    }
    /// <summary>
    /// 对引用的变量
    /// </summary>
    private GameObject _gameObject;

    public UnityEngine.Object value;

    public UnityEngine.Object Value
    {
        get
        {
            if (isGameObject)
            {
                return gameObject;
            }
            else if (gameObject)
            {
                return _gameObject.GetComponent(TypeName);
            }
            return null;
        }
    }

    public GameObject gameObject
    {
        get
        {
            // Unity's overloaded comparison treats a destroyed object as null, which makes
            // resolution run again. While the cache is live, later changes to value or TypeName
            // are not seen.
            if (_gameObject != null)
            {
                return _gameObject;
            }
            if (isGameObject)
            {
                // If TypeName is "GameObject" but value is a Component, the cast gives null and
                // nothing is cached.
                _gameObject = value as GameObject;
            }
            else if (value != null)
            {
                if (value.GetType() == typeof(GameObject))
                {
                    _gameObject = (GameObject)value;
                    return _gameObject;
                }
                // When TypeName is not "GameObject", value is expected to be a GameObject or a
                // Component; other objects resolve to no GameObject.
                var ptrClassObj = value as Component;
                if (ptrClassObj)
                {
                    _gameObject = ptrClassObj.gameObject;
                }
            }
            return _gameObject;
        }
    }
    public string TypeName;

    private void Dispose()
    {
        // Only the reference is cleared; a GameObject already cached in _gameObject remains.
        value = null;
    }
}

[CustomLuaClassAttribute]
public class WindowControl : ScriptBehaviour
{
    public WindowControl()
    {

    }

    public virtual void Initialize()
    {

    }

    /// <summary>
    /// Because of "new", this property hides Component.gameObject only when the object is accessed
    /// through a WindowControl reference. Through a Component reference, Unity's own property is
    /// used.
    /// </summary>
    public new GameObject gameObject
    {
        get
        {
            return _gameObject;
        }
    }

    public new Transform transform
    {
        get
        {
            return _transform;
        }
    }

    #region 生命周期
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Dispose runs after the base teardown, so overrides see the state left by
        // ScriptBehaviour.OnDestroy.
        Dispose();
    }

    public virtual void Dispose()
    { 
    
    }
    #endregion
}
