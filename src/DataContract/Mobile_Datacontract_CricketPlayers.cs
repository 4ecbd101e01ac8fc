/*
 * Declares transfer shapes for cricket player data. CricketPlayers is a container holding lists of
 * player mappings, support-staff mappings and player statistics, plus a few scalar identity
 * fields. CricketPlayersLst is the element type of both mapping lists, and PlayerDetailsListstats
 * is one row of statistics shared by two of the lists. Data moves only by a caller filling these
 * objects and a serializer writing or reading them; no member computes, validates or converts
 * anything. Every scalar value here, counts and rates included, is a string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Unlike PlayerDetailsListstats, this class carries no DataContract attribute, although its
    /// members carry DataMember with explicit names.
    /// </summary>
    public class CricketPlayers
    {
        /// <summary>
        /// These lists are public fields rather than properties, and none is initialised, so each
        /// stays null until a caller or the serializer assigns it; code iterating them has to allow
        /// for null.
        /// </summary>
        [DataMember(Name = "lstMappingPlayers")]
        public List<CricketPlayersLst> lstMappingPlayers;

        /// <summary>
        /// PlayerDetailsList and PlayerMatchDetailsList share the element type
        /// PlayerDetailsListstats, so rows in either list have the same fields and only the list
        /// they sit in tells them apart.
        /// </summary>
        [DataMember(Name = "PlayerDetailsList")]
        public List<PlayerDetailsListstats> PlayerDetailsList;
        [DataMember(Name = "PlayerMatchDetailsList")]
        public List<PlayerDetailsListstats> PlayerMatchDetailsList;
        /// <summary>
        /// The declared DataMember name here is PlayerRecentDetailsListstats while the field is
        /// PlayerRecentDetailsList; this is the only member in the file whose declared name differs
        /// from its field or property name.
        /// </summary>
        [DataMember(Name = "PlayerRecentDetailsListstats")]
        public List<PlayerRecentDetailsListstats> PlayerRecentDetailsList;

        /// <summary>
        /// Support staff reuse CricketPlayersLst, whose SupportStaffCode and SupportStaffName sit
        /// beside the player and team fields; entries here and in lstMappingPlayers are the same
        /// type, so any field a producer does not fill stays null.
        /// </summary>
        [DataMember(Name = "lstMappingSupportStaffs")]
        public List<CricketPlayersLst> lstMappingSupportStaffs;

        /// <summary>
        /// Scalar identity fields that sit beside the lists, each read and written through a
        /// property that only forwards to it.
        /// </summary>
        private string _Clientcode;
        private string _Userreferencecode;
        private string _Player;
        private string _PlayerName;
        private string _UserCode;


        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }

        [DataMember(Name = "Player")]
        public string Player
        {
            get { return _Player; }
            set { _Player = value; }
        }

        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }


        [DataMember(Name = "UserCode")]
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }

    }

    /// <summary>
    /// Element type for both mapping lists of CricketPlayers. Its fields come as APT and CAP sets
    /// of player code, player name, team code and team name, plus APTTeams, CAPTeams and a
    /// support-staff code and name; no member links a code to its name, so each is set on its own.
    /// </summary>
    public class CricketPlayersLst
    {
        private string _APTPlayerCode;
        private string _APTPlayerName;
        private string _CAPPlayerCode;
        private string _CAPPlayerName;
        private string _APTTeamCode;
        private string _CAPTeamCode;
        private string _APTTeams;
        private string _APTTeamName;
        private string _CAPTeamName;
        private string _CAPTeams;
        private string _SupportStaffCode;
        private string _SupportStaffName;


        [DataMember(Name = "APTPlayerCode")]
        public string APTPlayerCode
        {
            get { return _APTPlayerCode; }
            set { _APTPlayerCode = value; }
        }

        [DataMember(Name = "APTPlayerName")]
        public string APTPlayerName
        {
            get { return _APTPlayerName; }
            set { _APTPlayerName = value; }
        }

        [DataMember(Name = "CAPPlayerCode")]
        public string CAPPlayerCode
        {
            get { return _CAPPlayerCode; }
            set { _CAPPlayerCode = value; }
        }

        [DataMember(Name = "CAPPlayerName")]
        public string CAPPlayerName
        {
            get { return _CAPPlayerName; }
            set { _CAPPlayerName = value; }
        }


        [DataMember(Name = "APTTeamCode")]
        public string APTTeamCode
        {
            get { return _APTTeamCode; }
            set { _APTTeamCode = value; }
        }

        [DataMember(Name = "CAPTeamCode")]
        public string CAPTeamCode
        {
            get { return _CAPTeamCode; }
            set { _CAPTeamCode = value; }
        }
        [DataMember(Name = "APTTeams")]
        public string APTTeams
        {
            get { return _APTTeams; }
            set { _APTTeams = value; }
        }

        [DataMember(Name = "APTTeamName")]
        public string APTTeamName
        {
            get { return _APTTeamName; }
            set { _APTTeamName = value; }
        }

        [DataMember(Name = "CAPTeamName")]
        public string CAPTeamName
        {
            get { return _CAPTeamName; }
            set { _CAPTeamName = value; }
        }

        [DataMember(Name = "CAPTeams")]
        public string CAPTeams
        {
            get { return _CAPTeams; }
            set { _CAPTeams = value; }
        }

        [DataMember(Name = "SupportStaffCode")]
        public string SupportStaffCode
        {
            get { return _SupportStaffCode; }
            set { _SupportStaffCode = value; }
        }

        [DataMember(Name = "SupportStaffName")]
        public string SupportStaffName
        {
            get { return _SupportStaffName; }
            set { _SupportStaffName = value; }
        }


    }

    /// <summary>
    /// Marked DataContract with a bare DataMember on every property, so each wire key is exactly
    /// the property name, case included; renaming a property changes its key for every client that
    /// reads it.
    /// </summary>
    [DataContract]
    public class PlayerDetailsListstats
    {
        /// <summary>
        /// PlayerCode is the row's identifying field, but nothing here requires it to be set or to
        /// be unique within a list.
        /// </summary>
        private string _PlayerCode;
        private string _PlayerName;
        private string _PlayerPhoto;
        private string _Origin;
        private string _CappedOrNot;
        private string _PlayerType;
        private string _BatStyle;
        private string _BatOrder;
        /// <summary>
        /// Counts such as Matches, Inns, Runs and Balls are strings, so no arithmetic happens in
        /// this class; a consumer computing from them has to parse first and deal with null or
        /// non-numeric text itself.
        /// </summary>
        private string _Matches;
        private string _Inns;
        private string _NOs;
        private string _Runs;
        private string _Balls;
        private string _HS;
        /// <summary>
        /// BatAve and BatSR arrive already computed as text; nothing here derives them from Runs,
        /// Balls, Inns or NOs, so they match those counts only if the producer made them match.
        /// </summary>
        private string _BatAve;
        private string _BatSR;
        /// <summary>
        /// dots, dotspercent and dotsfreq, like boundaries, boundariespercent and
        /// boundaryfrequency, are stored independently; a percentage or frequency is not recomputed
        /// when its count changes.
        /// </summary>
        private string _dots;
        private string _dotspercent;
        private string _dotsfreq;
        private string _ones;
        private string _boundaries;
        private string _boundariespercent;
        private string _boundaryfrequency;
        private string _Fours;
        private string _Sixs;
        private string _thirties;
        private string _fifties;
        private string _thirtiespart;
        private string _fiftiespart;
        private string _hunderds;
        /// <summary>
        /// BowlRuns, BowlBalls, wickets, BowlSR, BowlAve and Econ are likewise independent strings
        /// with no derivation between them.
        /// </summary>
        private string _BowlRuns;
        private string _BowlBalls;
        private string _wickets;
        private string _BowlSR;
        private string _BowlAve;
        /// <summary>
        /// _Threes here and _threes further down are two separate fields behind two separate
        /// properties, Threes and threes, whose names differ only in case; their wire keys
        /// therefore differ only in case too, and a client has to match keys case-sensitively to
        /// read the intended one.
        /// </summary>
        private string _Threes;
        private string _Fives;
        private string _Wides;
        private string _Noballs;
        private string _Econ;
        private string _threes;
        private string _catches;
        private string _stumpings;
        /// <summary>
        /// playerTypecode and batstylecode sit beside the text fields PlayerType and BatStyle, and
        /// bowlstylecode has no text partner here; nothing keeps a code and its text in step.
        /// </summary>
        private string _playerTypecode;
        private string _batstylecode;
        private string _bowlstylecode;
        /// <summary>
        /// competitionCode, competitionName and className travel on every row, so rows in
        /// PlayerDetailsList and PlayerMatchDetailsList can carry them alike since both lists use
        /// this type.
        /// </summary>
        private string _competitionCode;
        private string _competitionName;
        private string _className;
        private string _Overs;
        private string _BBI;

        [DataMember]
        public string PlayerCode
        {
            get { return _PlayerCode; }
            set { _PlayerCode = value; }
        }

        [DataMember]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }
        
        
        [DataMember]
        public string PlayerPhoto
        {
            get { return _PlayerPhoto; }
            set { _PlayerPhoto = value; }
        }

        
        [DataMember]
        public string Origin
        {
            get { return _Origin; }
            set { _Origin = value; }
        }

        
        [DataMember]
        public string CappedOrNot
        {
            get { return _CappedOrNot; }
            set { _CappedOrNot = value; }
        }
        [DataMember]
        public string PlayerType
        {
            get { return _PlayerType; }
            set { _PlayerType = value; }
        }
        
        
        [DataMember]
        public string BatStyle
        {
            get { return _BatStyle; }
            set { _BatStyle = value; }
        }

        
        [DataMember]
        public string BatOrder
        {
            get { return _BatOrder; }
            set { _BatOrder = value; }
        }

        
        [DataMember]
        public string Matches
        {
            get { return _Matches; }
            set { _Matches = value; }
        }

        
        [DataMember]
        public string Inns
        {
            get { return _Inns; }
            set { _Inns = value; }
        }

        
        [DataMember]
        public string NOs
        {
            get { return _NOs; }
            set { _NOs = value; }
        }

        
        [DataMember]
        public string Runs
        {
            get { return _Runs; }
            set { _Runs = value; }
        }

        
        [DataMember]
        public string Balls
        {
            get { return _Balls; }
            set { _Balls = value; }
        }

        
        [DataMember]
        public string HS
        {
            get { return _HS; }
            set { _HS = value; }
        }

        
        [DataMember]
        public string BatAve
        {
            get { return _BatAve; }
            set { _BatAve = value; }
        }

        
        [DataMember]
        public string BatSR
        {
            get { return _BatSR; }
            set { _BatSR = value; }
        }
        [DataMember]
        public string dots
        {
            get { return _dots; }
            set { _dots = value; }
        }
        [DataMember]
        public string dotspercent
        {
            get { return _dotspercent; }
            set { _dotspercent = value; }
        }
        [DataMember]
        public string dotsfreq
        {
            get { return _dotsfreq; }
            set { _dotsfreq = value; }
        }
        [DataMember]
        public string ones
        {
            get { return _ones; }
            set { _ones = value; }
        }
        [DataMember]
        public string boundaries
        {
            get { return _boundaries; }
            set { _boundaries = value; }
        }
        [DataMember]
        public string boundariespercent
        {
            get { return _boundariespercent; }
            set { _boundariespercent = value; }
        }
        [DataMember]
        public string boundaryfrequency
        {
            get { return _boundaryfrequency; }
            set { _boundaryfrequency = value; }
        }
        [DataMember]
        public string Fours
        {
            get { return _Fours; }
            set { _Fours = value; }
        }
        [DataMember]
        public string Sixs
        {
            get { return _Sixs; }
            set { _Sixs = value; }
        }
        [DataMember]
        public string thirties
        {
            get { return _thirties; }
            set { _thirties = value; }
        }
        [DataMember]
        public string fifties
        {
            get { return _fifties; }
            set { _fifties = value; }
        }
        [DataMember]
        public string thirtiespart
        {
            get { return _thirtiespart; }
            set { _thirtiespart = value; }
        }
        [DataMember]
        public string fiftiespart
        {
            get { return _fiftiespart; }
            set { _fiftiespart = value; }
        }
        [DataMember]
        public string hunderds
        {
            get { return _hunderds; }
            set { _hunderds = value; }
        }

        
        [DataMember]
        public string BowlRuns
        {
            get { return _BowlRuns; }
            set { _BowlRuns = value; }
        }

        
        [DataMember]
        public string BowlBalls
        {
            get { return _BowlBalls; }
            set { _BowlBalls = value; }
        }

        
        [DataMember]
        public string wickets
        {
            get { return _wickets; }
            set { _wickets = value; }
        }

        
        [DataMember]
        public string BowlSR
        {
            get { return _BowlSR; }
            set { _BowlSR = value; }
        }

        
        [DataMember]
        public string BowlAve
        {
            get { return _BowlAve; }
            set { _BowlAve = value; }
        }

        
        [DataMember]
        public string Threes
        {
            get { return _Threes; }
            set { _Threes = value; }
        }

        
        [DataMember]
        public string Fives
        {
            get { return _Fives; }
            set { _Fives = value; }
        }

        
        [DataMember]
        public string Wides
        {
            get { return _Wides; }
            set { _Wides = value; }
        }

        
        [DataMember]
        public string Noballs
        {
            get { return _Noballs; }
            set { _Noballs = value; }
        }

        
        [DataMember]
        public string Econ
        {
            get { return _Econ; }
            set { _Econ = value; }
        }
        /// <summary>
        /// Separate from Threes above; setting one leaves the other unchanged.
        /// </summary>
        [DataMember]
        public string threes
        {
            get { return _threes; }
            set { _threes = value; }
        }
        [DataMember]
        public string catches
        {
            get { return _catches; }
            set { _catches = value; }
        }
        [DataMember]
        public string stumpings
        {
            get { return _stumpings; }
            set { _stumpings = value; }
        }



        [DataMember]
        public string playerTypecode
        {
            get { return _playerTypecode; }
            set { _playerTypecode = value; }
        }
        [DataMember]
        public string batstylecode
        {
            get { return _batstylecode; }
            set { _batstylecode = value; }
        }
        [DataMember]
        public string bowlstylecode
        {
            get { return _bowlstylecode; }
            set { _bowlstylecode = value; }
        }
        [DataMember]
        public string competitionCode
        {
            get { return _competitionCode; }
            set { _competitionCode = value; }
        }
        [DataMember]
        public string competitionName
        {
            get { return _competitionName; }
            set { _competitionName = value; }
        }
        [DataMember]
        public string className
        {
            get { return _className; }
            set { _className = value; }
        }
        [DataMember]
        public string Overs
        {
            get { return _Overs; }
            set { _Overs = value; }
        }
        
        
        /// <summary>
        /// Like every other member, BBI is plain text with no format enforced, so its layout is
        /// whatever the producer writes.
        /// </summary>
        [DataMember]
        public string BBI
        {
            get { return _BBI; }
            set { _BBI = value; }
        }
        

    }
   
}
