/*
 * Mirrors the batting contract for bowling. BowlingPlayerStatsDetails carries competition, season
 * and player codes, a Status flag, a Message, and separate current and history lists of
 * BowlingPlayerStats rows. Each row holds bowling counts and rates plus the player's name, photo
 * and team, all as strings that must be parsed before any arithmetic. The outer wire keys match
 * those of BattingPlayerStatsDetails, so the two replies share one outer shape and differ only in
 * their row members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class BowlingPlayerStatsDetails
    {

        /// <summary>
        /// Sent under the key PlayerStats rather than the property name; the list stays null if the
        /// sender omits it.
        /// </summary>
        private List<BowlingPlayerStats> _lstBowlingPlayerStats;

        [DataMember(Name = "PlayerStats")]
        public List<BowlingPlayerStats> BowlingPlayerStats
        {
            get { return _lstBowlingPlayerStats; }
            set { _lstBowlingPlayerStats = value; }
        }

        /// <summary>
        /// Independent of the current list, so one may be filled while the other is null.
        /// </summary>
        private List<BowlingPlayerStats> _lstBowlingPlayerHistoryStats;

        [DataMember(Name = "PlayerHistoryStats")]
        public List<BowlingPlayerStats> BowlingPlayerHistoryStats
        {
            get { return _lstBowlingPlayerHistoryStats; }
            set { _lstBowlingPlayerHistoryStats = value; }
        }

        /// <summary>
        /// Defaults to false when missing from a payload, just like an explicit false.
        /// </summary>
        private bool _status;

        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _Message;

        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private string _CompetitionCode;

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get { return _CompetitionCode; }
            set { _CompetitionCode = value; }
        }

        private string _SeasonCode;

        [DataMember(Name = "SeasonCode")]
        public string SeasonCode
        {
            get { return _SeasonCode; }
            set { _SeasonCode = value; }
        }

        private string _PlayerCode;

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get { return _PlayerCode; }
            set { _PlayerCode = value; }
        }

        
    }

    /// <summary>
    /// Several wire keys here, such as Matches, Average, StrikeRate and BoundaryPer, also appear on
    /// BattingPlayerStats, so any key-based mapping shared by the two row types must know which
    /// contract it holds.
    /// </summary>
    [DataContract()]
    public class BowlingPlayerStats
    {
        private string _Matches;

        [DataMember(Name = "Matches")]
        public string Matches
        {
            get { return _Matches; }
            set { _Matches = value; }
        }

        private string _Innings;

        [DataMember(Name = "Innings")]
        public string Innings
        {
            get { return _Innings; }
            set { _Innings = value; }
        }

        /// <summary>
        /// Overs is carried as text, and nothing here converts it to another unit.
        /// </summary>
        private string _Overs;

        [DataMember(Name = "Overs")]
        public string Overs
        {
            get { return _Overs; }
            set { _Overs = value; }
        }

        private string _RunsConceded;

        [DataMember(Name = "RunsConceded")]
        public string RunsConceded
        {
            get { return _RunsConceded; }
            set { _RunsConceded = value; }
        }

        private string _Maidens;

        [DataMember(Name = "Maidens")]
        public string Maidens
        {
            get { return _Maidens; }
            set { _Maidens = value; }
        }

        private string _Wicket;

        [DataMember(Name = "Wicket")]
        public string Wicket
        {
            get { return _Wicket; }
            set { _Wicket = value; }
        }


        /// <summary>
        /// Average, Economy and StrikeRate are stored as given, not recomputed from RunsConceded,
        /// Overs or Wicket, so they agree only if the producer fills them together.
        /// </summary>
        private string _Average;

        [DataMember(Name = "Average")]
        public string Average
        {
            get { return _Average; }
            set { _Average = value; }
        }

        private string _Economy;

        [DataMember(Name = "Economy")]
        public string Economy
        {
            get { return _Economy; }
            set { _Economy = value; }
        }

        private string _FourWickets;

        [DataMember(Name = "FourWickets")]
        public string FourWickets
        {
            get { return _FourWickets; }
            set { _FourWickets = value; }
        }

        private string _TenWickets;

        [DataMember(Name = "TenWickets")]
        public string TenWickets
        {
            get { return _TenWickets; }
            set { _TenWickets = value; }
        }

        private string _PerformanceFrequency;

        [DataMember(Name = "PerformanceFrequency")]
        public string PerformanceFrequency
        {
            get { return _PerformanceFrequency; }
            set { _PerformanceFrequency = value; }
        }

        /// <summary>
        /// The property DotBallPercenteage is serialized under the key PreformanceIndex, the same
        /// key BattingPlayerStats uses for its PreformanceIndex property. Clients find this value
        /// under that key, and changing the attribute Name changes what they receive.
        /// </summary>
        private string _DotBallPercenteage;

        [DataMember(Name = "PreformanceIndex")]
        public string DotBallPercenteage
        {
            get { return _DotBallPercenteage; }
            set { _DotBallPercenteage = value; }
        }

        private string _PlayerName;

        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }

        private string _PlayerPhoto;

        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto
        {
            get { return _PlayerPhoto; }
            set { _PlayerPhoto = value; }
        }

        private string _PlayerTeam;

        [DataMember(Name = "PlayerTeam")]
        public string PlayerTeam
        {
            get { return _PlayerTeam; }
            set { _PlayerTeam = value; }
        }

        private string _StrikeRate;

        [DataMember(Name = "StrikeRate")]
        public string StrikeRate
        {
            get { return _StrikeRate; }
            set { _StrikeRate = value; }
        }

        /// <summary>
        /// Declared last, but with no Order set, XML element order follows the alphabetical order
        /// of wire names, not declaration order.
        /// </summary>
        private string _BoundaryPer;

        [DataMember(Name = "BoundaryPer")]
        public string BoundaryPer
        {
            get { return _BoundaryPer; }
            set { _BoundaryPer = value; }
        }

       


    }
}
