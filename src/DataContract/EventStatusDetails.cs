/*
 * Pairs an event status code with its display name as a two-member data contract; both strings
 * pass through unchecked and stay null until set.
 */
using ALRILIX.DataContract;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class EventStatusDetails
    {
        /// <summary>
        /// EventTemplateDetails repeats this same pair of members under the same names.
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
    }
}
