using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ThirdRailsCore.Helpers
{
    public static class CommonUtils
    {
        /// <summary>
        /// Version of the running program, for example "1.0.0.0".
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly() ?? typeof(CommonUtils).Assembly;
                return assembly.GetName().Version.ToString();
            }
        }

        public static string GetRoundedTwoDigitsDouble(double value)
        {
            return Math.Round(value, 2).ToString("0.00");
        }

        public static string GetTwodigitFloatString(float value)
        {
            return ((int)value).ToString("00");
        }

        /// <summary>
        /// Speed rounded to whole units, so a standing train reads exactly 0.
        /// </summary>
        public static float GetRoundedSpeed(this float speed)
        {
            return (float)Math.Round(speed, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Time elapsed from startTimestamp to timestamp (both "HH:mm:ss") as "HH:mm:ss"; a run
        /// past midnight wraps. Text that does not parse gives "00:00:00".
        /// </summary>
        public static string GetTimeFromStart(string timestamp, string startTimestamp)
        {
            if (!TimeSpan.TryParse(timestamp, CultureInfo.InvariantCulture, out TimeSpan now) ||
                !TimeSpan.TryParse(startTimestamp, CultureInfo.InvariantCulture, out TimeSpan start))
            {
                return "00:00:00";
            }
            TimeSpan elapsed = now - start;
            if (elapsed < TimeSpan.Zero)
                elapsed = elapsed.Add(TimeSpan.FromDays(1));
            return elapsed.ToString("hh\\:mm\\:ss");
        }

        /// <summary>
        /// The name the radar gives a broadcaster's position: a hash of the view id, so a follow
        /// link does not show the id itself.
        /// </summary>
        public static string GetUniqueName(string viewId)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(viewId ?? string.Empty));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static string[] GetLiterals<TEnum>() where TEnum : struct
        {
            return Enum.GetNames(typeof(TEnum));
        }

        /// <summary>
        /// Station texts may be "CODE|Name"; announcements use the name after the pipe.
        /// </summary>
        public static string GetRidOfPipelineInAnnouncement(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            int index = text.IndexOf('|');
            return index >= 0 ? text.Substring(index + 1) : text;
        }

        /// <summary>
        /// Today at the given "HH:mm" (or "HH:mm:ss") time; text that does not parse gives today at
        /// midnight.
        /// </summary>
        public static DateTime GetDateTimeFromTime(string time)
        {
            if (TimeSpan.TryParse(GetFormattedTime(time), CultureInfo.InvariantCulture, out TimeSpan ts)
                && ts >= TimeSpan.Zero && ts < TimeSpan.FromDays(1))
            {
                return DateTime.Today.Add(ts);
            }
            return DateTime.Today;
        }

        public static DateTime RoundUpTimeToNearestMinute(DateTime dateTime)
        {
            long ticks = (dateTime.Ticks + TimeSpan.TicksPerMinute - 1) / TimeSpan.TicksPerMinute * TimeSpan.TicksPerMinute;
            return new DateTime(ticks, dateTime.Kind);
        }

        public static DateTime GetCurrentUKTime()
        {
            foreach (string id in new[] { "GMT Standard Time", "Europe/London" })
            {
                try
                {
                    return TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, id);
                }
                catch (TimeZoneNotFoundException)
                {
                }
                catch (InvalidTimeZoneException)
                {
                }
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Brings a time text to "HH:mm": "9:5" gives "09:05", "1430" gives "14:30" and
        /// "14:30:15" gives "14:30". Other text comes back unchanged.
        /// </summary>
        public static string GetFormattedTime(string time)
        {
            if (string.IsNullOrWhiteSpace(time))
                return time;
            string value = time.Trim();
            if (value.Length == 4 && value.All(char.IsDigit))
                value = value.Substring(0, 2) + ":" + value.Substring(2);
            string[] parts = value.Split(':');
            if (parts.Length >= 2 && int.TryParse(parts[0], out int hours) && int.TryParse(parts[1], out int minutes)
                && hours >= 0 && hours < 24 && minutes >= 0 && minutes < 60)
            {
                return hours.ToString("00") + ":" + minutes.ToString("00");
            }
            return time;
        }

        /// <summary>
        /// A departure time as spoken in English: "14:00" gives "14 o'clock", "14:05" gives
        /// "14 oh 5" and "14:35" gives "14 35".
        /// </summary>
        public static string GetSpeakableTime(string time, string oclockWord)
        {
            string formatted = GetFormattedTime(time);
            string[] parts = (formatted ?? string.Empty).Split(':');
            if (parts.Length != 2 || !int.TryParse(parts[0], out int hours) || !int.TryParse(parts[1], out int minutes))
                return time;
            if (minutes == 0)
                return $"{hours} {oclockWord}";
            if (minutes < 10)
                return $"{hours} oh {minutes}";
            return $"{hours} {minutes}";
        }
    }
}
