/*
 * Declares the data contracts returned for event scheduling. The response types wrap lists of
 * event types, statuses, participant types, participants, templates and conflicting events,
 * together with a bool result flag. Each class keeps a private backing field for each value and
 * exposes it through a [DataMember] property, so the serializer reads and writes plain get/set
 * pairs with no validation or defaults. A few public fields in ResponseEventnameTemplateEntityof
 * lack [DataMember], so they are not part of the serialized contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace ALRILIX.DataContract
{
    /// <summary>
    /// A participant row with a code, a name, a type and the further strings Participantcoded and
    /// Participantcodes. Each property stores and returns its field unchanged, and any member left
    /// unset serializes as null.
    /// </summary>
    [DataContract]
    public class Participantof
    {
        #region Variables

        /// <summary>
        /// These backing fields start as null, and nothing in this class trims, checks or fills
        /// them.
        /// </summary>
        private string _participantcode;
        private string _participantname;
        private string _participanttype;
        private string _participantcoded;
        private string _participantcodes;

        #endregion

        #region Property

        [DataMember]
        public string Participantcode
        {
            get { return this._participantcode; }
            set { this._participantcode = value; }
        }

        [DataMember]
        public string Participantname
        {
            get { return this._participantname; }
            set { this._participantname = value; }
        }

        [DataMember]
        public string Participanttype
        {
            get { return this._participanttype; }
            set { this._participanttype = value; }
        }

        [DataMember]
        public string Participantcoded
        {
            get { return this._participantcoded; }
            set { this._participantcoded = value; }
        }

        [DataMember]
        public string Participantcodes
        {
            get { return this._participantcodes; }
            set { this._participantcodes = value; }
        }

        #endregion
    }

    /// <summary>
    /// A response that gathers lookup lists and template details for an event, along with a result
    /// flag and a date held in two forms, currentdate and ServerDate. Every list is null until
    /// assigned, so a reader must check each one before iterating.
    /// </summary>
    [DataContract]
    public class ResponseEventnameTemplateEntityof
    {
        #region Variables

        /// <summary>
        /// This public field has no [DataMember], so the data contract serializer skips it and its
        /// value exists only on the in-memory object. The same holds for ListParticipantsDetail and
        /// traininglisted below.
        /// </summary>
        public List<MedicalSurgery_Playercode> lstEventTemplateParticipants;

        private List<EventTypeDetails> _listEventTypeDetails;
        private List<EventStatusDetails> _listEventStatusDetails;
        private List<ParticipantsTypeDetail> _listParticipantsTypeDetails;
        private List<ParticipantsDetailof> _listParticipantsDetails;
        private List<EventTemplateDetails> _listEventTemplateDetails;
        private List<EventTemplateParticipantsof> _listEventTemplateParticipantsDetails;
        /// <summary>
        /// The name differs from the serialized ListParticipantsDetails property only by its final
        /// s, but the two hold separate lists. A list assigned here is not returned through
        /// ListParticipantsDetails.
        /// </summary>
        public List<ParticipantsDetailof> ListParticipantsDetail;
        /// <summary>
        /// DateTime is a value type, so currentdate holds DateTime.MinValue when it is never set,
        /// while the string ServerDate stays null. A reader cannot treat both as unset in the same
        /// way.
        /// </summary>
        private System.DateTime _currentdate;
        private string _serverDate;
        private bool _result;
        public List<traininglist> traininglisted;
        #endregion

        #region Property

        [DataMember]
        public List<EventTypeDetails> ListEventTypeDetails
        {
            get { return this._listEventTypeDetails;}
            set { this._listEventTypeDetails = value; }
        }


        [DataMember]
        public List<EventStatusDetails> ListEventStatusDetails
        {
            get { return this._listEventStatusDetails; }
            set { this._listEventStatusDetails = value; }
        }


        [DataMember]
        public List<ParticipantsTypeDetail> ListParticipantsTypeDetails
        {
            get { return this._listParticipantsTypeDetails; }
            set { this._listParticipantsTypeDetails = value; }
        }


        [DataMember]
        public List<ParticipantsDetailof> ListParticipantsDetails
        {
            get { return this._listParticipantsDetails; }
            set { this._listParticipantsDetails = value; }
        }


        [DataMember]
        public List<EventTemplateDetails> ListEventTemplateDetails
        {
            get { return this._listEventTemplateDetails; }
            set { this._listEventTemplateDetails = value; }
        }


        [DataMember]
        public List<EventTemplateParticipantsof> ListEventTemplateParticipantsDetails
        {
            get { return this._listEventTemplateParticipantsDetails; }
            set { this._listEventTemplateParticipantsDetails = value; }
        }


        /// <summary>
        /// No Name is given to DataMember, so the lower-case property name is used as the
        /// serialized member name exactly as written. Renaming the property changes the wire
        /// contract.
        /// </summary>
        [DataMember]
        public System.DateTime currentdate
        {
            get { return this._currentdate;}
            set { this._currentdate = value; }
        }
        [DataMember]
        public string ServerDate
        {
            get { return this._serverDate; }
            set { this._serverDate = value; }
        }

        /// <summary>
        /// A bool defaults to false, so a response built without setting result reports false.
        /// </summary>
        [DataMember]
        public bool result
        {
            get { return this._result; }
            set { this._result = value; }
        }


        #endregion
    }

    // Validate event name and participants
    [DataContract]
    public class ResponseValidateEventnameParticipants
    {
        #region Variables

        /// <summary>
        /// Backing field for lstEventParticipantsDetailsByConflicts. The serialized name comes from
        /// the property, not from this field.
        /// </summary>
        private List<EventTemplateDetails> _eventnameParticipantsList;
        private bool _result;
        
       
        #endregion

        #region Property

        /// <summary>
        /// Holds the conflicting template rows in the EventTemplateDetails shape. It is null unless
        /// assigned, so an empty result and a missing list look different to the receiver.
        /// </summary>
        [DataMember]
        public List<EventTemplateDetails> lstEventParticipantsDetailsByConflicts
        {
            get { return this._eventnameParticipantsList; }
            set { this._eventnameParticipantsList = value; }
        }


        /// <summary>
        /// Defaults to false when not set, just like the result flag on the other responses.
        /// </summary>
        [DataMember]
        public bool result
        {
            get { return this._result; }
            set { this._result = value; }
        }


        #endregion
    }

    /// <summary>
    /// A code and name pair for one participant type. ListParticipantsTypeDetails carries a list of
    /// these.
    /// </summary>
    [DataContract]
    public class ParticipantsTypeDetail
    {
        #region Variables

        private string _participantTypecode;
        private string _participantTypename;


        #endregion

        #region Property

        [DataMember]
        public string ParticipantTypecode
        {
            get { return this._participantTypecode; }
            set { this._participantTypecode = value; }
        }

        [DataMember]
        public string ParticipantTypename
        {
            get { return this._participantTypename; }
            set { this._participantTypename = value; }
        }


        #endregion
    }

    /// <summary>
    /// Holds a team code and a team name. Its only use here is the traininglisted field, which is
    /// not serialized.
    /// </summary>
    [DataContract]
    public class traininglist
    {
        #region Variables

        private string _teamcode;
        private string _teamname;

        #endregion

        #region Property

        [DataMember]
        public string Teamcode
        {
            get { return this._teamcode; }
            set { this._teamcode = value; }
        }

        [DataMember]
        public string Teamname
        {
            get { return this._teamname; }
            set { this._teamname = value; }
        }

        #endregion
    }


    /// <summary>
    /// One participant's schedule and result row. Dates, times, duration and performance are all
    /// strings, so any ordering, range check or arithmetic must parse them first.
    /// </summary>
    [DataContract]
    public class ParticipantsDetailof
    {
        #region Variables

        /// <summary>
        /// Starttime and Endtime sit beside the FromDate/FromTime and ToDate/ToTime pairs. Each is
        /// an independent string, and nothing keeps them consistent with each other.
        /// </summary>
        private string _starttime;
        private string _endtime;
        private string _participantcode;
        private string _participantcodes;
        private string _participantcoded;
        private string _participantcoding;
        private string _participantname;
        private string _participanttype;
        private string _teamname;
        private string _venue;
        private string _fromdate;
        private string _fromtime;
        private string _todate;
        private string _totime;
        private string _trainingname;
        private string _trainingnames;
        private string _getdate;
        private string _getday;
        private string _duration;
        private string _performance;
        private string _coments;
        
        
        #endregion

        #region Property

        [DataMember]
        public string Starttime
        {
            get { return this._starttime; }
            set { this._starttime = value; }
        }

        [DataMember]
        public string Endtime
        {
            get { return this._endtime; }
            set { this._endtime = value; }
        }

        [DataMember]
        public string Participantcode
        {
            get { return this._participantcode; }
            set { this._participantcode = value; }
        }

        /// <summary>
        /// Participantcodes, Participantcoded and Participantcoding are separate strings, and each
        /// is set and read on its own.
        /// </summary>
        [DataMember]
        public string Participantcodes
        {
            get { return this._participantcodes; }
            set { this._participantcodes = value; }
        }


        [DataMember]
        public string Participantcoded
        {
            get { return this._participantcoded; }
            set { this._participantcoded = value; }
        }

        [DataMember]
        public string Participantcoding
        {
            get { return this._participantcoding; }
            set { this._participantcoding = value; }
        }

        [DataMember]
        public string Participantname
        {
            get { return this._participantname; }
            set { this._participantname = value; }
        }

        [DataMember]
        public string Participanttype
        {
            get { return this._participanttype; }
            set { this._participanttype = value; }
        }
        [DataMember]
        public string Teamname
        {
            get { return this._teamname; }
            set { this._teamname = value; }
        }

        [DataMember]
        public string Venue
        {
            get { return this._venue; }
            set { this._venue = value; }
        }

        [DataMember]
        public string FromDate
        {
            get { return this._fromdate; }
            set { this._fromdate = value; }
        }

        [DataMember]
        public string FromTime
        {
            get { return this._fromtime; }
            set { this._fromtime = value; }
        }
        [DataMember]
        public string ToDate
        {
            get { return this._todate; }
            set { this._todate = value; }
        }

        [DataMember]
        public string ToTime
        {
            get { return this._totime; }
            set { this._totime = value; }
        }
        [DataMember]
        public string Trainingname
        {
            get { return this._trainingname; }
            set { this._trainingname = value; }
        }
        [DataMember]
        public string Trainingnames
        {
            get { return this._trainingnames; }
            set { this._trainingnames = value; }
        }
        /// <summary>
        /// Getdate and Getday are stored as given. Nothing derives the day from the date.
        /// </summary>
        [DataMember]
        public string Getdate
        {
            get { return this._getdate; }
            set { this._getdate = value; }
        }
        [DataMember]
        public string Getday
        {
            get { return this._getday; }
            set { this._getday = value; }
        }
        [DataMember]
        public string Duration
        {
            get { return this._duration; }
            set { this._duration = value; }
        }
        [DataMember]
        public string Performance
        {
            get { return this._performance; }
            set { this._performance = value; }
        }
        /// <summary>
        /// The backing field is spelled _coments, but the serialized member name comes from the
        /// property, so it appears as Comments.
        /// </summary>
        [DataMember]
        public string Comments
        {
            get { return this._coments; }
            set { this._coments = value; }
        }
        #endregion
    }

    /// <summary>
    /// A response that wraps a list of event details with a result flag. The list serializes as
    /// lstEventDetailsEntity and is null until assigned.
    /// </summary>
    [DataContract]
    public class ResponseEventnameDetailsEntity
    {
        #region Variables

        private List<EventDetailsEntity> _eventDetailsEntity;
        private bool _result;


        #endregion

        #region Property

        [DataMember]
        public List<EventDetailsEntity> lstEventDetailsEntity
        {
            get { return this._eventDetailsEntity; }
            set { this._eventDetailsEntity = value; }
        }


        [DataMember]
        public bool result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        #endregion
    }
}
