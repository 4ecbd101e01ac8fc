/*
 * Defines a serializable record of six string members, each sent under a wire key equal to its
 * property name; dates and counts are carried as text, so whoever reads them does any parsing.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class BowlingLoad
    {
        /// <summary>
        /// If a Name value changes, payloads that still use the old key will no longer fill this
        /// property.
        /// </summary>
        [DataMember(Name = "BLDailyDate")]
        public string BLDailyDate { get; set; }
        [DataMember(Name = "BLDailyBallCount")]
        public string BLDailyBallCount { get; set; }
        [DataMember(Name = "BLWeek")]
        public string BLWeek { get; set; }
        [DataMember(Name = "BLWeekCount")]
        public string BLWeekCount { get; set; }
        [DataMember(Name = "BLMonth")]
        public string BLMonth { get; set; }
        [DataMember(Name = "BLMonthBallCount")]
        public string BLMonthBallCount { get; set; }
    }
}
