using System;

public class TimeManager
{
    public static readonly TimeManager Instance = new TimeManager();

    private long offset;

    /// <summary>
    /// The server clock in milliseconds since 1970. The heartbeat sets it; between heartbeats it
    /// runs on with the local clock.
    /// </summary>
    public long ServerTimeNow
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + offset; }
        set { offset = value - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
    }

    /// <summary>
    /// Milliseconds as "hh:mm:ss".
    /// </summary>
    public static string FormatTime(long millis)
    {
        return TimeUtility.FormatSecTime(millis, 3);
    }
}
