/*
 * Defines a serializable dashboard payload: one DashBoard object carries lists of records for
 * admin, player, coach and physio views, some scalar identifiers, chart series held as string
 * lists, a Status and Message pair, and boolean flags named after admin, player and coach
 * sections. The classes have no methods. Other code fills and reads them, and the data contract
 * serializer maps each member to the key in its DataMember attribute. The three small classes
 * after DashBoard are the element types of three of its lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// DataContract is opt-in, so only members marked DataMember are serialized, and every member
    /// of DashBoard is marked. The blank line below does not detach the attribute from the class.
    /// </summary>
    [DataContract]

    public class DashBoard
    {
        /// <summary>
        /// These lists are plain public fields with no initializers. A list that is never assigned
        /// stays null, and the data contract serializer does not run constructors when reading, so
        /// a key absent from the input also leaves its list null. Readers should check for null
        /// before iterating.
        /// </summary>
        [DataMember(Name = "lstAdminPlayerAvailability")]
        public List<AdminPlayerAvailability> lstAdminPlayerAvailability;
        [DataMember(Name = "lstAdminProfile")]
        public List<AdminProfile> lstAdminProfile;
        [DataMember(Name = "lstAdminEventSchedule")]
        public List<AdminEventSchedule> lstAdminEventSchedule;
        [DataMember(Name = "lstAdminRecentPerformance")]
        public List<AdminRecentPerformance> lstAdminRecentPerformance;
        [DataMember(Name = "lstAdminUpcomingCompetition")]
        public List<AdminUpcomingCompetition> lstAdminUpcomingCompetition;
        [DataMember(Name = "lstAdminLoginDetails")]
        public List<AdminLoginDetails> lstAdminLoginDetails;

        /// <summary>
        /// The wire key comes from the Name string, not from the field name. Renaming a field keeps
        /// the key, but editing the Name string changes it, and anything reading the old key would
        /// no longer find it.
        /// </summary>
        [DataMember(Name = "lstPlayerProfile")]
        public List<PlayerProfile> lstPlayerProfile;
        [DataMember(Name = "lstPlayerEventSchedule")]
        public List<PlayerEventSchedule> lstPlayerEventSchedule;
        /// <summary>
        /// The key here is "lstPlayerPlayerAtlorCtl", without the Twentyeight suffix on the field,
        /// while the next member's key matches its field name. Serialized output only ever shows
        /// "lstPlayerPlayerAtlorCtl" for this list.
        /// </summary>
        [DataMember(Name = "lstPlayerPlayerAtlorCtl")]
        public List<PlayerAtlorCtl> lstPlayerPlayerAtlorCtlTwentyeight;
        [DataMember(Name = "lstPlayerPlayerAtlorCtlSeven")]
        public List<PlayerAtlorCtl> lstPlayerPlayerAtlorCtlSeven;
        /// <summary>
        /// The training and wellness lists share the element type PlayerTrainingandWellness. The
        /// two keys are the only thing that keeps the two sets apart in the payload.
        /// </summary>
        [DataMember(Name = "lstPlayerTraining")]
        public List<PlayerTrainingandWellness> lstPlayerTraining;
        [DataMember(Name = "lstPlayerWellness")]
        public List<PlayerTrainingandWellness> lstPlayerWellness;
        [DataMember(Name = "lstPlayerUpcomingCompetition")]
        public List<PlayerUpcomingCompetition> lstPlayerUpcomingCompetition;
        [DataMember(Name = "lstPlayerRecentPerformance")]
        public List<PlayerRecentPerformance> lstPlayerRecentPerformance;
        [DataMember(Name = "lstTeamRecentPerformance")]
        public List<TeamRecentPerformance> lstTeamRecentPerformance;
        /// <summary>
        /// Major and minor injuries use the same PlayerInjuries type and differ only by key, so
        /// which list an entry lands in is decided by whoever fills the object.
        /// </summary>
        [DataMember(Name = "lstPlayerInjuriesMajor")]
        public List<PlayerInjuries> lstPlayerInjuriesMajor;
        [DataMember(Name = "lstPlayerInjuriesMinor")]
        public List<PlayerInjuries> lstPlayerInjuriesMinor;

        [DataMember(Name = "lstCoachPlayerAvailability")]
        public List<CoachPlayerAvailability> lstCoachPlayerAvailability;
        [DataMember(Name = "lstCoachProfile")]
        public List<CoachProfile> lstCoachProfile;
        [DataMember(Name = "lstCoachEventSchedule")]
        public List<CoachEventSchedule> lstCoachEventSchedule;
        [DataMember(Name = "lstCoachPlayerUpcomingCompetition")]
        public List<CoachUpcomingCompetition> lstCoachPlayerUpcomingCompetition;
        [DataMember(Name = "lstCoachPlayerRecentPerformance")]
        public List<CoachRecentPerformance> lstCoachPlayerRecentPerformance;
        [DataMember(Name = "lstCoachPlayerLoginDetails")]
        public List<CoachLoginDetails> lstCoachPlayerLoginDetails;
        [DataMember(Name = "lstCoachTeamInjury")]
        public List<CoachTeamInjury> lstCoachTeamInjury;

        [DataMember(Name = "lstTeamDetails")]
        public List<TeamDetails> lstTeamDetails;

        /// <summary>
        /// The Daily, Week and Month lists hold the same BowlingLoad type under three keys, one per
        /// period. The session lists below follow the same pattern.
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

        [DataMember(Name = "lstPlayerDashBoardWR")]
        public List<PlayerDashBoardWR> lstPlayerDashBoardWR;
        [DataMember(Name = "lstPlayerDashBoardTR")]
        public List<PlayerDashBoardTR> lstPlayerDashBoardTR;
        [DataMember(Name = "lstPlayerDashBoardInjury")]
        public List<PlayerDashBoardInjury> lstPlayerDashBoardInjury;

        [DataMember(Name = "lstFetchDashbordwizard")]
        public List<DashboardWizard> lstFetchDashbordwizard;

        [DataMember(Name = "lstPhysioPlayerAvailability")]
        public List<PhysioPlayerAvailability> lstPhysioPlayerAvailability;

        /// <summary>
        /// lstPlayers and lstPhysioteams share the PhysioTeamList element type and are told apart
        /// only by their keys.
        /// </summary>
        [DataMember(Name = "lstPlayers")]
        public List<PhysioTeamList> lstPlayers;
        [DataMember(Name = "lstPhysioteams")]
        public List<PhysioTeamList> lstPhysioteams;


        /// <summary>
        /// Identifiers such as client, user and role codes are strings, so the serializer passes
        /// them through as text with no numeric parsing. Each is null until assigned.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Usercode")]
        public string Usercode { get; set; }
        [DataMember(Name = "Playeruserref")]
        public string Playeruserref { get; set; }
        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto { get; set; }
        [DataMember(Name = "bgColor")]
        public string bgColor { get; set; }
        [DataMember(Name = "UserRefCode")]
        public string UserRefCode { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Rolcode")]
        public string Rolcode { get; set; }
        /// <summary>
        /// EventDate is a string, so no date conversion happens during serialization. Its format is
        /// whatever the producer writes.
        /// </summary>
        [DataMember(Name = "EventDate")]
        public string EventDate { get; set; }

        /// <summary>
        /// These list properties have DataMember without a Name, so the key is the property name
        /// itself. Renaming the property renames the key, unlike the members above.
        /// </summary>
        [DataMember]
        public List<string> BarValuelst { get; set; }
        [DataMember]
        public List<string> DateValuelst { get; set; }
        [DataMember]
        public List<string> TrainingLoadlst { get; set; }
        [DataMember]
        public List<string> SevenDayAvglst { get; set; }
        [DataMember]
        public List<string> ATLCTLDatelst { get; set; }
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
        /// <summary>
        /// Status is a bool and defaults to false. An object whose Status is never set, or input
        /// without this key, reads as false.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }
        [DataMember(Name = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// The section flags default to false. IsRequired is not set, so a missing key is not an
        /// error and simply leaves the flag false.
        /// </summary>
        [DataMember(Name = "isAdminUserLogins")]
        public bool isAdminUserLogins { get; set; }
        [DataMember(Name = "isAdminUpcomingCompetitions")]
        public bool isAdminUpcomingCompetitions { get; set; }
        [DataMember(Name = "isAdminRecentPerformance")]
        public bool isAdminRecentPerformance { get; set; }
        [DataMember(Name = "isAdminMyProfile")]
        public bool isAdminMyProfile { get; set; }
        [DataMember(Name = "isAdminPlayerAvaility")]
        public bool isAdminPlayerAvaility { get; set; }

        /// <summary>
        /// The player flags follow the same default. A key such as "isPlayerTodaWellness" must be
        /// matched character for character by the other side.
        /// </summary>
        [DataMember(Name = "isPlayerSummaryofInjuries")]
        public bool isPlayerSummaryofInjuries { get; set; }
        [DataMember(Name = "isPlayerRecentPerformance")]
        public bool isPlayerRecentPerformance { get; set; }
        [DataMember(Name = "isPlayerUpcomingCompetitions")]
        public bool isPlayerUpcomingCompetitions { get; set; }
        [DataMember(Name = "isPlayerTodayTrainingLoad")]
        public bool isPlayerTodayTrainingLoad { get; set; }
        [DataMember(Name = "isPlayerTodaWellness")]
        public bool isPlayerTodaWellness { get; set; }
        [DataMember(Name = "isPlayerCTLATL")]
        public bool isPlayerCTLATL { get; set; }
        [DataMember(Name = "isPlayerMyProfile")]
        public bool isPlayerMyProfile { get; set; }

        /// <summary>
        /// The coach flags also read false when absent. Their keys, for example
        /// "isCoachPlayerAvaility", must keep their spelling exactly as shown.
        /// </summary>
        [DataMember(Name = "isCoachPlayerAvaility")]
        public bool isCoachPlayerAvaility { get; set; }
        [DataMember(Name = "isCoachPlayerLogins")]
        public bool isCoachPlayerLogins { get; set; }
        [DataMember(Name = "isCoachUpcomingCompetitions")]
        public bool isCoachUpcomingCompetitions { get; set; }
        [DataMember(Name = "isCoachRecentPerformance")]
        public bool isCoachRecentPerformance { get; set; }
        [DataMember(Name = "isCoachTeamInjuryStatus")]
        public bool isCoachTeamInjuryStatus { get; set; }
        [DataMember(Name = "isCoachMyProfile")]
        public bool isCoachMyProfile { get; set; }


    }
    /// <summary>
    /// This is the element type of lstAdminPlayerAvailability. Every member is a string, including
    /// PlayerAvailable, so availability travels as text. The key "PlayerAvailableTittle" is spelled
    /// as shown, and any reader must use that same spelling.
    /// </summary>
    [DataContract]
    public class AdminPlayerAvailability
    {
        [DataMember(Name = "Player")]
        public string Player { get; set; }
        [DataMember(Name = "PlayerAvailable")]
        public string PlayerAvailable { get; set; }
        [DataMember(Name = "PlayerAvailableClass")]
        public string PlayerAvailableClass { get; set; }
        [DataMember(Name = "PlayerAvailableTittle")]
        public string PlayerAvailableTittle { get; set; }
        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto { get; set; }
    }
    /// <summary>
    /// This is the element type of lstAdminProfile. All fields are strings, so AdminDOB carries a
    /// date as text with no conversion by the serializer.
    /// </summary>
    [DataContract]
    public class AdminProfile
    {
        [DataMember(Name = "AdminUser")]
        public string AdminUser { get; set; }
        [DataMember(Name = "AdminDOB")]
        public string AdminDOB { get; set; }
        [DataMember(Name = "AdminCountry")]
        public string AdminCountry { get; set; }
        [DataMember(Name = "AdminNationality")]
        public string AdminNationality { get; set; }
        [DataMember(Name = "AdminBirthPlace")]
        public string AdminBirthPlace { get; set; }
        [DataMember(Name = "AdminPhoto")]
        public string AdminPhoto { get; set; }
        [DataMember(Name = "AdminTeam")]
        public string AdminTeam { get; set; }
        [DataMember(Name = "AdminSpec")]
        public string AdminSpec { get; set; }
        [DataMember(Name = "AdminGame")]
        public string AdminGame { get; set; }
    }

    /// <summary>
    /// This is the element type of lstTeamDetails. Its TeamCode key also appears on DashBoard, but
    /// at a different nesting level, so the two do not collide in the serialized output.
    /// </summary>
    [DataContract]
    public class TeamDetails{
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }
        [DataMember(Name = "TeamLogo")]
        public string TeamLogo { get; set; }
    }
}
