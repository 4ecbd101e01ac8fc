/*
 * Defines a serializable event record whose members are all strings, so times, codes, colours and
 * statuses pass through unparsed. Because each wire key repeats its property name, renaming a
 * property in C# leaves the payload format unchanged, but editing a Name value does not.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachEventSchedule
    {
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "EventCode")]
        public string EventCode { get; set; }
        [DataMember(Name = "EventName")]
        public string EventName { get; set; }
        [DataMember(Name = "EventType")]
        public string EventType { get; set; }
        /// <summary>
        /// The start and end appear twice, as StartDateTime/EndDateTime and as StartDate/EndDate.
        /// Nothing here keeps each pair consistent, so the code that fills the object sets both.
        /// </summary>
        [DataMember(Name = "StartDateTime")]
        public string StartDateTime { get; set; }
        [DataMember(Name = "EndDateTime")]
        public string EndDateTime { get; set; }
        [DataMember(Name = "EventTypeName")]
        public string EventTypeName { get; set; }
        [DataMember(Name = "EventTypeColor")]
        public string EventTypeColor { get; set; }
        [DataMember(Name = "EventStatus")]
        public string EventStatus { get; set; }
        [DataMember(Name = "EventStatusName")]
        public string EventStatusName { get; set; }
        [DataMember(Name = "CurrentDate")]
        public string CurrentDate { get; set; }
        /// <summary>
        /// This flag is a string rather than a bool, so readers compare it as text. The key keeps
        /// this spelling, and correcting it would stop incoming data from matching.
        /// </summary>
        [DataMember(Name = "IsCreater")]
        public string IsCreater { get; set; }
        [DataMember(Name = "StartDate")]
        public string StartDate { get; set; }
        [DataMember(Name = "EndDate")]
        public string EndDate { get; set; }
    }
}
