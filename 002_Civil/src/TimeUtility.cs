/*
 * Turns millisecond counts into display strings and checks whether the server's current time falls
 * in a weekly schedule. The formatters take their values as arguments, while NowTimeSpan and
 * IsScheduledTime read TimeManager.Instance.ServerTimeNow. The dated methods treat their input as
 * milliseconds since the 1970 UTC epoch and show the result in local time.
 */
using System;

public class TimeUtility
{
    public TimeUtility()
    {
    }

    /// <summary>
    /// 格式化秒时间 类型支持 天 时 具体到秒
    /// </summary>
    /// <param name="Tr"></param>
    /// <param name="type">1:00(秒) 2:0:00(分钟+秒) 3:0:0:00(小时+分钟+秒)</param>
    /// <returns></returns>
    public static string FormatSecTime(long Tr, int type = 1)
    {
        // Tr is split into days, hours, minutes and seconds by repeated subtraction and integer
        // division. Hours therefore stay below 24, because whole days are taken out first. For
        // example, Tr = 3,723,000 gives 1 hour, 2 minutes and 3 seconds, so type 3 yields
        // "01:02:03", type 2 yields "02:03" and type 1 yields "3".
        string str = string.Empty;
        long days = Tr / 86400000;//一天的额毫秒=（1000*60*60*24）=86400000
        long hours = (Tr - days * 86400000) / 3600000;//小时=天一共=时+分+秒  所以要减去剩余的秒，在除以一小时剩余的秒
        long minutes = ((Tr - days * 86400000) - hours * 3600000) / 60000;//分
        long seconds = (((Tr - days * 86400000) - hours * 3600000) - minutes * 60000) / 1000;//秒
        // Type 1 gives only the seconds part (0–59), not the total seconds, and it is not padded.
        // A type other than 1, 2 or 3 returns the empty string.
        if (type == 1)
        {
            str = seconds.ToString();
        }
        else if (type == 2)
        {
            str = ((minutes > 9) ? minutes.ToString() : ("0" + minutes)) + ":" + ((seconds > 9) ? seconds.ToString() : ("0" + seconds));
        }
        else if (type == 3)
        {
            str = ((hours > 9) ? hours.ToString() : ("0" + hours)) + ":" + ((minutes > 9) ? minutes.ToString() : ("0" + minutes)) + ":" + ((seconds > 9) ? seconds.ToString() : ("0" + seconds));
        }
        return str;
    }

    public static string FormatDate(long millisecondDate)
    {
        // millisecondDate counts milliseconds from the UTC 1970 epoch; the sum is converted to
        // local time, with the offset of that date, so the result shows local clock time.
        var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(millisecondDate).ToLocalTime();
        
        // The result is zero-padded 24-hour "MM/dd HH:mm:ss" with no year, so 7 March 09:05:02
        // becomes "03/07 09:05:02".
        return string.Format("{0:00}/{1:00}", dt.Month, dt.Day) + " " + string.Format("{0:00}:{1:00}:{2:00}", dt.Hour, dt.Minute, dt.Second);
    }

    public static string FormatLongDate(long millisecondDate)
    {
        var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(millisecondDate).ToLocalTime();
        return Convert.ToDateTime(dt).ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static TimeSpan NowTimeSpan(long Tr)
    {
        // Both instants are built on the same local epoch base, so the base cancels in the
        // subtraction. The result is ServerTimeNow minus Tr in milliseconds: a Tr 5000 ms before
        // server now gives 5 seconds, and a Tr in the future gives a negative span.
        DateTime Jan1_1970InLocal = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long SinceJan1_1970 = Jan1_1970InLocal.Ticks;
        var dt = new DateTime(SinceJan1_1970 + (Tr * TimeSpan.TicksPerMillisecond));
        var nowDt = new DateTime(SinceJan1_1970 + (TimeManager.Instance.ServerTimeNow * TimeSpan.TicksPerMillisecond));

        var start = new TimeSpan(dt.Ticks);
        var end = new TimeSpan(nowDt.Ticks);
        return end - start;
    }

    public static bool IsScheduledTime(string stratTime, string endTime, listFairPlayWeekt[] weeks)
    {
        var nowDt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(TimeManager.Instance.ServerTimeNow).ToLocalTime();
        var nextDt = nowDt;

        var week = (int)nextDt.DayOfWeek;
        var boolWeek = false;
        for (int i = 0; i < weeks.Length; i++)
        {
            // Entries of 7 are rewritten to 0 in the caller's array, to match DayOfWeek's Sunday.
            // The loop breaks at the first match, so entries after it stay unchanged. An empty
            // array yields false.
            if (weeks[i].week == 7) weeks[i].week = 0;
            if (weeks[i].week == week)
            {
                boolWeek = true;
                break;
            }
        }

        if (boolWeek)
        {
            var serverNow = nextDt.TimeOfDay;
            var time1 = DateTime.Parse(stratTime, System.Globalization.DateTimeFormatInfo.InvariantInfo).TimeOfDay;

            // An end of "24:00:00" is treated as the end of the day, so any time at or after the
            // start matches.
            if (endTime == "24:00:00")
            {
                return serverNow >= time1;
            }
            var time2 = DateTime.Parse(endTime, System.Globalization.DateTimeFormatInfo.InvariantInfo).TimeOfDay;

            // The start is inclusive and the end exclusive. The window must not cross midnight: if
            // the start is later than the end, no time matches.
            if (serverNow >= time1 && serverNow < time2)
            {
                return true;
            }
        }
        return false;
    }
}
