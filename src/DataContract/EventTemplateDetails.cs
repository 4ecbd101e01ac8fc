/*
 * Describes one event built from a template as a flat data contract made only of strings. It holds
 * client, template and event codes, name and venue, dates and times, event type and status with
 * their display names, comments, a record status and the users who created and last changed it.
 * Every property stores its value in a private field with no parsing or checks, so any text passes
 * through as given.
 */
using ALRILIX.DataContract;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class EventTemplateDetails
    {
        /// <summary>
        /// ClientCode, TemplateCode and EventCode are independent keys; nothing here checks that
        /// the event belongs to the template or client.
        /// </summary>
        private string _ClientCode;
        [DataMember]
        public string ClientCode
        {
            get
            {
                return _ClientCode;
            }
            set
            {
                _ClientCode = value;
            }
        }
        private string _TemplateCode;
        [DataMember]
        public string TemplateCode
        {
            get
            {
                return _TemplateCode;
            }
            set
            {
                _TemplateCode = value;
            }
        }
        private string _EventCode;
        [DataMember]
        public string EventCode
        {
            get
            {
                return _EventCode;
            }
            set
            {
                _EventCode = value;
            }
        }
        private string _EventName;
        [DataMember]
        public string EventName
        {
            get
            {
                return _EventName;
            }
            set
            {
                _EventName = value;
            }
        }
        /// <summary>
        /// Dates are held as text, unlike the DateTime members of EventDetailsEntity, so comparing
        /// or ordering them needs parsing in whatever format the sender used.
        /// </summary>
        private string _StartDate;
        [DataMember]
        public string StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                _StartDate = value;
            }
        }
        private string _EndDate;
        [DataMember]
        public string EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
            }
        }
        /// <summary>
        /// Times are split from dates into their own strings; combining StartDate with StartTime
        /// into one moment is left to the caller.
        /// </summary>
        private string _StartTime;
        [DataMember]
        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
            }
        }
        private string _EndTime;
        [DataMember]
        public string EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                _EndTime = value;
            }
        }
        /// <summary>
        /// EventTypeCode, EventTypename and EventTypeColor copy the three members of
        /// EventTypeDetails under the same names, but nothing keeps them in step with that type.
        /// </summary>
        private string _EventTypeCode;
        [DataMember]
        public string EventTypeCode
        {
            get
            {
                return _EventTypeCode;
            }
            set
            {
                _EventTypeCode = value;
            }
        }
        private string _EventTypename;
        [DataMember]
        public string EventTypename
        {
            get
            {
                return _EventTypename;
            }
            set
            {
                _EventTypename = value;
            }
        }
        private string _EventTypeColor;
        [DataMember]
        public string EventTypeColor
        {
            get
            {
                return _EventTypeColor;
            }
            set
            {
                _EventTypeColor = value;
            }
        }
        /// <summary>
        /// The status code and name mirror EventStatusDetails member for member; each one is set on
        /// its own.
        /// </summary>
        private string _EventStatusCode;
        [DataMember]
        public string EventStatusCode
        {
            get
            {
                return _EventStatusCode;
            }
            set
            {
                _EventStatusCode = value;
            }
        }
        private string _EventStatusname;
        [DataMember]
        public string EventStatusname
        {
            get
            {
                return _EventStatusname;
            }
            set
            {
                _EventStatusname = value;
            }
        }
        private string _Comments;
        [DataMember]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                _Comments = value;
            }
        }
        /// <summary>
        /// RecordStatus is a second status string, separate from EventStatusCode; no set of allowed
        /// values is defined here.
        /// </summary>
        private string _RecordStatus;
        [DataMember]
        public string RecordStatus
        {
            get
            {
                return _RecordStatus;
            }
            set
            {
                _RecordStatus = value;
            }
        }
        /// <summary>
        /// CreatedBy and ModifiedBy are plain strings; nothing here fills them from the request's
        /// logged user or stamps the time of a change.
        /// </summary>
        private string _CreatedBy;
        [DataMember]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
            }
        }
        private string _ModifiedBy;
        [DataMember]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                _ModifiedBy = value;
            }
        }
        /// <summary>
        /// Eventvenue is free text; with no constructor, every member of this type starts null.
        /// </summary>
        private string _Eventvenue;
        [DataMember]
        public string Eventvenue
        {
            get
            {
                return _Eventvenue;
            }
            set
            {
                _Eventvenue = value;
            }
        }


    }
}
