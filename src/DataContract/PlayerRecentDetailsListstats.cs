/*
 * One row of a player's recent match figures, prepared for serialization. Each row holds the
 * match, the opposing team, the date and ground, and the batting and bowling figures for an
 * innings. Every value is a string held in a private field behind a [DataMember] property, numeric
 * ones included. The serialized names are therefore the property names.
 */
using System.Web;
using System.Runtime.Serialization;
namespace ALRILIX.DataContract
{
    [DataContract]
    public class PlayerRecentDetailsListstats
    {
        /// <summary>
        /// No field has an initial value, so a member the producer never sets is serialized as
        /// null, not as an empty string or zero.
        /// </summary>
        string _MatchCode;
        string _OppTeamCode;
        string _OppTeamName;
        string _TeamPhoto;
        string _MatchDate;
        string _GroundName;
        /// <summary>
        /// Runs, Balls, Overs and Wickets are text. Comparing or summing them as strings gives
        /// wrong results: "9" sorts after "10". Parse them before any numeric work.
        /// </summary>
        string _Runs;
        string _Balls;
        string _Overs;
        string _Wickets;
        string _BestBowl;
        string _PlayerCode;
        string _InnsNo;
        string _Condition;

        /// <summary>
        /// With no Order on the attributes, DataContractSerializer writes members alphabetically,
        /// so Balls precedes MatchCode in the output whatever the declaration order.
        /// </summary>
        [DataMember]
        public string MatchCode
        {
            get { return _MatchCode; }
            set { _MatchCode = value; }
        }

        [DataMember]
        public string OppTeamCode
        {
            get { return _OppTeamCode; }
            set { _OppTeamCode = value; }
        }

        [DataMember]
        public string OppTeamName
        {
            get { return _OppTeamName; }
            set { _OppTeamName = value; }
        }

        [DataMember]
        public string TeamPhoto
        {
            get { return _TeamPhoto; }
            set { _TeamPhoto = value; }
        }

        [DataMember]
        public string MatchDate
        {
            get { return _MatchDate; }
            set { _MatchDate = value; }
        }

        [DataMember]
        public string GroundName
        {
            get { return _GroundName; }
            set { _GroundName = value; }
        }

        [DataMember]
        public string Runs
        {
            get { return _Runs; }
            set { _Runs = value; }
        }

        [DataMember]
        public string Balls
        {
            get { return _Balls; }
            set { _Balls = value; }
        }

        [DataMember]
        public string Overs
        {
            get { return _Overs; }
            set { _Overs = value; }
        }

        [DataMember]
        public string Wickets
        {
            get { return _Wickets; }
            set { _Wickets = value; }
        }

        [DataMember]
        public string BestBowl
        {
            get { return _BestBowl; }
            set { _BestBowl = value; }
        }

        [DataMember]
        public string PlayerCode
        {
            get { return _PlayerCode; }
            set { _PlayerCode = value; }
        }

        [DataMember]
        public string InnsNo
        {
            get { return _InnsNo; }
            set { _InnsNo = value; }
        }

        [DataMember]
        public string Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }
    }
}
