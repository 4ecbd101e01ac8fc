/*
 * Describes one event type as a data contract of three strings, a code, a display name and a
 * colour, each stored in a private field without checks.
 */
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class EventTypeDetails
    {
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
        /// <summary>
        /// The colour is free text with no format check; EventTemplateDetails carries the same
        /// three members by name.
        /// </summary>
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
    }
}
