/*
 * Models a match scorecard for serialization. Scorecard holds the match and team identity, X and Y
 * values, both playing lists, bowlers and innings details, plus one Innswiselist for each of up to
 * four innings. Each Innswiselist groups that innings's fall of wickets, extras, batting, bowling,
 * did-not-bat and match details. Every member uses DataMember without a Name, so each wire name is
 * the member name exactly, such as TEAMNAMEA.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Scorecard
    {
        [DataMember]
        public string CompetitionCode { get; set; }

        [DataMember]
        public string MatchCode { get; set; }

        [DataMember]
        public string Teamcode { get; set; }

        /// <summary>
        /// The innings number is kept as a string, not an integer.
        /// </summary>
        [DataMember]
        public string Inningsno { get; set; }

        [DataMember]
        public string TEAMNAMEA { get; set; }

        [DataMember]
        public string TEAMNAMEB { get; set; }

        [DataMember]
        public string MATCHNAME { get; set; }

        /// <summary>
        /// X and Y values are both string lists. Nothing in the class keeps the two lists the same
        /// length, so pairing them by index depends on whoever fills them.
        /// </summary>
        [DataMember]
        public List<string> XValueslst { get; set; }

        [DataMember]
        public List<string> YValueslst { get; set; }

        /// <summary>
        /// These lists are public fields, not properties, so each starts as null until assigned.
        /// </summary>
        [DataMember]
        public List<PlayingX1TeamA> lstPlayingX1TeamA;
        [DataMember]
        public List<PlayingX1TeamB> lstPlayingX1TeamB;
        [DataMember]
        public List<Bowler> lstBowler;
        /// <summary>
        /// There are four separate fields, one per innings slot, rather than one indexed list. The
        /// spelling fouthlstFallofWickets is also its wire name, so renaming it changes the
        /// serialized form.
        /// </summary>
        [DataMember]
        public List<Innswiselist> firstlstFallofWickets;
        [DataMember]
        public List<Innswiselist> secondlstFallofWickets;
        [DataMember]
        public List<Innswiselist> thirdlstFallofWickets;
        [DataMember]
        public List<Innswiselist> fouthlstFallofWickets;
        [DataMember]
        public List<SCInnsDetails> lstSCInnsDetails;
    }

    [DataContract]
    public class Innswiselist
    {
        [DataMember]
        public List<string> SCFallofWickets { get; set; }
        [DataMember]
        public List<string> SCExtras { get; set; }
        [DataMember]
        public List<Bowler> lstSEBowlerDetails;
        [DataMember]
        public List<SCBatsman> lstSCBatsmanDetails;
        [DataMember]
        public List<SCDidNotBat> lstSCDidNotBat;
        /// <summary>
        /// Match details sit inside each innings entry as a list, so match-level facts such as Toss
        /// and Venue can appear once per innings.
        /// </summary>
        [DataMember]
        public List<MatchDetails> lstMatchDetails;

    }

    [DataContract]
    public class MatchDetails
    {
        [DataMember]
        public string Tournament { get; set; }
        [DataMember]
        public string Format { get; set; }
        [DataMember]
        public string Toss { get; set; }
        [DataMember]
        public string ManOfTheMatch { get; set; }
        [DataMember]
        public string Venue { get; set; }
        [DataMember]
        public string Umpires { get; set; }
        [DataMember]
        public string Referee { get; set; }
        [DataMember]
        public string Scorer { get; set; }
        [DataMember]
        public string BattingTeamlogo { get; set; }
        [DataMember]
        public string BowlingTeamlogo { get; set; }
        [DataMember]
        public string BattingTeamName { get; set; }
        [DataMember]
        public string BowlingTeamName { get; set; }
        /// <summary>
        /// Scores and overs are strings, so they pass through as written and are never summed or
        /// parsed here.
        /// </summary>
        [DataMember]
        public string TeamAScore { get; set; }
        [DataMember]
        public string TeamBScore { get; set; }
        [DataMember]
        public string TeamBOvers { get; set; }
        [DataMember]
        public string TeamAOvers { get; set; }
        [DataMember]
        public string MatchResult { get; set; }
    }

    /// <summary>
    /// Each wrapper holds a single string, so Scorecard's list of them carries one string per item.
    /// </summary>
    [DataContract]
    public class PlayingX1TeamA
    {

        [DataMember]
        public string TeamA { get; set; }
    }

    [DataContract]
    public class PlayingX1TeamB
    {

        [DataMember]
        public string TeamB { get; set; }
    }

}
