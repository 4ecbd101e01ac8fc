/*
 * Defines a serializable record of three strings and one long, each keyed by its property name.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachUpcomingCompetition
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "Competition")]
        public string Competition { get; set; }
        /// <summary>
        /// Date is the only numeric member. If a payload omits it, the deserializer leaves it at 0.
        /// </summary>
        [DataMember(Name = "Date")]
        public long Date { get; set; }
        [DataMember(Name = "MatchType")]
        public string MatchType { get; set; }
    }
}
