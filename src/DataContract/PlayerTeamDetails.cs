/*
 * Pairs a team code with its display name as a two-member data contract; each string is stored in
 * a private field without checks and stays null until set.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class PlayerTeamDetails
    {
        private string _Teamcode;
        [DataMember]
        public string Teamcode
        {
            get
            {
                return _Teamcode;
            }
            set
            {
                _Teamcode = value;
            }
        }
        private string _Teamname;
        [DataMember]
        public string Teamname
        {
            get
            {
                return _Teamname;
            }
            set
            {
                _Teamname = value;
            }
        }
    }
}
