/*
 * Defines a serializable container that pairs five string identifiers with lists of the other
 * record types, so one object can carry a whole set of dashboard data. The serializer walks each
 * list and serializes every element as its own contract. A list the payload leaves out stays null
 * rather than empty, so readers should check before iterating. One list holds this same type,
 * which lets entries nest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class DashboardWizard
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Usercode")]
        public string Usercode { get; set; }
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        /// <summary>
        /// The key keeps the spelling Templete, and changing it would break matching with existing
        /// payloads.
        /// </summary>
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }
        [DataMember(Name = "WidgetName")]
        public string WidgetName { get; set; }
        /// <summary>
        /// The lists are public fields rather than properties. DataContractSerializer handles
        /// fields marked DataMember the same way, and a missing key leaves the field null.
        /// </summary>
        [DataMember(Name = "lstTeamDetails")]
        public List<TeamDetails> lstTeamDetails;
        /// <summary>
        /// The daily, week and month lists all reuse the full BowlingLoad type, so each element
        /// carries all six members even if only some are filled.
        /// </summary>
        [DataMember(Name = "lstBowlingLoadDaily")]
        public List<BowlingLoad> lstBowlingLoadDaily;
        [DataMember(Name = "lstBowlingLoadWeek")]
        public List<BowlingLoad> lstBowlingLoadWeek;
        [DataMember(Name = "lstBowlingLoadMonth")]
        public List<BowlingLoad> lstBowlingLoadMonth;
        [DataMember(Name = "lstSessionDetailsDaily")]
        public List<SessionDetails> lstSessionDetailsDaily;
        [DataMember(Name = "lstSessionDetailsWeek")]
        public List<SessionDetails> lstSessionDetailsWeek;
        [DataMember(Name = "lstSessionDetailsMonth")]
        public List<SessionDetails> lstSessionDetailsMonth;
        [DataMember(Name = "lstCoachTeamInjury")]
        public List<CoachTeamInjury> lstCoachTeamInjury;
        [DataMember(Name = "lstPlayerDashBoardWR")]
        public List<PlayerDashBoardWR> lstPlayerDashBoardWR;
        [DataMember(Name = "lstPlayerDashBoardTR")]
        public List<PlayerDashBoardTR> lstPlayerDashBoardTR;
        [DataMember(Name = "lstPlayerDashBoardInjury")]
        public List<PlayerDashBoardInjury> lstPlayerDashBoardInjury;
        /// <summary>
        /// Each element here is another DashboardWizard with its own lists, so serializing follows
        /// the nesting as deep as it goes.
        /// </summary>
        [DataMember(Name = "lstFetchDashbordwizard")]
        public List<DashboardWizard> lstFetchDashbordwizard;
        [DataMember(Name = "lstPlayerRecentPerformance")]
        public List<PlayerRecentPerformance> lstPlayerRecentPerformance;
        [DataMember(Name = "lstTeamRecentPerformance")]
        public List<TeamRecentPerformance> lstTeamRecentPerformance;
    }
}
