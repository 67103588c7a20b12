/// <summary>
/// Fort states 0 to 2; LOCK is another name for closed.
/// </summary>
public enum FortState
{
    closed = 0,
    opened = 1,
    capture = 2,
    LOCK = closed,
}
