/*
 * Declares serializable data contracts for competition master records, match-statistic queries and
 * per-player batting and bowling rows. Each class is a plain property bag marked with
 * DataContract, and every property carries a DataMember whose Name pins its serialized name, so
 * wire names stay fixed even if a C# property is renamed. Two classes nest lists of others:
 * CompMasterDetails carries TeamsList entries, and BattingMatchStats carries BattingStatsList
 * rows. Dates, counts and rates are all strings, so any parsing or formatting is left to whoever
 * fills or reads them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;


namespace ALRILIX.DataContract
{
    /// <summary>
    /// DataContractSerializer writes only members marked with DataMember, so a property added here
    /// without the attribute is silently left out of the payload. Members missing from incoming
    /// data keep their default, which is null for every property in these classes. With no Order
    /// set, members are written alphabetically by name.
    /// </summary>
    [DataContract()]
    public class CompMasterDetails
    {
        [DataMember(Name = "ClientCode")]
        public string ClientCode { get; set; }

        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }

        [DataMember(Name = "GameName")]
        public string GameName { get; set; }

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "CompetitionName")]
        public string CompetitionName { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        /// <summary>
        /// Deserialization leaves this list null, not empty, when the element is absent, so code
        /// that iterates it must check for null first.
        /// </summary>
        [DataMember(Name = "TeamCodelist")]
        public List<TeamsList> TeamCodelist { get; set; }

        [DataMember(Name = "MatchType")]
        public string MatchType { get; set; }

        /// <summary>
        /// StartDate and EndDate are plain strings, so any text round-trips unchanged. The
        /// serializer applies no date format and does no date validation.
        /// </summary>
        [DataMember(Name = "StartDate")]
        public string StartDate { get; set; }

        [DataMember(Name = "EndDate")]
        public string EndDate { get; set; }

        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "CreatedBy")]
        public string CreatedBy { get; set; }

        [DataMember(Name = "ModifiedBy")]
        public string ModifiedBy { get; set; }
    }

    /// <summary>
    /// Holds only keys and names: team, competition, client and UserrefCode. It carries no
    /// statistic values of its own.
    /// </summary>
    [DataContract()]
    public class MatchStats
    {
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "CompetitionName")]
        public string CompetitionName { get; set; }

        [DataMember(Name = "ClientCode")]
        public string ClientCode { get; set; }

        [DataMember(Name = "UserrefCode")]
        public string UserrefCode { get; set; }
    }

    /// <summary>
    /// One player's aggregated batting line, held entirely as text. Derived figures such as Average
    /// and StrikeRate travel as given and are not recomputed here from Runs, Balls or Innings.
    /// </summary>
    [DataContract()]
    public class BattingStatsList
    {
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "PlayerTeamCode")]
        public string PlayerTeamCode { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "Matches")]
        public string Matches { get; set; }

        [DataMember(Name = "Innings")]
        public string Innings { get; set; }

        [DataMember(Name = "NotOuts")]
        public string NotOuts { get; set; }

        [DataMember(Name = "Runs")]
        public string Runs { get; set; }

        [DataMember(Name = "HighScore")]
        public string HighScore { get; set; }

        /// <summary>
        /// Nothing here limits the text to digits, so a reader that converts Average to a number
        /// must handle values that fail to parse.
        /// </summary>
        [DataMember(Name = "Average")]
        public string Average { get; set; }

        [DataMember(Name = "StrikeRate")]
        public string StrikeRate { get; set; }

        [DataMember(Name = "Balls")]
        public string Balls { get; set; }

        [DataMember(Name = "DotBalls")]
        public string DotBalls { get; set; }

        [DataMember(Name = "Ones")]
        public string Ones { get; set; }

        [DataMember(Name = "Twos")]
        public string Twos { get; set; }

        [DataMember(Name = "Threes")]
        public string Threes { get; set; }

        [DataMember(Name = "Fours")]
        public string Fours { get; set; }

        [DataMember(Name = "Sixes")]
        public string Sixes { get; set; }

        [DataMember(Name = "Hundred")]
        public string Hundred { get; set; }

        [DataMember(Name = "Fifty")]
        public string Fifty { get; set; }

        [DataMember(Name = "Thirty")]
        public string Thirty { get; set; }

        [DataMember(Name = "Catches")]
        public string Catches { get; set; }

        [DataMember(Name = "Stumpings")]
        public string Stumpings { get; set; }
    }

    /// <summary>
    /// BattingCount is a string like every other field, so a consumer that needs it as a number
    /// must parse it before doing arithmetic.
    /// </summary>
    [DataContract()]
    public class StatsResultsDetails
    {
        [DataMember(Name = "BattingCount")]
        public string BattingCount { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "CompetitionName")]
        public string CompetitionName { get; set; }

        [DataMember(Name = "Game")]
        public string Game { get; set; }

        [DataMember(Name = "Category")]
        public string Category { get; set; }

        [DataMember(Name = "MatchType")]
        public string MatchType { get; set; }
    }

    /// <summary>
    /// Pairs the selection fields (Category, MatchFormat, CompetitionCode, TeamCode, player) with
    /// the matching rows in BattingList, so one object carries both the query context and its
    /// results.
    /// </summary>
    [DataContract()]
    public class BattingMatchStats
    {
        [DataMember(Name = "Category")]
        public string Category { get; set; }

        [DataMember(Name = "MatchFormat")]
        public string MatchFormat { get; set; }

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }


        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        /// <summary>
        /// This list is null rather than empty when the incoming data omits it, and each element is
        /// serialized with the BattingStatsList contract.
        /// </summary>
        [DataMember(Name = "BattingList")]
        public List<BattingStatsList> BattingList { get; set; }

        [DataMember(Name = "CreatedBy")]
        public string CreatedBy { get; set; }

        [DataMember(Name = "ModifiedBy")]
        public string ModifiedBy { get; set; }
    }

    /// <summary>
    /// Bowling counterpart of BattingStatsList, sharing the same player and team fields. BBI, BBM,
    /// FiveWI and TenWM are kept verbatim as text.
    /// </summary>
    [DataContract()]
    public class BowlingStatsList
    {
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "PlayerTeamCode")]
        public string PlayerTeamCode { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "Matches")]
        public string Matches { get; set; }

        [DataMember(Name = "Innings")]
        public string Innings { get; set; }

        /// <summary>
        /// Keeping Overs as a string preserves a value such as "3.4" exactly as sent, with no
        /// floating-point rounding on the way through.
        /// </summary>
        [DataMember(Name = "Overs")]
        public string Overs { get; set; }

        [DataMember(Name = "Runs")]
        public string Runs { get; set; }

        [DataMember(Name = "Balls")]
        public string Balls { get; set; }

        [DataMember(Name = "Wickets")]
        public string Wickets { get; set; }

        /// <summary>
        /// Economy, like Average and StrikeRate below, arrives already computed and is carried as
        /// text, so this type never derives it from Runs and Overs.
        /// </summary>
        [DataMember(Name = "Economy")]
        public string Economy { get; set; }

        [DataMember(Name = "Maiden")]
        public string Maiden { get; set; }

        [DataMember(Name = "DotBall")]
        public string DotBall { get; set; }

        [DataMember(Name = "BBI")]
        public string BBI { get; set; }

        [DataMember(Name = "BBM")]
        public string BBM { get; set; }

        [DataMember(Name = "Average")]
        public string Average { get; set; }

        [DataMember(Name = "StrikeRate")]
        public string StrikeRate { get; set; }

        [DataMember(Name = "FourWickets")]
        public string FourWickets { get; set; }

        [DataMember(Name = "FiveWickets")]
        public string FiveWickets { get; set; }

        [DataMember(Name = "FiveWI")]
        public string FiveWI { get; set; }

        [DataMember(Name = "TenWM")]
        public string TenWM { get; set; }

    }
}
