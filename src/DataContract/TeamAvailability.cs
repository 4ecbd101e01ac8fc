/*
 * Declares CoachPlayerAvailability, a serializable record of fourteen string members each keyed by
 * its property name. Availability, display class, title, photos, user and team codes and the event
 * date all pass through as text. The serializer does no conversion or checking of any of them.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachPlayerAvailability
    {
        [DataMember(Name = "Player")]
        public string Player { get; set; }
        /// <summary>
        /// Availability is a string, not a bool, so readers compare it against whatever text the
        /// sender uses.
        /// </summary>
        [DataMember(Name = "PlayerAvailable")]
        public string PlayerAvailable { get; set; }
        [DataMember(Name = "PlayerAvailableClass")]
        public string PlayerAvailableClass { get; set; }
        /// <summary>
        /// The key keeps the spelling PlayerAvailableTittle, so it must stay as written to match
        /// payloads.
        /// </summary>
        [DataMember(Name = "PlayerAvailableTittle")]
        public string PlayerAvailableTittle { get; set; }
        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto { get; set; }
        [DataMember(Name = "CoachImage")]
        public string CoachImage { get; set; }
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Rolcode")]
        public string Rolcode { get; set; }
        [DataMember(Name = "Usercode")]
        public string Usercode { get; set; }
        /// <summary>
        /// EventDate is text with no fixed format here, so sender and reader must agree on one.
        /// </summary>
        [DataMember(Name = "EventDate")]
        public string EventDate { get; set; }
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
    }
}
