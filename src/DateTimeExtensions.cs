/*
 * Converts a DateTime to whole milliseconds since the Unix epoch, as an extension method.
 */
using System;

namespace ALRILIX {
    public static class DateTimeExtensions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1);

        public static long ToUnixTime(this DateTime dateTime)
        {
            // Kind is not consulted, and integer division drops sub-millisecond ticks; for
            // example, one day after the epoch gives 86,400,000, and earlier times give negative
            // values.
            return (dateTime - UnixEpoch).Ticks / TimeSpan.TicksPerMillisecond;
        }
    }
}
