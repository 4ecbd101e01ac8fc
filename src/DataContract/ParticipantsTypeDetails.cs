/*
 * Pairs a participant type code with its display name as a two-member data contract; both strings
 * pass through unchecked.
 */
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class ParticipantsTypeDetails
    {
        /// <summary>
        /// ParticipantsDetails holds a type as a single string, so matching it to this code or name
        /// is left to callers.
        /// </summary>
        private string _ParticipantTypecode;
        [DataMember]
        public string ParticipantTypecode
        {
            get
            {
                return _ParticipantTypecode;
            }
            set
            {
                _ParticipantTypecode = value;
            }
        }
        private string _ParticipantTypename;
        [DataMember]
        public string ParticipantTypename
        {
            get
            {
                return _ParticipantTypename;
            }
            set
            {
                _ParticipantTypename = value;
            }
        }
    }
}
