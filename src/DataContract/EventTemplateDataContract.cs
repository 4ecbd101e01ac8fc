/*
 * Defines the serializable shapes for event-template requests and responses, with no logic of
 * their own. A request carries one event's codes, names, dates, times, status, participants and a
 * nested schedule in which each plan lists segments, alongside a second, top-level segment list.
 * The main response returns lookup and detail lists, Gridview rows, flags and server dates, and a
 * second response pairs a detail list with a bool. Only members marked DataMember are serialized,
 * each under its own member name unless Name overrides it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class RequestEventTemplateEntity
    {
        [DataMember]
        public string ClientCode { get; set; }
        [DataMember]
        public string TemplateCode { get; set; }
        [DataMember]
        public string EventCode { get; set; }

        /// <summary>
        /// Eventname and EventName are separate members with separate wire names, because the
        /// default data-member name keeps the member's casing; a payload key fills only the member
        /// whose casing matches exactly, and the other stays null.
        /// </summary>
        [DataMember]
        public string Eventname { get; set; }
        [DataMember]
        public string EventName { get; set; }
        /// <summary>
        /// plans and segments are public fields rather than properties, which DataMember serializes
        /// as well. Neither list is initialized, so a payload without the key leaves it null and
        /// callers must check before iterating.
        /// </summary>
        [DataMember(Name = "plans")]
        public List<plans> plans;
        [DataMember(Name = "segments")]
        public List<segments> segments;
        /// <summary>
        /// StartDate, Startdate and startdate, and likewise the end-date and time variants below,
        /// are distinct members that each take a value only from a key with the same casing. All of
        /// them are strings, so no date or time format is checked when reading.
        /// </summary>
        [DataMember]
        public string StartDate { get; set; }
        [DataMember]
        public string Startdate { get; set; }
        [DataMember]
        public string startdate { get; set; }
        [DataMember]
        public string EndDate { get; set; }
        [DataMember]
        public string Enddate { get; set; }
        
        [DataMember]
        public string enddate { get; set; }
        [DataMember]
        public string StartTime { get; set; }
        [DataMember]
        public string EndTime { get; set; }
        [DataMember]
        public string starttime { get; set; }
        [DataMember]
        public string Endtime { get; set; }
        [DataMember]
        public string endtime { get; set; }

        [DataMember]
        public string selectedEventtype { get; set; }

        [DataMember]
        public string selectedEventStatus { get; set; }
       
        [DataMember]
        public string EventTypeCode { get; set; }
        [DataMember]
        public string EventTypename { get; set; }
        [DataMember]
        public string EventStatusCode { get; set; }
        [DataMember]
        public string EventStatusname { get; set; }
       
        [DataMember]
        public string Comments { get; set; }
        [DataMember]
        public string RecordStatus { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public string ParticipantCode { get; set; }
        [DataMember]
        public string Eventvenue { get; set; }
        [DataMember]
        public string Filename { get; set; }
        [DataMember]
        public List<EventTemplateParticipants> lstEventTemplateParticipants { get; set; }
        [DataMember]
        public string action { get; set; }
        /// <summary>
        /// count is an int, so a payload that omits it reads as 0 rather than null.
        /// </summary>
        [DataMember]
        public int count { get; set; }
        [DataMember]
        public string EventCreatorRole { get; set; }

    }
    [DataContract]
    public class plans
    {
        [DataMember]
        public string category { get; set; }
        [DataMember]
        public string date { get; set; }
        /// <summary>
        /// Each plan holds its own segment list under the same "segments" key as the request's
        /// top-level list, but the two lists are separate objects.
        /// </summary>
        [DataMember(Name = "segments")]
        public List<segments> segments;
    }
    [DataContract]
    public class segments
    {
        /// <summary>
        /// start and duration are ints, so a segment that omits either reads it as 0.
        /// </summary>
        [DataMember]
        public int start { get; set; }
        [DataMember]
        public int duration { get; set; }
        [DataMember]
        public string plancode { get; set; }
    }
    [DataContract]
    public class EventTemplateParticipants
    {
        [DataMember]
        public string ClientCode { get; set; }
        [DataMember]
        public string TemplateCode { get; set; }
        [DataMember]
        public string EventCode { get; set; }
        [DataMember]
        public string EventParticipantCode { get; set; }
        [DataMember]
        public string ParticipantTypecode { get; set; }
        [DataMember]
        public string ParticipantTypename { get; set; }
        [DataMember]
        public string Participantcode { get; set; }
        [DataMember]
        public string Participantname { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string Teamname { get; set; }
        [DataMember]
        public string PlayerCode { get; set; }
        [DataMember]
        public string Playername { get; set; }
        [DataMember]
        public string RecordStatus { get; set; }
        /// <summary>
        /// The availability flags are strings, not bools, so whatever text the sender uses passes
        /// through unchanged.
        /// </summary>
        [DataMember]
        public string IsAvailable { get; set; }
        [DataMember]
        public string IsAvailableEvent { get; set; }
        [DataMember]
        public string IsAvailableStartDate { get; set; }
        [DataMember]
        public string IsAvailableStartTime { get; set; }
        [DataMember]
        public string AcceptanceStatus { get; set; }
        [DataMember]
        public string AttendanceStatus { get; set; }
    }
    /// <summary>
    /// Gridview uses the lowercase startdate, starttime, enddate and endtime keys, matching the
    /// lowercase request members rather than StartDate.
    /// </summary>
    [DataContract]
    public class Gridview
    {
        [DataMember]
        public string Trainingcode { get; set; }
        [DataMember]
        public string Trainingname { get; set; }
        [DataMember]
        public string startdate { get; set; }
        [DataMember]
        public string starttime { get; set; }
        [DataMember]
        public string enddate { get; set; }
        [DataMember]
        public string endtime { get; set; }
        [DataMember]
        public string Venue { get; set; }
        [DataMember]
        public string Trainingstatus { get; set; }
        [DataMember]
        public string Trainingstatuscode { get; set; }
        [DataMember]
        public string Teamname { get; set; }
        [DataMember]
        public string Participantname { get; set; }
    }
    
    [DataContract]
    public class ResponseEventTemplateEntity
    {
        /// <summary>
        /// The attribute still applies to ListTrainingType despite the blank line, since an
        /// attribute attaches to the next declaration.
        /// </summary>
        [DataMember]
        
        public List<Gridview> ListTrainingType { get; set; }
        [DataMember]
        public List<EventTypeDetails> ListEventTypeDetails { get; set; }
        [DataMember]
        public List<EventStatusDetails> ListEventStatusDetails { get; set; }
        [DataMember]
        public List<ParticipantsTypeDetails> ListParticipantsTypeDetails { get; set; }
        [DataMember]
        public List<PlayerTeamDetails> ListPlayerTeamDetails { get; set; }
        [DataMember]
        public List<ParticipantsDetails> ListParticipantsDetails { get; set; }
        [DataMember]
        public List<EventTemplateDetails> ListEventTemplateDetails { get; set; }
        [DataMember]
        public List<EventTemplateParticipants> ListEventTemplateParticipantsDetails { get; set; }
        [DataMember]
        public List<EventDetailsEntity> lstEventDetailsEntity { get; set; }

        [DataMember]
        public List<EventDetailsEntity> lstEventDetailsByMonth { get; set; }

        [DataMember]
        public List<EventDetailsEntity> lstEventDetailsByConflicts { get; set; }
        /// <summary>
        /// currentdate is serialized as a DateTime while ServerDate is a plain string, so the two
        /// are set independently.
        /// </summary>
        [DataMember]
        public DateTime currentdate { get; set; }
        [DataMember]
        public string ServerDate { get; set; }
        [DataMember]
        public bool result { get; set; }
        [DataMember]
        public bool intresult { get; set; }
        /// <summary>
        /// This "plans" key holds plain strings, whereas the request's "plans" key holds plan
        /// objects, so the same key has a different shape in each direction.
        /// </summary>
        [DataMember(Name = "plans")]
        public List<string> plans;
        [DataMember(Name = "lstPlans")]
        public List<TrainingInput> lstPlans;
    }
    /// <summary>
    /// Carries only a list of EventTemplateDetails and a bool, a narrower shape than
    /// ResponseEventTemplateEntity.
    /// </summary>
    [DataContract]
    public class ResponseValidateEventParticipants
    {
        [DataMember]
        public List<EventTemplateDetails> lstEventParticipantsDetailsByConflicts { get; set; }

        [DataMember]
        public bool result { get; set; }

    }
}
