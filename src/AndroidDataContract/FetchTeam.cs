/*
 * Carries one team entry (a team code and name plus a game code) as three serialized string
 * properties.
 */
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class FetchTeam
    {
        string _teamCode;
        string _teamName;
        string _gameCode;
        [DataMember]
        public string teamCode
        {
            get { return _teamCode; }
            set { _teamCode = value; }
        }
        [DataMember]
        public string teamName
        {
            get { return _teamName; }
            set { _teamName = value; }
        }
        /// <summary>
        /// gameCode here and gameCode on FetchPlayers are separate strings, and nothing in this
        /// class matches them against each other.
        /// </summary>
        [DataMember]
        public string gameCode
        {
            get { return _gameCode; }
            set { _gameCode = value; }
        }
    }
}
