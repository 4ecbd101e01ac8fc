/*
 * Holds a start and end DateTime pair as a data contract; EventDetailsEntity carries one as its
 * constraint member, which stays null unless assigned.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class EventConstraint
    {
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
    }
}
