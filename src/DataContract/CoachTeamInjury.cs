/*
 * Defines a serializable record of three strings, keyed by their property names.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachTeamInjury
    {
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Count is text, so totalling it needs a parse.
        /// </summary>
        [DataMember(Name = "Count")]
        public string Count { get; set; }
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
    }
}
