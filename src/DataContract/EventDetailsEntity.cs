/*
 * Describes one calendar event as a data contract in which each property stores its value in a
 * private field with no checks: identity and text, start and end both as DateTime and as separate
 * strings, editing and overlap flags, display colours and a nested constraint. ListofEventDetails
 * holds more instances of this same type, so one object can carry a tree of events, and
 * ResponseEventDetailsEntity returns lists of them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class EventDetailsEntity
    {
        private string _id;
        [DataMember]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _title;
        [DataMember]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _comments;
        [DataMember]
        public string comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Bool members default to false, so an object whose flags are never set reports a timed,
        /// non-editable, non-overlapping event that the current user did not create.
        /// </summary>
        private bool _allDay;
        [DataMember]
        public bool allDay
        {
            get { return _allDay; }
            set { _allDay = value; }
        }

        /// <summary>
        /// start and end are DateTime values left to the serializer's own date format, unlike the
        /// string copies further down.
        /// </summary>
        private System.DateTime _start;
        [DataMember]
        public System.DateTime start
        {
            get { return _start; }
            set { _start = value; }
        }

        private System.DateTime _end;
        [DataMember]
        public System.DateTime end
        {
            get { return _end; }
            set { _end = value; }
        }

        private string _url;
        [DataMember]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _className;
        [DataMember]
        public string className
        {
            get { return _className; }
            set { _className = value; }
        }

        private bool _editable;
        [DataMember]
        public bool editable
        {
            get { return _editable; }
            set { _editable = value; }
        }

        /// <summary>
        /// startEditable, durationEditable and resourceEditable are stored apart from editable;
        /// nothing here derives one from another, so callers must set each flag.
        /// </summary>
        private bool _startEditable;
        [DataMember]
        public bool startEditable
        {
            get { return _startEditable; }
            set { _startEditable = value; }
        }
        private bool _durationEditable;
        [DataMember]
        public bool durationEditable
        {
            get { return _durationEditable; }
            set { _durationEditable = value; }
        }

        private bool _resourceEditable;
        [DataMember]
        public bool resourceEditable
        {
            get { return _resourceEditable; }
            set { _resourceEditable = value; }
        }

        private string _rendering;
        [DataMember]
        public string rendering
        {
            get { return _rendering; }
            set { _rendering = value; }
        }

        private bool _overlap;
        [DataMember]
        public bool overlap
        {
            get { return _overlap; }
            set { _overlap = value; }
        }

        /// <summary>
        /// This is a reference to a separate EventConstraint object; it is serialized as null when
        /// unset, and its dates are not tied to this event's start and end.
        /// </summary>
        private EventConstraint _constraint;
        [DataMember]
        public EventConstraint constraint
        {
            get { return _constraint; }
            set { _constraint = value; }
        }

        private string _color;
        [DataMember]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Colours are free text with no format check; color, backgroundColor, borderColor,
        /// textColor and eventcolor are each set independently.
        /// </summary>
        private string _backgroundColor;
        [DataMember]
        public string backgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        private string _eventcolor;
        [DataMember]
        public string eventcolor
        {
            get { return _eventcolor; }
            set { _eventcolor = value; }
        }

        private string _borderColor;
        [DataMember]
        public string borderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        private string _textColor;
        [DataMember]
        public string textColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        private string _eventtype;
        [DataMember]
        public string eventtype
        {
            get { return _eventtype; }
            set { _eventtype = value; }
        }

        /// <summary>
        /// eventmonth is a plain string; nothing here computes it from start.
        /// </summary>
        private string _eventmonth;
        [DataMember]
        public string eventmonth
        {
            get { return _eventmonth; }
            set { _eventmonth = value; }
        }

        /// <summary>
        /// startdatetime and enddatetime are strings kept beside the DateTime start and end;
        /// setting one does not update the other, so both must be filled for them to agree.
        /// </summary>
        private string _startdatetime;
        [DataMember]
        public string startdatetime
        {
            get { return _startdatetime; }
            set { _startdatetime = value; }
        }

        private string _enddatetime;
        [DataMember]
        public string enddatetime
        {
            get { return _enddatetime; }
            set { _enddatetime = value; }
        }

        private bool _IsCreator;
        [DataMember]
        public bool IsCreator
        {
            get { return _IsCreator; }
            set { _IsCreator = value; }
        }

        /// <summary>
        /// The list is null until assigned and may hold further nested lists, so serializing a deep
        /// tree writes every level.
        /// </summary>
        private List<EventDetailsEntity> _ListofEventDetails;
        [DataMember]
        public List<EventDetailsEntity> ListofEventDetails
        {
            get { return _ListofEventDetails; }
            set { _ListofEventDetails = value; }
        }

        private string _createdBy;
        [DataMember]
        public string createdBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    }
}
