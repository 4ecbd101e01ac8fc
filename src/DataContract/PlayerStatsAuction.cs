/*
 * Bundles every list of a player statistics view into one contract, which the service both takes
 * in and sends back, as FETCHAUCTIONOVERALLPLAYERSTATS and GETTOURNAMENTS declare. Each DataMember
 * name equals its property name, so the JSON keys are the property names. A list that the sender
 * leaves out is null after deserialization, not empty, so code that reads it should test for null
 * first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class PlayerStatsAuction
    {
        /// <summary>
        /// PlayerType through PlayerDetail, and PlayerList further down, all use the
        /// statsPlayerDetails element type, so one item shape serves each of them.
        /// </summary>
        [DataMember(Name = "PlayerType")]
        public List<statsPlayerDetails> PlayerType { get; set; }

        [DataMember(Name = "BattingStyle")]
        public List<statsPlayerDetails> BattingStyle { get; set; }

        [DataMember(Name = "BowlingStyle")]
        public List<statsPlayerDetails> BowlingStyle { get; set; }

        [DataMember(Name = "Competition")]
        public List<statsPlayerDetails> Competition { get; set; }

        [DataMember(Name = "PlayerDetail")]
        public List<statsPlayerDetails> PlayerDetail { get; set; }

        /// <summary>
        /// The four PlayerDetailsList variants and statsPlayerRecent share the
        /// statsPlayerDetailsList element type.
        /// </summary>
        [DataMember(Name = "PlayerDetailsList")]
        public List<statsPlayerDetailsList> PlayerDetailsList { get; set; }

        [DataMember(Name = "PlayerDetailsListCompetitions")]
        public List<statsPlayerDetailsList> PlayerDetailsListCompetitions { get; set; }

        [DataMember(Name = "PlayerDetailsListBowling")]
        public List<statsPlayerDetailsList> PlayerDetailsListBowling { get; set; }

        [DataMember(Name = "PlayerDetailsListBowlingCompetitions")]
        public List<statsPlayerDetailsList> PlayerDetailsListBowlingCompetitions { get; set; }

        [DataMember(Name = "PlayerList")]
        public List<statsPlayerDetails> PlayerList { get; set; }

        /// <summary>
        /// The pace and spin keys run statsPlayerPaceList, statsPlayerPaceList2,
        /// statsPlayerPaceList3 with no 1, while the Lhb and Rhb keys run 1, 2, 3; a client must
        /// match each key exactly.
        /// </summary>
        [DataMember(Name = "statsPlayerPaceList")]
        public List<statsPlayerPacevsSpin> statsPlayerPaceList { get; set; }

        [DataMember(Name = "statsPlayerSpinList")]
        public List<statsPlayerPacevsSpin> statsPlayerSpinList { get; set; }

        [DataMember(Name = "statsPlayerPaceList2")]
        public List<statsPlayerPacevsSpin> statsPlayerPaceList2 { get; set; }

        [DataMember(Name = "statsPlayerSpinList2")]
        public List<statsPlayerPacevsSpin> statsPlayerSpinList2 { get; set; }

        [DataMember(Name = "statsPlayerPaceList3")]
        public List<statsPlayerPacevsSpin> statsPlayerPaceList3 { get; set; }

        [DataMember(Name = "statsPlayerSpinList3")]
        public List<statsPlayerPacevsSpin> statsPlayerSpinList3 { get; set; }

        [DataMember(Name = "statsPlayerLhbList1")]
        public List<statsPlayerPacevsSpin> statsPlayerLhbList1 { get; set; }

        [DataMember(Name = "statsPlayerLhbList2")]
        public List<statsPlayerPacevsSpin> statsPlayerLhbList2 { get; set; }

        [DataMember(Name = "statsPlayerLhbList3")]
        public List<statsPlayerPacevsSpin> statsPlayerLhbList3 { get; set; }

        [DataMember(Name = "statsPlayerRhbList1")]
        public List<statsPlayerPacevsSpin> statsPlayerRhbList1 { get; set; }

        [DataMember(Name = "statsPlayerRhbList2")]
        public List<statsPlayerPacevsSpin> statsPlayerRhbList2 { get; set; }

        [DataMember(Name = "statsPlayerRhbList3")]
        public List<statsPlayerPacevsSpin> statsPlayerRhbList3 { get; set; }

        /// <summary>
        /// statsPlayerComfort, like statsPlayerPosition, names both the property and its element
        /// type, which C# allows; the explicit DataMember name keeps the JSON key fixed if the
        /// property is renamed.
        /// </summary>
        [DataMember(Name = "statsPlayerComfort")]
        public List<statsPlayerComfort> statsPlayerComfort { get; set; }

        [DataMember(Name = "statsPlayerComfortBowl")]
        public List<statsPlayerComfort> statsPlayerComfortBowl { get; set; }

        [DataMember(Name = "statsPlayerPosition")]
        public List<statsPlayerPosition> statsPlayerPosition { get; set; }

        [DataMember(Name = "statsPlayerPositionBowl")]
        public List<statsPlayerPosition> statsPlayerPositionBowl { get; set; }

        [DataMember(Name = "statsPlayerRecent")]
        public List<statsPlayerDetailsList> statsPlayerRecent { get; set; }

        /// <summary>
        /// statsPlayerCompetition and statsPlayerAgainstTeam each use their own element type,
        /// statsPlayerComp and statsPlayerTeam.
        /// </summary>
        [DataMember(Name = "statsPlayerCompetition")]
        public List<statsPlayerComp> statsPlayerCompetition { get; set; }

        [DataMember(Name = "statsPlayerAgainstTeam")]
        public List<statsPlayerTeam> statsPlayerAgainstTeam { get; set; }
    }
}
