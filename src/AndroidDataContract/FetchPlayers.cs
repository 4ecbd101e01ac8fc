/*
 * Carries one player entry (athlete, game and team codes plus the athlete's name) as four
 * serialized string properties.
 */
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Unset members stay null and are still emitted, because the attributes leave EmitDefaultValue
    /// at its default of true.
    /// </summary>
    [DataContract]
    public class FetchPlayers
    {
        string _athleteCode;
        string _athleteName;
        string _gameCode;
        string _teamCode;
        [DataMember]
        public string athleteCode
        {
            get { return _athleteCode; }
            set { _athleteCode = value; }
        }
        [DataMember]
        public string athleteName
        {
            get { return _athleteName; }
            set { _athleteName = value; }
        }
        [DataMember]
        public string gameCode
        {
            get { return _gameCode; }
            set { _gameCode = value; }
        }
        [DataMember]
        public string teamCode
        {
            get { return _teamCode; }
            set { _teamCode = value; }
        }
    }
}
