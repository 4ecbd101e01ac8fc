/*
 * Carries batting statistics between the service and its callers. BattingPlayerStatsDetails holds
 * the competition, season and player codes, a Status flag and a Message, and two lists of
 * BattingPlayerStats rows, one for current figures and one for history. Each row holds counts,
 * rates and player display fields, all as strings, so figures arrive in whatever text form the
 * producer wrote and must be parsed before arithmetic. The DataMember names fix the keys on the
 * wire, and some of them differ from the C# property names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class BattingPlayerStatsDetails
    {

        /// <summary>
        /// The field, the property BattingPlayerStats and the wire key PlayerStats all carry
        /// different names; only the attribute Name affects the payload.
        /// </summary>
        private List<BattingPlayerStats> _lstBattingPlayerStats;

        /// <summary>
        /// Serialized under PlayerStats, the same key BowlingPlayerStatsDetails uses for its list,
        /// so a client must know which contract it requested to read the rows correctly.
        /// </summary>
        [DataMember(Name = "PlayerStats")]
        public List<BattingPlayerStats> BattingPlayerStats
        {
            get { return _lstBattingPlayerStats; }
            set { _lstBattingPlayerStats = value; }
        }

        /// <summary>
        /// Independent of the current list: either one may be null when the sender leaves it out,
        /// so check each separately.
        /// </summary>
        private List<BattingPlayerStats> _lstBattingPlayerHistoryStats;

        [DataMember(Name = "PlayerHistoryStats")]
        public List<BattingPlayerStats> BattingPlayerHistoryStats
        {
            get { return _lstBattingPlayerHistoryStats; }
            set { _lstBattingPlayerHistoryStats = value; }
        }

        /// <summary>
        /// Defaults to false when absent from a payload, so an omitted flag and an explicit false
        /// look the same.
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

        /// <summary>
        /// These codes are plain strings with no checks; an empty string and a missing key (null)
        /// stay distinct after deserialization.
        /// </summary>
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
    /// No Order is given on any member, so DataContractSerializer writes XML elements in
    /// alphabetical order of their wire names rather than in declaration order.
    /// </summary>
    [DataContract()]
    public class BattingPlayerStats
    {
        /// <summary>
        /// Every statistic is a string, so values such as 12, 12.0 or an empty string are all kept
        /// as sent; parse before summing or comparing rows.
        /// </summary>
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

        private string _Runs;

        [DataMember(Name = "Runs")]
        public string Runs
        {
            get { return _Runs; }
            set { _Runs = value; }
        }

        private string _Balls;

        [DataMember(Name = "Balls")]
        public string Balls
        {
            get { return _Balls; }
            set { _Balls = value; }
        }


        /// <summary>
        /// Average and StrikeRate are stored as given, not derived from Runs, Balls or the other
        /// counts here, so nothing keeps them consistent with those fields.
        /// </summary>
        private string _Average;

        [DataMember(Name = "Average")]
        public string Average
        {
            get { return _Average; }
            set { _Average = value; }
        }

        private string _StrikeRate;

        [DataMember(Name = "StrikeRate")]
        public string StrikeRate
        {
            get { return _StrikeRate; }
            set { _StrikeRate = value; }
        }

        private string _Hundred;

        [DataMember(Name = "Hundred")]
        public string Hundred
        {
            get { return _Hundred; }
            set { _Hundred = value; }
        }
        
        private string _Fifty;

        [DataMember(Name = "Fifty")]
        public string Fifty
        {
            get { return _Fifty; }
            set { _Fifty = value; }
        }

        private string _NotOuts;

        [DataMember(Name = "NotOuts")]
        public string NotOuts
        {
            get { return _NotOuts; }
            set { _NotOuts = value; }
        }

        private string _FiftyPship;

        [DataMember(Name = "FiftyPship")]
        public string FiftyPship
        {
            get { return _FiftyPship; }
            set { _FiftyPship = value; }
        }

        private string _HundredPship;

        [DataMember(Name = "HundredPship")]
        public string HundredPship
        {
            get { return _HundredPship; }
            set { _HundredPship = value; }
        }

        /// <summary>
        /// The wire key comes from the attribute, so the property can be renamed without affecting
        /// clients, but the attribute text must stay as written for existing readers.
        /// </summary>
        private string _PreformanceIndex;

        [DataMember(Name = "PreformanceIndex")]
        public string PreformanceIndex
        {
            get { return _PreformanceIndex; }
            set { _PreformanceIndex = value; }
        }

        private string _BoundaryPer;

        [DataMember(Name = "BoundaryPer")]
        public string BoundaryPer
        {
            get { return _BoundaryPer; }
            set { _BoundaryPer = value; }
        }

        /// <summary>
        /// Player name, photo and team repeat on every row, so each row can be shown without a
        /// separate player lookup.
        /// </summary>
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

       


       

  
    }
}
