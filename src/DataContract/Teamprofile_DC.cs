/*
 * Defines the data contracts that carry team data between the service layer and its callers. These
 * are a response envelope (TeamMaster_DC), a per-team or lookup row (TeamMasterParm) and a
 * per-player row (TeamPlayerParm); other element types used by the envelope come from elsewhere in
 * the namespace. Because every class here is marked [DataContract], the DataContractSerializer
 * writes and reads only members carrying [DataMember]. The other members exist only on the
 * in-memory object. The two row classes keep each value in a private backing field behind a plain
 * get/set pair, with no validation or conversion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Response envelope: a Status/Message pair plus many lists. No member of this class has an
    /// initializer, so every list and object starts null until a caller assigns it, and any reader
    /// must handle null as well as empty.
    /// </summary>
    [DataContract]
    public class TeamMaster_DC
    {
        /// <summary>
        /// As a bool, Status defaults to false when never assigned, and it is serialized under that
        /// same key.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// These three counts and the two lists after them have no [DataMember], so the
        /// DataContractSerializer skips them. They are only seen by code holding the object itself.
        /// </summary>
        public int Bowlngcount { get; set; }
        public int Batingcount { get; set; }
        public int Spincount { get; set; }
        public List<Competitions> CompList { get; set; }
        public List<TossResults> TossList { get; set; }

        /// <summary>
        /// Both game and team lists use TeamMasterParm as their element type.
        /// </summary>
        [DataMember(Name = "lstTeamMasterParmGame")]
        public List<TeamMasterParm> lstTeamMasterParmGame;

        [DataMember(Name = "lstTeamMasterParm")]
        public List<TeamMasterParm> lstTeamMasterParm;
         /// <summary>
         /// The lookup lists from here through lstDisabilitysport reuse TeamMasterParm rather than
         /// a smaller type. Each row therefore carries every TeamMasterParm member, left null or
         /// false wherever the code filling it sets nothing.
         /// </summary>
         [DataMember(Name = "lstCategory")]
        public List<TeamMasterParm> lstCategory;
         [DataMember(Name = "lstDivision")]
        public List<TeamMasterParm> lstDivision;
         [DataMember(Name = "lstLevel")]
        public List<TeamMasterParm> lstLevel;
         [DataMember(Name = "lstGender")]
        public List<TeamMasterParm> lstGender;
         [DataMember(Name = "lstDisabilitysport")]
        public List<TeamMasterParm> lstDisabilitysport;

        /// <summary>
        /// Player details and player roles share TeamPlayerParm as their row type.
        /// </summary>
        [DataMember(Name = "lstPlayerDetails")]
        public List<TeamPlayerParm> lstPlayerDetails;
        [DataMember(Name = "lstPlayerRoles")]
        public List<TeamPlayerParm> lstPlayerRoles;
        /// <summary>
        /// MatchTossList lacks [DataMember] and is not part of the serialized contract, unlike the
        /// lists on either side of it.
        /// </summary>
        public List<MatchToss> MatchTossList { get; set; }

        //Opponents
        [DataMember(Name = "lstplayerMatchComp")]
        public List<TeamplayerMatches> lstplayerMatchComp;


        //TeamCompResults
        [DataMember(Name = "lstTeamCompResults")]
        public List<TeamCompResults> lstTeamCompResults;

        ////Competitions
        [DataMember(Name = "lstplayerMatchComp3")]
        public List<Teamplayercomp> lstplayerMatchComp3;

        //Competitions Matches 
        [DataMember(Name = "lstplayerMatchComp4")]
        public List<Teamplayercomp> lstplayerMatchComp4;

        //Competitions Individual Matches 
        [DataMember(Name = "lstplayerMatchComp5")]
        public List<Teamplayercomp> lstplayerMatchComp5;

        /// <summary>
        /// lstplayercomp1 and lstplayerMatchComp3, 4 and 5 all hold Teamplayercomp. Only their wire
        /// names tell them apart, so a client must pick each one by its key, not by its shape.
        /// </summary>
        [DataMember(Name="lstplayercomp1")]
        public List<Teamplayercomp> lstplayercomp1;

        /// <summary>
        /// Serialized under its own field name; its element type differs from the Teamplayercomp
        /// lists above.
        /// </summary>
        [DataMember(Name = "lstTeamplayercompReplaces")]
        public List<TeamplayercompReplaces> lstTeamplayercompReplaces;

        /// <summary>
        /// The match totals and percentages are strings without [DataMember]. Nothing in this class
        /// derives Homepercent or Awaypercent from the match counts; whoever sets them supplies the
        /// final text.
        /// </summary>
        public string TotalMatches { get; set; }

        public string HomeMatches { get; set; }

        public string AwayMatches { get; set; }

        public string Homepercent { get; set; }

        public string Awaypercent { get; set; }
        //For Overview
        public List<TeamOverview> Overview { get; set; }

        /// <summary>
        /// From Overview through the end of the class, no member has [DataMember]. None of the
        /// overview, batting, bowling, ground or bat-first results is serialized, so they are
        /// populated and read in-process only.
        /// </summary>
        public List<OVBatRecentMatches> OvBatRecentmatch { get; set; }

        /// <summary>
        /// OvATResults and OvBTResults are single objects rather than lists, and both are null
        /// until assigned.
        /// </summary>
        public OverviewResults OvATResults { get; set; }

        public OverviewResults OvBTResults { get; set; }

        //Overview Active teams

        public List<PlayersOverview> BatsmenOV { get; set; }

        public List<PlayersOverview> BowlersOV { get; set; }

        public List<PlayersOverview> FieldOV { get; set; }

        //Batting

        public List<BattingOverBlockResults> PPOneResult { get; set; }

        /// <summary>
        /// The PP results come in three pairs. Each PP...Result holds BattingOverBlockResults and
        /// the matching PP...BlockResult holds Teamplayerbatting, so another block would need two
        /// more properties in the same pattern.
        /// </summary>
        public List<Teamplayerbatting> PPOneBlockResult { get; set; }

        public List<BattingOverBlockResults> PPTwoResult { get; set; }

        public List<Teamplayerbatting> PPTwoBlockResult { get; set; }

        public List<BattingOverBlockResults> PPThreeResult { get; set; }

        public List<Teamplayerbatting> PPThreeBlockResult { get; set; }

        public List<Teambattingchart> BowlingChartResult { get; set; }

        //Bowling
        public List<Teamplayerbowling> BowlingGridResult { get; set; }

        public List<AllGrounds> GroundResults { get; set; }



        #region Batfirst

        /// <summary>
        /// BattingScore is the element type for five lists, split by first and second innings and
        /// by tabular versus chart results. TossWon backs the bat-first and bat-second toss lists
        /// at the end of the region.
        /// </summary>
        public List<BattingScore> BattingScoreResults { get; set; }
        public List<GroundDimensions> GroundDimensionResults { get; set; }
        public List<BattingScore> BattingInnFirstResults { get; set; }

        public List<BattingScore> BattingInnSecondResults { get; set; }

        public List<BattingScore> BattingInnFirstChartResults { get; set; }

        public List<BattingScore> BattingInnSecondChartResults { get; set; }

        public List<TossWon> BatFirstTosswonReslts { get; set; }

        public List<TossWon> BatSecondTosswonReslts { get; set; }
        #endregion

    }

    /// <summary>
    /// Wraps one list of Teamplayercomp rows. It is the element type of lstplayerMatchComp, so each
    /// entry groups the players of one item in that list.
    /// </summary>
    [DataContract]
    public class TeamplayerMatches
    {
        /// <summary>
        /// The initializer gives an empty list only when the object is constructed in code. The
        /// DataContractSerializer does not run constructors or field initializers when
        /// deserializing, so a payload missing MatchTeamPlayers leaves it null.
        /// </summary>
        [DataMember]
        public List<Teamplayercomp> MatchTeamPlayers = new List<Teamplayercomp>();
    }

    /// <summary>
    /// One team row, also reused for the lookup lists in TeamMaster_DC.
    /// </summary>
    [DataContract]
    public class TeamMasterParm
    {
        /// <summary>
        /// Every backing field is a string except _ischecked. Codes, dates and counts travel as
        /// text, so no parsing or date formatting happens in this class.
        /// </summary>
        private string _Clientcode;
        private string _Teamcode;
        private string _Teamname;
        private string _Teamshortname;

        private string _Game;
        private string _GameName;
        private string _Teamlogo;
        private string _Recordstatus;
        /// <summary>
        /// The four audit fields hold creator, modifier and their dates as unparsed strings.
        /// </summary>
        private string _Createdby;
        private string _Createddate;
        private string _Modifiedby;
        private string _Modifieddate;

        private bool _ischecked;
        private string _Gender;
        private string _GenderName;
        private string _Disabilitysport;
        private string _DisabilitysportName;
        private string _Category;
        private string _CategoryName;
        private string _Division;
        private string _DivisionName;
        private string _Level;
        private string _LevelName;
        /// <summary>
        /// Two fields are declared on this one line: the home ground and the team photo link.
        /// </summary>
        private string _Homeground; private string _TeamPhotoLink;
        private string _Userreferencecode;
        private string _teamPlayers;

        /// <summary>
        /// Each Name value repeats the property name, which pins the wire key. Renaming a C#
        /// property leaves clients unaffected as long as the Name stays the same.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }

        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }

        }

        [DataMember(Name = "Teamname")]
        public string Teamname
        {
            get { return _Teamname; }
            set { _Teamname = value; }

        }

        [DataMember(Name = "Teamshortname")]
        public string Teamshortname
        {
            get { return _Teamshortname; }
            set { _Teamshortname = value; }

        }

        [DataMember(Name = "Game")]
        public string Game
        {
            get { return _Game; }
            set { _Game = value; }

        }

        [DataMember(Name = "GameName")]
        public string GameName
        {
            get { return _GameName; }
            set { _GameName = value; }

        }

        [DataMember(Name = "Teamlogo")]
        public string Teamlogo
        {
            get { return _Teamlogo; }
            set { _Teamlogo = value; }

        }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }

        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }

        }

        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }

        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }

        }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }

        }

        /// <summary>
        /// ischecked defaults to false and is serialized under the lowercase key "ischecked".
        /// </summary>
        [DataMember(Name = "ischecked")]
        public bool ischecked
        {
            get { return _ischecked; }
            set { _ischecked = value; }
        }

        [DataMember(Name = "Gender")]
        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }

        [DataMember(Name = "GenderName")]
        public string GenderName
        {
            get { return _GenderName; }
            set { _GenderName = value; }
        }

        [DataMember(Name = "Disabilitysport")]
        public string Disabilitysport
        {
            get { return _Disabilitysport; }
            set { _Disabilitysport = value; }
        }

        [DataMember(Name = "DisabilitysportName")]
        public string DisabilitysportName
        {
            get { return _DisabilitysportName; }
            set { _DisabilitysportName = value; }
        }

        [DataMember(Name = "Category")]
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        [DataMember(Name = "CategoryName")]
        public string CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }

        [DataMember(Name = "Division")]
        public string Division
        {
            get { return _Division; }
            set { _Division = value; }
        }

        [DataMember(Name = "DivisionName")]
        public string DivisionName
        {
            get { return _DivisionName; }
            set { _DivisionName = value; }
        }

        [DataMember(Name = "Level")]
        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [DataMember(Name = "LevelName")]
        public string LevelName
        {
            get { return _LevelName; }
            set { _LevelName = value; }
        }

        [DataMember(Name = "Homeground")]
        public string Homeground
        {
            get { return _Homeground; }
            set { _Homeground = value; }
        }

        /// <summary>
        /// This is the one member whose wire key differs from its property name: TeamPhotoLink is
        /// sent and read as "TeamPhoto". Changing that Name would break any client reading the
        /// existing key.
        /// </summary>
        [DataMember(Name = "TeamPhoto")]
        public string TeamPhotoLink
        {
            get { return _TeamPhotoLink; }
            set { _TeamPhotoLink = value; }
        }

        [DataMember(Name="Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }

        /// <summary>
        /// teamPlayers is a single string rather than a list; this class imposes no format on its
        /// contents.
        /// </summary>
        [DataMember(Name = "teamPlayers")]
        public string teamPlayers 
        {

            get { return _teamPlayers; }
            set { _teamPlayers = value; }        
        }





    }

    /// <summary>
    /// One player row, used both for player details and for role rows. It repeats Clientcode,
    /// Teamcode and Userreferencecode, the same keys found on TeamMasterParm.
    /// </summary>
    [DataContract]
    public class TeamPlayerParm
    {
        private string _Clientcode;
        private string _Teamcode;
        private string _Userreferencecode;
        private string _Playercode;
        private string _PlayerName;
        private string _PlayerAvailability;
        private string _BattingStyle;
        private string _BowlingStyle;
        private string _PlayerRole;
        private string _PlayerRoleDesc;
        /// <summary>
        /// _Age is kept as a string, so no numeric range is enforced; the athlete fields share
        /// lines with their neighbours.
        /// </summary>
        private string _Age; private string _AthleteCode;
        private string _AthleteName; private string _AthletePhoto;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }

        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }

        }

        [DataMember(Name="Userreferencecode")]
        public string Userreferencecode 
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }

        /// <summary>
        /// Playercode and the Athlete fields that follow are separate members. Nothing here links
        /// or copies one to the other.
        /// </summary>
        [DataMember(Name = "Playercode")]       
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }

        [DataMember(Name = "PlayerName")]       
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }

        [DataMember(Name = "PlayerAvailability")]       
        public string PlayerAvailability
        {
            get { return _PlayerAvailability; }
            set { _PlayerAvailability = value; }
        }

        [DataMember(Name = "BattingStyle")]       
        public string BattingStyle
        {
            get { return _BattingStyle; }
            set { _BattingStyle = value; }
        }

        [DataMember(Name = "BowlingStyle")]       
        public string BowlingStyle
        {
            get { return _BowlingStyle; }
            set { _BowlingStyle = value; }
        }

        [DataMember(Name = "PlayerRole")]   
        public string PlayerRole
        {
            get { return _PlayerRole; }
            set { _PlayerRole = value; }
        }

        [DataMember(Name = "PlayerRoleDesc")]   
        public string PlayerRoleDesc
        {
            get { return _PlayerRoleDesc; }
            set { _PlayerRoleDesc = value; }
        }

        [DataMember(Name = "Age")]
        public string Age
        {
            get { return _Age; }
            set { _Age = value; }
        }

        /// <summary>
        /// The blank line between attribute and property has no effect; [DataMember] still applies
        /// to AthleteCode.
        /// </summary>
        [DataMember(Name = "AthleteCode")]

        public string AthleteCode
        {
            get { return _AthleteCode; }
            set { _AthleteCode = value; }
        }

        [DataMember(Name = "AthleteName")]
        public string AthleteName
        {
            get { return _AthleteName; }
            set { _AthleteName = value; }
        }

        /// <summary>
        /// AthletePhoto is passed through unchanged as a string, serialized under its own name.
        /// </summary>
        [DataMember(Name = "AthletePhoto")]
        public string AthletePhoto
        {
            get { return _AthletePhoto; }
            set { _AthletePhoto = value; }
        }
    }
}
