/*
 * Carries a request for events between two moments, which travel as formatted strings but live in
 * DateTime fields, plus the logged user, the client code and the creator.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class RequestEventDetailsEntity
    {
        /// <summary>
        /// These public fields lack DataMember, so the serializer fills them only through the start
        /// and end setters.
        /// </summary>
        public System.DateTime StartDateTime;
        public System.DateTime EndDateTime;

        [DataMember]
        public string start
        {
            get
            {
                // With the invariant culture, this 12-hour pattern renders 14:05:09 as 02:05:09
                // PM, and the parser then requires that AM or PM suffix.
                return StartDateTime.ToString("MM-dd-yyyy hh:mm:ss tt");
            }
            set
            {
                // ParseExact throws FormatException on text that does not match this pattern and
                // ArgumentNullException on null, so a bad value fails the read.
                StartDateTime = System.DateTime.ParseExact(value, "MM-dd-yyyy hh:mm:ss tt",
                                       System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        [DataMember]
        public string end
        {
            get
            {
                return EndDateTime.ToString("MM-dd-yyyy hh:mm:ss tt");
            }
            set
            {
                EndDateTime = System.DateTime.ParseExact(value, "MM-dd-yyyy hh:mm:ss tt",
                                       System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private string _loggeduserid;
        [DataMember]
        public string loggeduserid
        {
            get { return _loggeduserid; }
            set { _loggeduserid = value; }
        }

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

      
        
    }
}
