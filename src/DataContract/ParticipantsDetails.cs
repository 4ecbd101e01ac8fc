/*
 * Describes one event participant as a data contract of three strings, a code, a display name and
 * a type, each kept in a private field and null until set.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class ParticipantsDetails
    {
        private string _Participantcode;
        [DataMember]
        public string Participantcode
        {
            get
            {
                return _Participantcode;
            }
            set
            {
                _Participantcode = value;
            }
        }
        private string _Participantname;
        [DataMember]
        public string Participantname
        {
            get
            {
                return _Participantname;
            }
            set
            {
                _Participantname = value;
            }
        }
        /// <summary>
        /// Participanttype is plain text; nothing here ties it to a ParticipantTypecode from
        /// ParticipantsTypeDetails.
        /// </summary>
        private string _Participanttype;
        [DataMember]
        public string Participanttype
        {
            get
            {
                return _Participanttype;
            }
            set
            {
                _Participanttype = value;
            }
        }
    }
}
