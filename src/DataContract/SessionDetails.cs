/*
 * Defines a serializable record of six string members keyed by their property names. It has the
 * same shape as the bowling record but with its own keys, so neither type can stand in for the
 * other on the wire.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class SessionDetails
    {
        [DataMember(Name = "SDDailyDate")]
        public string SDDailyDate { get; set; }
        /// <summary>
        /// The ball count is text, so any summing or comparing needs a parse first.
        /// </summary>
        [DataMember(Name = "SDDailyBallCount")]
        public string SDDailyBallCount { get; set; }
        [DataMember(Name = "SDWeek")]
        public string SDWeek { get; set; }
        [DataMember(Name = "SDWeekCount")]
        public string SDWeekCount { get; set; }
        [DataMember(Name = "SDMonth")]
        public string SDMonth { get; set; }
        [DataMember(Name = "SDMonthBallCount")]
        public string SDMonthBallCount { get; set; }
    }
}
