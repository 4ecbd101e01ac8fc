/*
 * Defines a serializable profile record of eleven string members, each sent under a key equal to
 * its property name. No member is validated or converted here.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachProfile
    {
        [DataMember(Name = "CoachUser")]
        public string CoachUser { get; set; }
        [DataMember(Name = "CoachDOB")]
        public string CoachDOB { get; set; }
        [DataMember(Name = "CoachCountry")]
        public string CoachCountry { get; set; }
        [DataMember(Name = "CoachNationality")]
        public string CoachNationality { get; set; }
        [DataMember(Name = "CoachBirthPlace")]
        public string CoachBirthPlace { get; set; }
        /// <summary>
        /// The photo travels as a plain string, so its format is set entirely by the code that
        /// fills it.
        /// </summary>
        [DataMember(Name = "CoachPhoto")]
        public string CoachPhoto { get; set; }
        [DataMember(Name = "CoachTeam")]
        public string CoachTeam { get; set; }
        [DataMember(Name = "CoachSpec")]
        public string CoachSpec { get; set; }
        [DataMember(Name = "CoachGame")]
        public string CoachGame { get; set; }
        /// <summary>
        /// Weight and height are strings with no unit attached, so any arithmetic needs a parse
        /// first.
        /// </summary>
        [DataMember(Name = "CoachWeight")]
        public string CoachWeight { get; set; }
        [DataMember(Name = "CoachHeight")]
        public string CoachHeight { get; set; }
    }

}
