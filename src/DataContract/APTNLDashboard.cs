/*
 * Defines dashboard data contracts. APTNLDashboard holds string filter values: user, role, client,
 * test, team category, team code and a date range. APTNLDashboard_Coach collects count and width
 * strings with nested lists of tests, teams, wellness rows, age categories, per-team player role
 * counts and squad tracker series. APTNLDashboard_SandC pairs two lists of wellness rows with
 * graph and paging strings and a page count. Each APTNLDashboard_SquadTracker holds a typed series
 * of APTNLDashboard_dataPoints. Members are public fields marked [DataMember], and most default to
 * an empty string. DataContractSerializer skips field initializers when reading, so a member
 * absent from input arrives as null, not as its default.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class APTNLDashboard
    {
        [DataMember]
        public string userCode = "";

        [DataMember]
        public string roleCode = "";

        [DataMember]
        public string clientCode = "";

        [DataMember]
        public string userReferenceCode = "";

        [DataMember]
        public string testCode = "";

        [DataMember]
        public string teamCategory = "";

        [DataMember]
        public string teamCode = "";

        /// <summary>
        /// dateRange is one string, and this class neither sets its format nor splits it.
        /// </summary>
        [DataMember]
        public string dateRange = "";
    }

    [DataContract]
    public class APTNLDashboard_Coach
    {
        /// <summary>
        /// The Name given equals the field name, so the serialized key stays fixed even if the
        /// field is renamed. The same holds for every list field here that sets Name.
        /// </summary>
        [DataMember(Name = "lstAssessmentTests")]
        public List<APTNLDashboard_AssTests> lstAssessmentTests;

        [DataMember(Name = "lstAssessmentTeams")]
        public List<APTNLDashboard_Teams> lstAssessmentTeams;

        [DataMember(Name = "lstWellnessDetails")]
        public List<APTNLDashboard_Wellness> lstWellnessDetails;

        [DataMember(Name = "lstAgeCategory")]
        public List<APTNLDashboard_AgeCategory> lstAgeCategory;

        [DataMember(Name = "lstPlayerSpec")]
        public List<APTNLDashboard_PlayerSpec> lstPlayerSpec;

        [DataMember(Name = "lstSquadTracker")]
        public List<APTNLDashboard_SquadTracker> lstSquadTracker;


        /// <summary>
        /// These three string lists are auto-properties with no Name, so their keys follow the
        /// property names. They start null.
        /// </summary>
        [DataMember]
        public List<string> lstAgeCategoryAll { get; set; }

        [DataMember]
        public List<string> lstAgeCategoryMen { get; set; }

        [DataMember]
        public List<string> lstAgeCategoryWoMen { get; set; }


        /// <summary>
        /// playersTotal, assessmentsTotal and injuryTotal default to "0" while their breakdowns
        /// default to empty. A total therefore reads as zero even when its parts were never filled.
        /// </summary>
        [DataMember]
        public string playersTotal = "0";

        [DataMember]
        public string playersMen = "";

        [DataMember]
        public string playersWomen = "";

        /// <summary>
        /// Width values are stored as strings next to the counts they accompany. This class neither
        /// computes nor checks them.
        /// </summary>
        [DataMember]
        public string playersMenWidth = "";

        [DataMember]
        public string playersWomenWidth = "";

        [DataMember]
        public string playersFit = "";

        [DataMember]
        public string playersInjured = "";

        [DataMember]
        public string playersFitWidth = "";

        [DataMember]
        public string playersInjuredWidth = "";

        [DataMember]
        public string assessmentsTotal = "0";

        [DataMember]
        public string assessmentsPhysio = "";

        [DataMember]
        public string assessmentsSandC = "";

        [DataMember]
        public string assessmentsPhysioWidth = "";

        [DataMember]
        public string assessmentsSandCWidth = "";

        [DataMember]
        public string injuryTotal = "0";

        [DataMember]
        public string injuryUpper = "";

        [DataMember]
        public string injuryLower = "";

        [DataMember]
        public string wellnessPlayers = "";

        /// <summary>
        /// Status here is a string, unlike the bool Status of the Android contracts, so the two
        /// kinds of response cannot share one status check.
        /// </summary>
        [DataMember]
        public string Status = "";

        [DataMember]
        public string Message = "";
    }

    [DataContract]
    public class APTNLDashboard_AssTests
    {
        [DataMember]
        public string testCode = "";

        [DataMember]
        public string testName = "";
    }

    [DataContract]
    public class APTNLDashboard_Teams
    {
        [DataMember]
        public string teamCode = "";

        [DataMember]
        public string teamName = "";

        [DataMember]
        public string teamCategory = "";
    }

    [DataContract]
    public class APTNLDashboard_Wellness
    {
        [DataMember]
        public string teamCode = "";

        [DataMember]
        public string teamName = "";

        [DataMember]
        public string totalPlayers = "";

        [DataMember]
        public string attendedPlayers = "";

        [DataMember]
        public string attendedPlayersWidth = "";
    }

    [DataContract]
    public class APTNLDashboard_AgeCategory
    {
        [DataMember]
        public string ageCategory = "";

        [DataMember]
        public string men = "";

        [DataMember]
        public string women = "";
    }

    [DataContract]
    public class APTNLDashboard_PlayerSpec
    {
        [DataMember]
        public string teamCode = "";

        [DataMember]
        public string teamName = "";

        [DataMember]
        public string batsmen = "";

        [DataMember]
        public string bowler = "";

        [DataMember]
        public string wicketKeeper = "";

        [DataMember]
        public string allRounder = "";
    }

    [DataContract]
    public class APTNLDashboard_SandC
    {
        /// <summary>
        /// Both lists reuse APTNLDashboard_Wellness rows rather than a type of their own.
        /// </summary>
        [DataMember(Name = "lstSandCDetails")]
        public List<APTNLDashboard_Wellness> lstSandCDetails;

        [DataMember(Name = "lstSandCOverall")]
        public List<APTNLDashboard_Wellness> lstSandCOverall;

        [DataMember]
        public string graphString = "";

        [DataMember]
        public string pagingString = "";

        /// <summary>
        /// pages is an int defaulting to 0, while paging text is kept separately in pagingString.
        /// The class does not keep the two in step.
        /// </summary>
        [DataMember]
        public int pages = 0;
    }

    [DataContract]
    public class APTNLDashboard_SquadTracker
    {
        [DataMember(Name = "dataPoints")]
        public List<APTNLDashboard_dataPoints> dataPoints;

        /// <summary>
        /// type starts as "line". Any other string is stored unchecked.
        /// </summary>
        [DataMember]
        public string type = "line";
    }

    [DataContract]
    public class APTNLDashboard_dataPoints
    {
        /// <summary>
        /// x is an int and y a decimal, so y keeps fractional values without binary floating-point
        /// rounding.
        /// </summary>
        [DataMember]
        public int x = 0;
        [DataMember]
        public decimal y = 0;

        [DataMember]
        public string player = "";

        [DataMember]
        public string team = "";

        [DataMember]
        public string teamCode = "";

        /// <summary>
        /// The placeholders in this default match the names of the player, y and team members, but
        /// nothing in this class fills them in.
        /// </summary>
        [DataMember]
        public string toolTipContent = "{player} :{y}<br/> Team: {team}";
    }
}
