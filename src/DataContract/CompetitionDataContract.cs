/*
 * Defines the serialized shapes for competition data. LoadCompetition is one envelope whose lists
 * carry competitions, seasons, games, teams, players and match statistics. The small classes below
 * give the element shapes for five of those lists. They hold only string values, with no
 * validation or behaviour.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    #region Competition
    [DataContract]
    public class LoadCompetition
    {
        /// <summary>
        /// Members without an explicit Name serialize under their property names, so renaming a
        /// property here changes the serialized key that clients see.
        /// </summary>
        [DataMember]
        public List<Competition> CompetitionDetails { get; set; }
        [DataMember]
        public List<CompTeamdetails> TeamPlayerdetails { get; set; }
        [DataMember]
        public List<Season> SeasonDetails { get; set; }
        [DataMember]
        public List<Games> GamesList { get; set; }
        [DataMember]
        public List<TeamsList> TeamsList { get; set; }
        [DataMember]
        public List<CompMasterDetails> CompetitionMasterDetails { get; set; }
        [DataMember]
        public List<MatchStats> MatchStatsdetails { get; set; }
        [DataMember]
        public List<BattingMatchStats> BattingMatchStatsdetails { get; set; }
        [DataMember]
        public List<BowlingMatchStats> BowlingMatchStatsdetails { get; set; }
        [DataMember]
        public List<MatchStatsPlayers> StatsPlayers { get; set; }
        [DataMember]
        public List<BattingStatsList> BattingMatchlistdetails { get; set; }
        [DataMember]
        public List<BowlingStatsList> BowlingMatchlistdetails { get; set; }
        [DataMember]
        public List<StatsResultsDetails> BatsCountList { get; set; }
    }

    [DataContract]
    public class Competition
    {
        /// <summary>
        /// The explicit Name pins the serialized key, so the C# property can be renamed without
        /// changing what clients send or receive.
        /// </summary>
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }
        [DataMember(Name = "CompetitionName")]
        public string CompetitionName { get; set; }
        [DataMember(Name = "CompetitionSeason")]
        public string CompetitionSeason { get; set; }
    }

    [DataContract]
    public class CompTeamdetails
    {
        /// <summary>
        /// DataMember also works on public fields, and these three serialize under their field
        /// names exactly as written, including the lower-case spelling of Playerimage.
        /// </summary>
        [DataMember]
        public string PlayerCode;
        [DataMember]
        public string PlayerName;
        [DataMember]
        public string Playerimage;
    }

    [DataContract]
    public class Season
    {
        /// <summary>
        /// Repeats Competition's code and season pair without the name, giving a lighter element
        /// for season lists.
        /// </summary>
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }
        [DataMember(Name = "CompetitionSeason")]
        public string CompetitionSeason { get; set; }
    }

    [DataContract]
    public class Games
    {
        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }
        [DataMember(Name = "GameName")]
        public string GameName { get; set; }
    }

    [DataContract]
    public class TeamsList
    {
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }
    }

    #endregion
}
