/*
 * Defines a serializable record of five string members sent under keys equal to their names, with
 * the three week values and RoleCount carried as text rather than numbers.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachLoginDetails
    {
        [DataMember(Name = "Role")]
        public string Role { get; set; }
        [DataMember(Name = "FirstWeek")]
        public string FirstWeek { get; set; }
        [DataMember(Name = "SecondWeek")]
        public string SecondWeek { get; set; }
        [DataMember(Name = "ThirdWeek")]
        public string ThirdWeek { get; set; }
        [DataMember(Name = "RoleCount")]
        public string RoleCount { get; set; }
    }
}
