using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    #region Competition
    [DataContract]
    public class LoadCompetition
    {
        [DataMember]
        public List<Competition> CompetitionDetails { get; set; }
        public List<CompTeamdetails> TeamPlayerdetails { get; set; }
        public List<Season> SeasonDetails { get; set; }
        public List<Games> GamesList { get; set; }
        public List<TeamsList> TeamsList { get; set; }
        public List<CompMasterDetails> CompetitionMasterDetails { get; set; }
        public List<MatchStats> MatchStatsdetails { get; set; }
        public List<BattingMatchStats> BattingMatchStatsdetails { get; set; }
        public List<BowlingMatchStats> BowlingMatchStatsdetails { get; set; }
        public List<MatchStatsPlayers> StatsPlayers { get; set; }
        public List<BattingStatsList> BattingMatchlistdetails { get; set; }
        public List<BowlingStatsList> BowlingMatchlistdetails { get; set; }
        public List<StatsResultsDetails> BatsCountList { get; set; }
    }

    [DataContract]
    public class Competition
    {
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
        [DataMember]
        public string PlayerCode;
        public string PlayerName;
        public string Playerimage;
    }

    [DataContract]
    public class Season
    {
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
