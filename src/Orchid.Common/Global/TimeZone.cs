using System;

namespace Orchid.Common.Global
{
    /// <summary>
    /// Time zone queries.
    /// </summary>
    public static class TimeZone
    {
        /// <summary>
        /// The system time zone of that id.
        /// </summary>
        public static TimeZoneInfo ById(string id) => TimeZoneInfo.FindSystemTimeZoneById(id);
    }
}
