/*
 * Describes a partnership between two named players. It holds each player's balls and runs, the
 * partnership's runs and balls, two further partnership values and the extras, all as strings.
 * Nothing is calculated, so any total is whatever was assigned.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class KPIScorePartnership
    {
        private string save_PlayerAName;

        [DataMember]
        public string PlayerAName { get { return save_PlayerAName; } set { save_PlayerAName = value; } }

        private string save_PlayerBName;

        [DataMember]
        public string PlayerBName { get { return save_PlayerBName; } set { save_PlayerBName = value; } }

        private string save_PlayerABalls;

        [DataMember]
        public string PlayerABalls { get { return save_PlayerABalls; } set { save_PlayerABalls = value; } }

        private string save_PlayerBBalls;

        [DataMember]
        public string PlayerBBalls { get { return save_PlayerBBalls; } set { save_PlayerBBalls = value; } }

        private string save_PlayerARuns;

        [DataMember]
        public string PlayerARuns { get { return save_PlayerARuns; } set { save_PlayerARuns = value; } }

        private string save_PlayerBRuns;

        [DataMember]
        public string PlayerBRuns { get { return save_PlayerBRuns; } set { save_PlayerBRuns = value; } }

        private string save_PartneshipRuns;

        /// <summary>
        /// PartneshipRuns is not tied to PlayerARuns or PlayerBRuns. With player runs of "30" and
        /// "25" and a total set to "50", all three are serialized exactly as given.
        /// </summary>
        [DataMember]
        public string PartneshipRuns { get { return save_PartneshipRuns; } set { save_PartneshipRuns = value; } }

        private string save_PartneshipBalls;

        [DataMember]
        public string PartneshipBalls { get { return save_PartneshipBalls; } set { save_PartneshipBalls = value; } }

        private string save_PartneshipA;

        /// <summary>
        /// PartneshipA and PartneshipB, like the other Partneship members, are serialized under
        /// these exact spellings. Renaming any of them changes the element names that clients
        /// receive.
        /// </summary>
        [DataMember]
        public string PartneshipA { get { return save_PartneshipA; } set { save_PartneshipA = value; } }

        private string save_PartneshipB;

        [DataMember]
        public string PartneshipB { get { return save_PartneshipB; } set { save_PartneshipB = value; } }

        private string save_Extras;

        [DataMember]
        public string Extras { get { return save_Extras; } set { save_Extras = value; } }
    }
}
