/*
 * Declares plain serializable data holders for training plans, training time segments, event
 * templates and event participants, with no behaviour beyond storing values. Each [DataMember]
 * member is read and written by the WCF DataContractSerializer through its public property or
 * field, while the private backing fields themselves carry no attribute. Dates, times, durations
 * and flags are all kept as strings, so their format is fixed only by whatever code fills and
 * reads them. Instances share no state, need no call order and can be filled in any sequence.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    /// <summary>
    /// One flat contract for many training operations: plan, participant, event, team and date
    /// fields sit side by side, and a caller sets only the ones its operation uses. Members left
    /// unset keep their default, null for every string and list, and the serializer writes them as
    /// nil rather than skipping them.
    /// </summary>
    [DataContract]
    public class TrainingInput
    {
        /// <summary>
        /// Backing fields are only reached through the matching [DataMember] properties below, so
        /// renaming a field changes nothing on the wire, but renaming a property changes the data
        /// member name that clients must match.
        /// </summary>
        private string _Participantcode;
        /// <summary>
        /// Three separate lists of Participantof with near-identical names; each has its own field
        /// and property, so filling one leaves the other two untouched and null.
        /// </summary>
        private List<Participantof> _Participantcodelist;
        private List<Participantof> _Participantcodes;
        private List<Participantof> _Participantcoded;
        private string _Trainingnames;
        private string _Participantcoding;
        private string _Clientcode;
        private string _Username;
        private string _Userreferencecode;
        private string _CreatedBy;
        private string _ParticipantType;
        private string _ParticipantTypecode;
        private string _ParticipantTypedescription;
        private string _TeamCode;
        private string _TemplateCode;
        private string _ModifiedBy;
        private string _Participantname;
        private string _EventCode;
        private string _IntervalDuration;
        private string _IsDrop;
        private string _RoleCode;
        private string _Playercode;
        private string _FromDate;
        private string _ToDate;
        private string _Trainingname;
        private string _Trainingcode;
        private string _starttime;
        private string _endtime;
        private string _DurationTime;
        private string _Performance;
        private string _Comments;
        private string _Eventname;
        private string _Eventcode;
        private string _startdate;
        private string _enddate;
        private string _Getdate;
        private string _Getday;
        private string _Teamname;
        private string _Teamcode;
        /// <summary>
        /// Public field rather than property, serialized directly because of [DataMember]; the
        /// explicit Name fixes the wire name, so renaming the field in C# keeps clients working as
        /// long as Name is left alone.
        /// </summary>
        [DataMember(Name = "lstPlans")]
        public List<TrainingInput> lstPlans;
        [DataMember(Name = "lstTrainingPlans")]
        public List<TrainingInput> lstTrainingPlans;
        [DataMember(Name = "lstparticipantdetails")]
        public List<TrainingInput> lstparticipantdetails;
        /// <summary>
        /// Unlike the three lists above it, this field has no explicit Name, so its wire name
        /// follows the C# identifier and renaming the field breaks any client that uses the old
        /// name.
        /// </summary>
        [DataMember]
        public List<MedicalSurgery_Playercode> SelectedParticipantList;
        private string _selectedTeam;
        private string _PlanName;
        private string _PlanCode;
        private string _Duration;
        private string _Distance;
        private string _Description;
        private string _ErrorStatus;

        /// <summary>
        /// Every property in this class follows the same pattern: a getter and setter over a
        /// private field, with no validation, trimming or null checks, so whatever the caller
        /// assigns is stored and serialized unchanged.
        /// </summary>
        [DataMember]
        public string Participantcode
        {
            get { return _Participantcode; }
            set { _Participantcode = value; }
        }

        /// <summary>
        /// Getter returns the stored list reference itself, so a caller that adds items through it
        /// changes this object's state directly; no list is created on first use, so code must
        /// check for null before iterating.
        /// </summary>
        [DataMember]
        public List<Participantof> Participantcodelist
        {
            get { return _Participantcodelist; }
            set { _Participantcodelist = value; }
        }


        [DataMember]
        public List<Participantof> Participantcodes
        {
            get { return _Participantcodes; }
            set { _Participantcodes = value; }
        }

        [DataMember]
        public List<Participantof> Participantcoded
        {
            get { return _Participantcoded; }
            set { _Participantcoded = value; }
        }

        [DataMember]
        public string Trainingnames
        {
            get { return _Trainingnames; }
            set { _Trainingnames = value; }
        }

        [DataMember]
        public string Participantcoding
        {
            get { return _Participantcoding; }
            set { _Participantcoding = value; }
        }
        [DataMember]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        [DataMember]
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        [DataMember]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
        [DataMember]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [DataMember]
        public string ParticipantType
        {
            get { return _ParticipantType; }
            set { _ParticipantType = value; }
        }
        [DataMember]
        public string ParticipantTypecode
        {
            get { return _ParticipantTypecode; }
            set { _ParticipantTypecode = value; }
        }
        [DataMember]
        public string ParticipantTypedescription
        {
            get { return _ParticipantTypedescription; }
            set { _ParticipantTypedescription = value; }
        }
        /// <summary>
        /// TeamCode here and Teamcode further down differ only in letter case; data member names
        /// are case-sensitive, so they travel as two separate values, and a client that sets one
        /// leaves the other null.
        /// </summary>
        [DataMember]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }

        [DataMember]
        public string TemplateCode
        {
            get { return _TemplateCode; }
            set { _TemplateCode = value; }
        }

        [DataMember]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }
        [DataMember]
        public string Participantname
        {
            get { return _Participantname; }
            set { _Participantname = value; }
        }
        /// <summary>
        /// Counterpart of Eventcode below, which differs only in the case of one letter; both are
        /// separate members with separate fields, so code must read the same spelling that the
        /// sender filled.
        /// </summary>
        [DataMember]
        public string EventCode
        {
            get { return _EventCode; }
            set { _EventCode = value; }
        }
        [DataMember]
        public string IntervalDuration
        {
            get { return _IntervalDuration; }
            set { _IntervalDuration = value; }
        }
        /// <summary>
        /// IsDrop is a string, not a bool, so any text can be stored; the class itself puts no
        /// limit on which values are accepted.
        /// </summary>
        [DataMember]
        public string IsDrop
        {
            get { return _IsDrop; }
            set { _IsDrop = value; }
        }
        [DataMember]
        public string RoleCode
        {
            get { return _RoleCode; }
            set { _RoleCode = value; }
        }
        [DataMember]
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }
        /// <summary>
        /// FromDate and ToDate are plain strings, so no parsing or range check happens here;
        /// comparing them as dates is left to the consuming code and depends on the format the
        /// sender used.
        /// </summary>
        [DataMember]
        public string FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }
        [DataMember]
        public string ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }
        [DataMember]
        public string Trainingname
        {
            get { return _Trainingname; }
            set { _Trainingname = value; }
        }
        [DataMember]
        public string Trainingcode
        {
            get { return _Trainingcode; }
            set { _Trainingcode = value; }
        }

        /// <summary>
        /// Lowercase start and end time and date members keep their spelling as wire names, so
        /// client payloads must use these exact lowercase keys.
        /// </summary>
        [DataMember]
        public string starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        [DataMember]
        public string endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        /// <summary>
        /// Duration-like values here and in IntervalDuration and Duration are strings, so a value
        /// such as "45" is not checked to be numeric and arithmetic needs an explicit parse by the
        /// caller.
        /// </summary>
        [DataMember]
        public string DurationTime
        {
            get { return _DurationTime; }
            set { _DurationTime = value; }
        }
        [DataMember]
        public string Performance
        {
            get { return _Performance; }
            set { _Performance = value; }
        }
        [DataMember]
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }
        [DataMember]
        public string Eventname
        {
            get { return _Eventname; }
            set { _Eventname = value; }
        }

        [DataMember]
        public string Eventcode
        {
            get { return _Eventcode; }
            set { _Eventcode = value; }
        }
        [DataMember]
        public string startdate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }
        [DataMember]
        public string enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        [DataMember]
        public string Getdate
        {
            get { return _Getdate; }
            set { _Getdate = value; }
        }
        [DataMember]
        public string Getday
        {
            get { return _Getday; }
            set { _Getday = value; }
        }

        /// <summary>
        /// Teamname and Teamcode pair with each other, while TeamCode above is an independent
        /// member with its own field.
        /// </summary>
        [DataMember]
        public string Teamname
        {
            get { return _Teamname; }
            set { _Teamname = value; }
        }

        [DataMember]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }
        }

        [DataMember]
        public string selectedTeam
        {
            get { return _selectedTeam; }
            set { _selectedTeam = value; }
        }

        [DataMember]
        public string PlanName
        {
            get { return _PlanName; }
            set { _PlanName = value; }
        }

        [DataMember]
        public string PlanCode
        {
            get { return _PlanCode; }
            set { _PlanCode = value; }
        }

        [DataMember]
        public string Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        [DataMember]
        public string Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }
        [DataMember]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// ErrorStatus is a free-text string with no meaning applied here; because the same type is
        /// used for input and output, a response can carry it next to the other fields the caller
        /// sent.
        /// </summary>
        [DataMember]
        public string ErrorStatus
        {
            get { return _ErrorStatus; }
            set { _ErrorStatus = value; }
        }




    }
    /// <summary>
    /// Integer pair marked for serialization; unlike the string fields elsewhere in this file,
    /// start and duration serialize as numbers.
    /// </summary>
    [DataContract]
    public class Trainingsegments
    {
        /// <summary>
        /// Both fields default to 0 and accept any int, including negatives; nothing here ties
        /// start plus duration to a range or checks for overflow.
        /// </summary>
        private int _start;
        private int _duration;
        [DataMember]
        public int start
        {
            get { return _start; }
            set { _start = value; }

        }
        [DataMember]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }


        }

    }


    /// <summary>
    /// Request shape for event templates, with one scalar value per event attribute plus a single
    /// participant list; the same auto-property-style getter and setter pattern applies, with no
    /// validation on assignment.
    /// </summary>
    [DataContract]
    public class RequestEventnameTemplateEntity
    {
        private string _ClientCode;
        private string _TemplateCode;
        private string _EventCode;
        private string _EventName;
        private string _StartDate;
        private string _EndDate;
        private string _StartTime;
        private string _EndTime;
        private string _EventTypeCode;
        private string _EventTypename;
        private string _EventStatusCode;
        private string _EventStatusname;
        private string _Comments;
        private string _RecordStatus;
        private string _CreatedBy;
        private string _ModifiedBy;
        private string _Participantcode;
        private string _Eventvenue;
        /// <summary>
        /// List element type is Participantof, not the EventTemplateParticipantsof class declared
        /// below, so the two types are not interchangeable in this member.
        /// </summary>
        private List<Participantof> _lstEventTemplateParticipants;

        [DataMember]
        public string ClientCode { get { return _ClientCode; } set { _ClientCode = value; } }
        [DataMember]
        public string TemplateCode { get { return _TemplateCode; } set { _TemplateCode = value; } }
        [DataMember]
        public string EventCode { get { return _EventCode; } set { _EventCode = value; } }
        [DataMember]
        public string EventName { get { return _EventName; } set { _EventName = value; } }
        [DataMember]
        public string StartDate { get { return _StartDate; } set { _StartDate = value; } }
        [DataMember]
        public string EndDate { get { return _EndDate; } set { _EndDate = value; } }
        [DataMember]
        public string StartTime { get { return _StartTime; } set { _StartTime = value; } }
        [DataMember]
        public string EndTime { get { return _EndTime; } set { _EndTime = value; } }
        [DataMember]
        public string EventTypeCode { get { return _EventTypeCode; } set { _EventTypeCode = value; } }
        [DataMember]
        public string EventTypename { get { return _EventTypename; } set { _EventTypename = value; } }
        [DataMember]
        public string EventStatusCode { get { return _EventStatusCode; } set { _EventStatusCode = value; } }
        [DataMember]
        public string EventStatusname { get { return _EventStatusname; } set { _EventStatusname = value; } }
        [DataMember]
        public string Comments { get { return _Comments; } set { _Comments = value; } }
        [DataMember]
        public string RecordStatus { get { return _RecordStatus; } set { _RecordStatus = value; } }
        [DataMember]
        public string CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        [DataMember]
        public string ModifiedBy { get { return _ModifiedBy; } set { _ModifiedBy = value; } }
        [DataMember]
        public string Participantcode { get { return _Participantcode; } set { _Participantcode = value; } }
        [DataMember]
        public string Eventvenue { get { return _Eventvenue; } set { _Eventvenue = value; } }
        /// <summary>
        /// Null until a caller assigns a list; the getter hands out the stored reference, so
        /// changes made through it show up in this object when it is serialized.
        /// </summary>
        [DataMember]
        public List<Participantof> lstEventTemplateParticipants { get { return _lstEventTemplateParticipants; } set { _lstEventTemplateParticipants = value; } }


    }
    /// <summary>
    /// Per-participant record for an event template, carrying team, player, availability and status
    /// values as strings. Unlike the other types in this file, the class itself has no
    /// [DataContract] attribute.
    /// </summary>
    public class EventTemplateParticipantsof
    {
        private string _ClientCode;
        private string _TemplateCode;
        private string _EventCode;
        private string _EventParticipantCode;
        private string _ParticipantTypecode;
        private string _ParticipantTypename;
        private string _Participantcode;
        private string _Participantname;
        /// <summary>
        /// TeamCode and Teamcode are two separate fields and properties whose names differ only in
        /// case, so each must be set and read by its exact spelling.
        /// </summary>
        private string _TeamCode;
        private string _Teamcode;
        private string _Teamname;
        private string _PlayerCode;
        private string _Playername;
        private string _RecordStatus;
        private string _IsAvailable;
        private string _IsAvailableEvent;
        private string _IsAvailableStartDate;
        private string _IsAvailableStartTime;
        private string _AcceptanceStatus;
        private string _AttendanceStatus;

        [DataMember]
        public string ClientCode { get { return _ClientCode; } set { _ClientCode = value; } }
        [DataMember]
        public string TemplateCode { get { return _TemplateCode; } set { _TemplateCode = value; } }
        [DataMember]
        public string EventCode { get { return _EventCode; } set { _EventCode = value; } }
        [DataMember]
        public string EventParticipantCode { get { return _EventParticipantCode; } set { _EventParticipantCode = value; } }
        [DataMember]
        public string ParticipantTypecode { get { return _ParticipantTypecode; } set { _ParticipantTypecode = value; } }
        [DataMember]
        public string ParticipantTypename { get { return _ParticipantTypename; } set { _ParticipantTypename = value; } }
        [DataMember]
        public string Participantcode { get { return _Participantcode; } set { _Participantcode = value; } }
        [DataMember]
        public string Participantname { get { return _Participantname; } set { _Participantname = value; } }
        [DataMember]
        public string TeamCode { get { return _TeamCode; } set { _TeamCode = value; } }
        [DataMember]
        public string Teamcode { get { return _Teamcode; } set { _Teamcode = value; } }
        [DataMember]
        public string Teamname { get { return _Teamname; } set { _Teamname = value; } }
        /// <summary>
        /// PlayerCode here is capitalised differently from Playercode in TrainingInput, so mapping
        /// between the two types must name each property explicitly.
        /// </summary>
        [DataMember]
        public string PlayerCode { get { return _PlayerCode; } set { _PlayerCode = value; } }
        [DataMember]
        public string Playername { get { return _Playername; } set { _Playername = value; } }
        [DataMember]
        public string RecordStatus { get { return _RecordStatus; } set { _RecordStatus = value; } }
        /// <summary>
        /// The availability members are strings rather than bools, so a value like "1", "Y" or
        /// "true" is stored as given; the shown code applies no parsing to any of them.
        /// </summary>
        [DataMember]
        public string IsAvailable { get { return _IsAvailable; } set { _IsAvailable = value; } }
        [DataMember]
        public string IsAvailableEvent { get { return _IsAvailableEvent; } set { _IsAvailableEvent = value; } }
        [DataMember]
        public string IsAvailableStartDate { get { return _IsAvailableStartDate; } set { _IsAvailableStartDate = value; } }
        [DataMember]
        public string IsAvailableStartTime { get { return _IsAvailableStartTime; } set { _IsAvailableStartTime = value; } }
        /// <summary>
        /// AcceptanceStatus and AttendanceStatus are separate free-text values; setting one never
        /// changes the other, and both stay null until assigned.
        /// </summary>
        [DataMember]
        public string AcceptanceStatus { get { return _AcceptanceStatus; } set { _AcceptanceStatus = value; } }
        [DataMember]
        public string AttendanceStatus { get { return _AttendanceStatus; } set { _AttendanceStatus = value; } }

    }
}
