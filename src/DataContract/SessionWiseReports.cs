/*
 * Carries a session-wise report's filters and its rows in one object, which is the input type of
 * FetchSessionWiseReport. SessionWiseReports holds competition, match, team, innings, day and
 * session values, plus lstSessionDetails, a list of Session rows. Every member is a string, counts
 * and rates included, so readers parse the numbers themselves.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class SessionWiseReports
    {
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "MatchType")]
        public string MatchType { get; set; }

        [DataMember(Name = "MatchCode")]
        public string MatchCode { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "InningsNo")]
        public string InningsNo { get; set; }

        [DataMember(Name = "Day")]
        public string Day { get; set; }

        [DataMember(Name = "Session")]
        public string Session { get; set; }

        /// <summary>
        /// When absent from the JSON, this list deserializes as null rather than as an empty list.
        /// </summary>
        [DataMember(Name = "lstSessionDetails")]
        public List<Session> lstSessionDetails { get; set; }
    }

    [DataContract()]
    public class Session
    {
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode { get; set; }

        [DataMember(Name = "MatchCode")]
        public string MatchCode { get; set; }

        /// <summary>
        /// Spelled Inningsno, unlike the InningsNo key of SessionWiseReports; the keys are
        /// case-sensitive, so each class needs its own spelling.
        /// </summary>
        [DataMember(Name = "Inningsno")]
        public string Inningsno { get; set; }

        [DataMember(Name = "MatchDay")]
        public string MatchDay { get; set; }

        [DataMember(Name = "MatchSession")]
        public string MatchSession { get; set; }

        /// <summary>
        /// DayNo and SessionNo are keys separate from MatchDay and MatchSession, and nothing here
        /// keeps a pair in step.
        /// </summary>
        [DataMember(Name = "DayNo")]
        public string DayNo { get; set; }

        [DataMember(Name = "SessionNo")]
        public string SessionNo { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        /// <summary>
        /// Runs, Overs and the other figures are strings, so an over count such as 10.3 arrives as
        /// text in whatever form the sender wrote it.
        /// </summary>
        [DataMember(Name = "Runs")]
        public string Runs { get; set; }

        [DataMember(Name = "Overs")]
        public string Overs { get; set; }

        [DataMember(Name = "Wickets")]
        public string Wickets { get; set; }

        [DataMember(Name = "Fours")]
        public string Fours { get; set; }

        [DataMember(Name = "Sixes")]
        public string Sixes { get; set; }

        [DataMember(Name = "DotBalls")]
        public string DotBalls { get; set; }

        [DataMember(Name = "Zero")]
        public string Zero { get; set; }

        [DataMember(Name = "Ones")]
        public string Ones { get; set; }

        [DataMember(Name = "Twos")]
        public string Twos { get; set; }

        [DataMember(Name = "Threes")]
        public string Threes { get; set; }

        [DataMember(Name = "RR")]
        public string RR { get; set; }

        [DataMember(Name = "DotBPer")]
        public string DotBPer { get; set; }

        [DataMember(Name = "BouPer")]
        public string BouPer { get; set; }
    }
}
