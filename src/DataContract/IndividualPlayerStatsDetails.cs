/*
 * Defines the shapes in which a player's batting statistics are exchanged through data-contract
 * serialization. IndividualPlayerStatsDetails is the root: it names a player and a competition and
 * holds lists of profile records (PlayerStatsInfo), run breakdowns (PlayerStatsRunsComposition)
 * and innings- and result-wise summaries (PlayerStatsInningsResultWise), plus two members typed as
 * object. BattingOrderValues and BattingComfortLevel wrap lists of run totals under a single
 * values key. Every class only stores values behind properties, and no member computes, validates
 * or links anything, so whoever fills the lists keeps them consistent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
 
 
 
namespace ALRILIX.DataContract
{
    #region Batting
    /// <summary>
    /// Each DataMember name repeats its property name. Renaming a property in C# therefore leaves
    /// the serialized key unchanged, while editing a Name string changes the wire format that both
    /// ends must share.
    /// </summary>
    [DataContract]
    public class IndividualPlayerStatsDetails
    { 
        /// <summary>
        /// The code is copied in and out as given and is not checked against the
        /// PlayerStatsInfoValues entries.
        /// </summary>
        private string _PlayerCode;
        [DataMember(Name="PlayerCode")]
        public string PlayerCode
        {get { return this._PlayerCode; }set { this._PlayerCode = value; }}

        private string _CompetitionCode;
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        { get { return this._CompetitionCode; } set { this._CompetitionCode = value; } }
 
        /// <summary>
        /// The root holds a list of profiles rather than a single one, so one payload can describe
        /// several players, and no code here ties them to the root's own PlayerCode.
        /// </summary>
        private List<PlayerStatsInfo> _PlayerStatsInfoValues;
        [DataMember(Name="PlayerStatsInfoValues")]
        public List<PlayerStatsInfo> PlayerStatsInfoValues
        {
            get { return this._PlayerStatsInfoValues; } set { this._PlayerStatsInfoValues = value; }
        }

        /// <summary>
        /// Because the member is typed as object, the serializer writes whatever runtime type is
        /// assigned. A data-contract serializer only accepts that type if it is a known type,
        /// declared or supplied to the serializer, and otherwise serialization fails with a
        /// SerializationException.
        /// </summary>
        private object _BattingOrder;
        [DataMember(Name="BattingOrder")]
        public object BattingOrder
        {
            get { return this._BattingOrder; }set { this._BattingOrder = value; }
        }
        
  
        /// <summary>
        /// Each element is one key/value string pair. The list does not keep keys unique, so a
        /// repeated key gives two separate entries.
        /// </summary>
        private List < PlayerStatsRunsComposition > _PlayerStatsRunsCompositionValues;
        [DataMember(Name="PlayerStatsRunsCompositionValues")]
        public List < PlayerStatsRunsComposition > PlayerStatsRunsCompositionValues
        {
            get { return this._PlayerStatsRunsCompositionValues; }set { this._PlayerStatsRunsCompositionValues = value; }
        }

        /// <summary>
        /// This member has the same object typing and the same known-type requirement as
        /// BattingOrder.
        /// </summary>
        private  object  _PlayerStatsComfortLevelValues;
        [DataMember(Name="PlayerStatsComfortLevelValues")]
        public object PlayerStatsComfortLevelValues
        {
            get { return this._PlayerStatsComfortLevelValues; }set { this._PlayerStatsComfortLevelValues = value; }
        }

        /// <summary>
        /// The four lists below share the PlayerStatsInningsResultWise shape and differ only in the
        /// key they are stored under. Each may be null or empty independently of the others.
        /// </summary>
        private List<PlayerStatsInningsResultWise> _BattingIndividualStatsFirstInningsWiseValuesList;
        [DataMember(Name = "BattingIndividualStatsFirstInningsWiseValuesList")]
        public List<PlayerStatsInningsResultWise> BattingIndividualStatsFirstInningsWiseValuesList
        {
            get { return this._BattingIndividualStatsFirstInningsWiseValuesList; }set { this._BattingIndividualStatsFirstInningsWiseValuesList = value; }
        }

        private List<PlayerStatsInningsResultWise> _BattingIndividualStatsSecondInningsWiseValuesList;
        [DataMember(Name = "BattingIndividualStatsSecondInningsWiseValuesList")]
        public List<PlayerStatsInningsResultWise> BattingIndividualStatsSecondInningsWiseValuesList
        {
            get { return this._BattingIndividualStatsSecondInningsWiseValuesList; } set { this._BattingIndividualStatsSecondInningsWiseValuesList = value; }
        }

        private List<PlayerStatsInningsResultWise> _BattingIndividualStatsFirstResultWiseValuesList;
        [DataMember(Name = "BattingIndividualStatsFirstResultWiseValuesList")]
        public List<PlayerStatsInningsResultWise> BattingIndividualStatsFirstResultWiseValuesList
        {
            get { return this._BattingIndividualStatsFirstResultWiseValuesList; } set { this._BattingIndividualStatsFirstResultWiseValuesList = value; }
        }

        private List<PlayerStatsInningsResultWise> _BattingIndividualStatsSecondResultWiseValuesList;
        [DataMember(Name = "BattingIndividualStatsSecondResultWiseValuesList")]
        public List<PlayerStatsInningsResultWise> BattingIndividualStatsSecondResultWiseValuesList
        {
            get { return this._BattingIndividualStatsSecondResultWiseValuesList; } set { this._BattingIndividualStatsSecondResultWiseValuesList = value; }
        }

        /// <summary>
        /// Int members default to 0 when their key is absent from the payload, so this class cannot
        /// tell a 0 apart from a missing value.
        /// </summary>
        private  int  _BattingInningsWise;
        [DataMember(Name="BattingInningsWise")]
        public int BattingInningsWise
        {
            get { return this._BattingInningsWise; }set { this._BattingInningsWise = value; }
        }

        private  int  _BattingResultWise;
        [DataMember(Name="BattingResultWise")]
        public int BattingResultWise
        {
            get { return this._BattingResultWise; }set { this._BattingResultWise = value; }
        }
        
    }

    /// <summary>
    /// Every profile field is a string and is stored exactly as supplied, with no trimming or
    /// validation.
    /// </summary>
    [DataContract]
    public class PlayerStatsInfo
    {
     
        private string _PlayerCode;
        [DataMember(Name="PlayerCode")]
        public string PlayerCode
        {get { return this._PlayerCode; }set { this._PlayerCode = value; }}

        private string _PlayerName;
        [DataMember(Name = "PlayerName")]
        public string PlayerName
        { get { return this._PlayerName; } set { this._PlayerName = value; } }
        
        /// <summary>
        /// Date of birth is text, not DateTime, so its format is whatever the sender used and this
        /// class does no date parsing.
        /// </summary>
        private string _PlayerDoB;
        [DataMember(Name = "PlayerDoB")]
        public string PlayerDoB
        { get { return this._PlayerDoB; } set { this._PlayerDoB = value; } }

        private string _PlayerRole;
        [DataMember(Name = "PlayerRole")]
        public string PlayerRole
        { get { return _PlayerRole; } set { _PlayerRole = value; } }

        private string _BattingStyle;
        [DataMember(Name = "BattingStyle")]
        public string BattingStyle
        { get { return this._BattingStyle; } set { this._BattingStyle = value; } }

        private string _BowlingStyle;
        [DataMember(Name = "BowlingStyle")]
        public string BowlingStyle
        {
            get { return this._BowlingStyle; }set { this._BowlingStyle = value; }
        }

        private string _PlayerPhoto;
        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto
        {
            get { return _PlayerPhoto; }
            set { _PlayerPhoto = value; }
        }

        private string _PlayerTeam;
        [DataMember(Name = "PlayerTeam")]
        public string PlayerTeam
        {
            get { return _PlayerTeam; }
            set { _PlayerTeam = value; }
        }
    
    }

    /// <summary>
    /// Wraps the list so that it serializes as an object with a single lowercase values key rather
    /// than as a bare array.
    /// </summary>
    [DataContract]
    public class BattingOrderValues
    {
        private  List< PlayerStatsBattingOrder> _values;
        [DataMember(Name = "values")]
        public List<PlayerStatsBattingOrder> values
        {
            get { return this._values; }set { this._values = value; }
        }    
    }

    /// <summary>
    /// Has the same single-key wrapper shape, here for PlayerStatsBattingComfortLevel items.
    /// </summary>
    [DataContract]
    public class BattingComfortLevel
    {
        private List<PlayerStatsBattingComfortLevel> _values;
        [DataMember(Name = "values")]
        public List<PlayerStatsBattingComfortLevel> values
        {
            get { return this._values; }set { this._values = value; }
        }
  
    }
    

    /// <summary>
    /// Holds one row per batting position: the position is text and Runs is an int, so an absent
    /// Runs reads back as 0.
    /// </summary>
    [DataContract]
    public class PlayerStatsBattingOrder
    {
        private string _BattingPosition;
        [DataMember(Name="BattingPosition")]
        public string BattingPosition
        {
            get { return this._BattingPosition; }set { this._BattingPosition = value; }
        }
         private  int  _Runs;
        
         [DataMember(Name = "Runs")]
        public int Runs
        {
            get { return this._Runs; }set { this._Runs = value; }
        }
  
    }
  
    /// <summary>
    /// Pairs a bowler specialization label with a run total. Runs here is an int, while
    /// PlayerStatsComfortLevel keeps its Runs as text.
    /// </summary>
    [DataContract]
    public class PlayerStatsBattingComfortLevel
    {
        private string _BowlerSpecialization;
        [DataMember(Name = "BowlerSpecialization")]
        public string BowlerSpecialization
        {
            get { return this._BowlerSpecialization; } set { this._BowlerSpecialization = value; }
        } 
        private  int  _Runs;
         [DataMember(Name = "Runs")]
        public int Runs
        {
            get { return this._Runs; } set { this._Runs = value; }
        }
       
    }

    /// <summary>
    /// A generic key/value item; both sides are strings, so any numeric value arrives as text.
    /// </summary>
    [DataContract]
    public class PlayerStatsRunsComposition
    {

        private  string  _Keys;
         [DataMember (Name="Keys")]
        public string Keys
        {
            get { return this._Keys; }set { this._Keys = value; }
        }
         private  string  _Values;
         [DataMember(Name = "Values")]
         public string Values
        {
            get { return this._Values; }set { this._Values = value; }
        }
    }

    /// <summary>
    /// A comfort-level row keyed by player, with Runs held as text rather than as a number.
    /// </summary>
    [DataContract]
    public class PlayerStatsComfortLevel
    {
        private  string  _PlayerCode;
        [DataMember(Name="PlayerCode")]
        public string PlayerCode
        {
            get { return this._PlayerCode; }set { this._PlayerCode = value; }
        }
        /// <summary>
        /// BowlingSpecialization and BowlerSpecialization are separate members with separate keys,
        /// and setting one does not affect the other.
        /// </summary>
        private  string  _BowlingSpecialization;
         [DataMember(Name="BowlingSpecialization")]
        public string BowlingSpecialization
        {
            get { return this._BowlingSpecialization; }set { this._BowlingSpecialization = value; }
        }
         private  string  _BowlerSpecialization;
        [DataMember(Name="BowlerSpecialization")]
        public string BowlerSpecialization
        {
            get { return this._BowlerSpecialization; }set { this._BowlerSpecialization = value; }
        }
        private  string  _Runs;
        [DataMember(Name="Runs")]
        public string Runs
        {
            get { return this._Runs; }set { this._Runs = value; }
        }
    
    }

    /// <summary>
    /// A summary row in which every statistic, counts and rates alike, is a string. No arithmetic,
    /// rounding or range check happens here, and a consumer must parse values before computing with
    /// them; an Average of 45.5, for example, is held as the text "45.5".
    /// </summary>
    [DataContract]
    public class PlayerStatsInningsResultWise
    {
        /// <summary>
        /// Both InningsNo and MatchResult exist on every row, and nothing requires that only one is
        /// filled, so a row may carry either, both or neither.
        /// </summary>
        private  string  _InningsNo;
        [DataMember(Name="InningsNo")]
        public string InningsNo
        {
            get { return this._InningsNo; }set { this._InningsNo = value; }
        }
        private string _MatchResult;
        [DataMember(Name = "MatchResult")]
        public string MatchResult
        {
            get { return this._MatchResult; }set { this._MatchResult = value; }
        }
        private  string  _Matches;
        [DataMember(Name="Matches")]
        public string Matches
        {
            get { return this._Matches; }set { this._Matches = value; }
        }
        private  string  _Innings;
        [DataMember(Name="Innings")]
        public string Innings
        {
            get { return this._Innings; }set { this._Innings = value; }
        }
        private  string  _Runs;
        [DataMember(Name="Runs")]
        public string Runs
        {
            get { return this._Runs; }set { this._Runs = value; }
        }
        private  string  _Balls;
        [DataMember(Name="Balls")]
        public string Balls
        {
            get { return this._Balls; }set { this._Balls = value; }
        }
        private  string  _NotOut;
        [DataMember(Name="NotOut")]
        public string NotOut
        {
            get { return this._NotOut; }set { this._NotOut = value; }
        }
        private  string  _Fifties;
        [DataMember(Name="Fifties")]
        public string Fifties
        {
            get { return this._Fifties; }set { this._Fifties = value; }
        }
        private  string  _Centuries;
        [DataMember(Name="Centuries")]
        public string Centuries
        {
            get { return this._Centuries; }set { this._Centuries = value; }
        }
        /// <summary>
        /// StrikeRate and Average are only stored here and are not recomputed from Runs, Balls,
        /// Innings or NotOut, so they can disagree with those fields. For example, with Runs "90"
        /// and Balls "60" the usual runs-per-hundred-balls figure is 150, yet the class would hold
        /// any StrikeRate text.
        /// </summary>
        private  string  _StrikeRate;
        [DataMember(Name="StrikeRate")]
        public string StrikeRate
        {
            get { return this._StrikeRate; }set { this._StrikeRate = value; }
        }
        private  string  _Average;
        [DataMember(Name="Average")]
        public string Average
        {
            get { return this._Average; }set { this._Average = value; }
        }
        private  string  _FiftyPlusPship;
        [DataMember(Name="FiftyPlusPship")]
        public string FiftyPlusPship
        {
            get { return this._FiftyPlusPship; }set { this._FiftyPlusPship = value; }
        }
        private  string  _CenturyPlusPship;
        [DataMember(Name="CenturyPlusPship")]
        public string CenturyPlusPship
        {
            get { return this._CenturyPlusPship; }set { this._CenturyPlusPship = value; }
        }
        private  string  _PerformanceFrequency;
        [DataMember(Name="PerformanceFrequency")]
        public string PerformanceFrequency
        {
            get { return this._PerformanceFrequency; }set { this._PerformanceFrequency = value; }
        }
    
    }
    #endregion
}
