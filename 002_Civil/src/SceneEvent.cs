/// <summary>
/// Scene lifecycle events 0 to 4, passed to SceneListener.Execute.
/// </summary>
[CustomLuaClass]
public enum SceneEvent
{
    seNull = 0,
    seCreate = 1,
    seExit = 2,
    seDestory = 3,
    seInto = 4,
}
