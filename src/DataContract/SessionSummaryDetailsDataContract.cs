/*
 * Serialisable session summary shapes. Both classes are marked [DataContract], so only members
 * tagged [DataMember] are written, and that covers both properties and public fields.
 * KPIPacevsSpin pairs each figure for pace and spin as strings, and each figure has a matching
 * Width string. SessionSummaryDetails groups lists of these with innings, score-summary and
 * partnership lists, plus the match type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every value, counts and rates included, is a string. Values are kept exactly as supplied,
    /// and nothing in this class parses or checks them.
    /// </summary>
    [DataContract]
    public class KPIPacevsSpin
    {
        [DataMember]
        public string PaceOvers { get; set; }
        [DataMember]
        public string SpinOvers { get; set; }
        [DataMember]
        public string PaceRuns { get; set; }
        [DataMember]
        public string SpinRuns { get; set; }
        [DataMember]
        public string PaceWkts { get; set; }
        [DataMember]
        public string SpinWkts { get; set; }
        [DataMember]
        public string PaceMaiden { get; set; }
        [DataMember]
        public string SpinMaiden { get; set; }
        [DataMember]
        public string PaceSR { get; set; }
        [DataMember]
        public string SpinSR { get; set; }
        [DataMember]
        public string PaceAvg { get; set; }
        [DataMember]
        public string SpinAvg { get; set; }
        [DataMember]
        public string PaceEcon { get; set; }
        [DataMember]
        public string SpinEcon { get; set; }
        [DataMember]
        public string PaceOversWidth { get; set; }
        [DataMember]
        public string SpinOversWidth { get; set; }
        [DataMember]
        public string PaceRunsWidth { get; set; }
        [DataMember]
        public string SpinRunsWidth { get; set; }
        [DataMember]
        public string PaceWktsWidth { get; set; }
        [DataMember]
        public string SpinWktsWidth { get; set; }
        [DataMember]
        public string PaceMaidenWidth { get; set; }
        [DataMember]
        public string SpinMaidenWidth { get; set; }
        [DataMember]
        public string PaceSRWidth { get; set; }
        [DataMember]
        public string SpinSRWidth { get; set; }
        [DataMember]
        public string PaceAvgWidth { get; set; }
        [DataMember]
        public string SpinAvgWidth { get; set; }
        [DataMember]
        public string PaceEconWidth { get; set; }
        [DataMember]
        public string SpinEconWidth { get; set; }
        /// <summary>
        /// The Dots width properties sit with the other widths, while the Dots values themselves
        /// are the two fields at the end of the class.
        /// </summary>
        [DataMember]
        public string PaceDotsWidth { get; set; }
        [DataMember]
        public string SpinDotsWidth { get; set; }

        /// <summary>
        /// PaceDots and SpinDots are public fields initialised to an empty string. Every other
        /// member starts as null, so only these two serialise as empty strings when never set.
        /// </summary>
        [DataMember]
        public string PaceDots = "";
        [DataMember]
        public string SpinDots = "";
    }

    /// <summary>
    /// All the list members are public fields with no initialiser. Each is null, not empty, unless
    /// filled, so code reading them must check before iterating.
    /// </summary>
    [DataContract]
    public class SessionSummaryDetails
    {
        [DataMember]
        public List<SCInnsDetails> lstDays;
        [DataMember]
        public List<SCInnsDetails> lstSessions;
        [DataMember]
        public List<SCInnsDetails> lstInnings;
        [DataMember]
        public List<SCInnsDetails> lstPP;
        [DataMember]
        public List<KPIMatchScoreSummary> lstSessionTeamSummary;
        [DataMember]
        public List<KPIScorePartnership> lstSessionPartnerships;
        /// <summary>
        /// Pace and spin session lists share the KPIPacevsSpin type, so each entry in either list
        /// has both the Pace and the Spin members.
        /// </summary>
        [DataMember]
        public List<KPIPacevsSpin> lstSessionPace;
        [DataMember]
        public List<KPIPacevsSpin> lstSessionSpin;
        /// <summary>
        /// lstSessionTeamSummary, lstSessionBatCard and lstSessionBowlCard all use
        /// KPIMatchScoreSummary, so the type alone does not tell them apart.
        /// </summary>
        [DataMember]
        public List<KPIMatchScoreSummary> lstSessionBatCard;
        [DataMember]
        public List<KPIMatchScoreSummary> lstSessionBowlCard;
        /// <summary>
        /// MatchType and MatchTypeDesc are properties, unlike the list fields above. Both kinds are
        /// written the same way because each carries [DataMember].
        /// </summary>
        [DataMember]
        public string MatchType { get; set; }
        [DataMember]
        public string MatchTypeDesc { get; set; }
    }
}
