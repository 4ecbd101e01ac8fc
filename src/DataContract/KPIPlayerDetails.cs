/*
 * Holds one player's descriptive details together with a single match's score, match name and
 * opposing team as a serializable record. Every value is an untyped string exposed through a
 * get/set property over a private field.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class KPIPlayerDetails
    {
        private string save_PlayerPhoto;

        /// <summary>
        /// PlayerPhoto is only a string. Nothing here loads, encodes or checks what it contains.
        /// </summary>
        [DataMember]
        public string PlayerPhoto { get { return save_PlayerPhoto; } set { save_PlayerPhoto = value; } }

        private string save_PlayerCode;

        [DataMember]
        public string PlayerCode { get { return save_PlayerCode; } set { save_PlayerCode = value; } }

        private string save_PlayerName;

        [DataMember]
        public string PlayerName { get { return save_PlayerName; } set { save_PlayerName = value; } }

        private string save_BatStyle;

        [DataMember]
        public string BatStyle { get { return save_BatStyle; } set { save_BatStyle = value; } }

        private string save_BattingStyle;

        /// <summary>
        /// BatStyle and BattingStyle are separate members with separate fields. Setting one leaves
        /// the other unchanged, and both are serialized.
        /// </summary>
        [DataMember]
        public string BattingStyle { get { return save_BattingStyle; } set { save_BattingStyle = value; } }

        private string save_PlayerRole;

        [DataMember]
        public string PlayerRole { get { return save_PlayerRole; } set { save_PlayerRole = value; } }

        private string save_MatchScore;

        [DataMember]
        public string MatchScore { get { return save_MatchScore; } set { save_MatchScore = value; } }

        private string save_MatchName;

        [DataMember]
        public string MatchName { get { return save_MatchName; } set { save_MatchName = value; } }

        private string save_OppTeam;

        [DataMember]
        public string OppTeam { get { return save_OppTeam; } set { save_OppTeam = value; } }
    }
}
