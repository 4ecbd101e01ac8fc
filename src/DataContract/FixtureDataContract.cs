/*
 * Plain property-bag types that carry cricket competition data (team standings, toss and innings
 * outcomes, competition and match lists) and the filter inputs used to request them. No type holds
 * logic or shares state: each property only reads or writes its own private field, and nothing
 * checks ranges, nulls or consistency between fields, so callers must fill values in whatever
 * order they need. Most classes are marked [DataContract], which makes data-contract serialization
 * opt-in: only properties carrying [DataMember] are written or read, under the Name given there
 * rather than the C# property name. Properties without [DataMember] are still usable in code but
 * never appear on the wire.
 */
using System.Runtime.Serialization;
using System.Web;



namespace ALRILIX.DataContract
{
    /// <summary>
    /// Per-team standings row. Under data-contract serialization only TeamName (as "Team") and
    /// NoResults (as "N/R") are written or read; every other property here stays in memory only.
    /// With DataContractJsonSerializer a row with TeamName set to X and NoResults 1 comes out as an
    /// object holding just the keys "Team" and "N/R".
    /// </summary>
    [DataContract]
    public class TeamResults
    {
        /// <summary>
        /// Backing fields are set only through the matching properties below; strings start as null
        /// and numbers as zero until assigned.
        /// </summary>
        string _TeamCode;
        string _TeamName;
        int _Played;
        int _Won;
        int _Lost;
        int _Tied;
        int _NoResults;
        /// <summary>
        /// The run, ball and over totals use decimal rather than int, so fractional values assigned
        /// by a caller are kept exactly rather than rounded.
        /// </summary>
        decimal _TotalRuns;
        decimal _TotalBalls;
        decimal _Overs;
        decimal _TotalRunsCon;
        decimal _TotalBallsCon;
        decimal _OversCon;
        string _NETRUNRESULT;
        int _Points;
        string _For;
        string _Against;
        string _Rank;

        /// <summary>
        /// Not a data member, so a team code set here is lost whenever the object is sent through a
        /// data-contract serializer and comes back null after deserialization.
        /// </summary>
        public string TeamCode
        {
            get
            {
                return this._TeamCode;
            }
            set
            {
                this._TeamCode = value;
            }
        }

        /// <summary>
        /// The wire name "Team" differs from the property name; renaming the property keeps the
        /// contract, but changing this Name string changes what consumers receive.
        /// </summary>
        [DataMember(Name = "Team")]
        public string TeamName
        {
            get
            {
                return this._TeamName;
            }
            set
            {
                this._TeamName = value;
            }
        }
        public int Played
        {
            get
            {
                return this._Played;
            }
            set
            {
                this._Played = value;
            }
        }
        public int Won
        {
            get
            {
                return this._Won;
            }
            set
            {
                this._Won = value;
            }
        }
        public int Lost
        {
            get
            {
                return this._Lost;
            }
            set
            {
                this._Lost = value;
            }
        }
        public int Tied
        {
            get
            {
                return this._Tied;
            }
            set
            {
                this._Tied = value;
            }
        }

        /// <summary>
        /// Exposed under the wire name "N/R", which contains a slash, so clients reading the
        /// payload must look up that exact key rather than "NoResults".
        /// </summary>
        [DataMember(Name = "N/R")]
        public int NoResults
        {
            get
            {
                return this._NoResults;
            }
            set
            {
                this._NoResults = value;
            }
        }
        /// <summary>
        /// Stored as given; nothing here keeps TotalRuns, TotalBalls and Overs consistent with each
        /// other, so whoever fills the row must set all three.
        /// </summary>
        public decimal TotalRuns
        {
            get
            {
                return this._TotalRuns;
            }
            set
            {
                this._TotalRuns = value;
            }
        }
        public decimal TotalBalls
        {
            get
            {
                return this._TotalBalls;
            }
            set
            {
                this._TotalBalls = value;
            }
        }
        public decimal Overs
        {
            get
            {
                return this._Overs;
            }
            set
            {
                this._Overs = value;
            }
        }
        /// <summary>
        /// The Con-suffixed totals mirror the three totals above and are likewise unvalidated and
        /// not serialized.
        /// </summary>
        public decimal TotalRunsCon
        {
            get
            {
                return this._TotalRunsCon;
            }
            set
            {
                this._TotalRunsCon = value;
            }
        }
        public decimal TotalBallsCon
        {
            get
            {
                return this._TotalBallsCon;
            }
            set
            {
                this._TotalBallsCon = value;
            }
        }
        public decimal OversCon
        {
            get
            {
                return this._OversCon;
            }
            set
            {
                this._OversCon = value;
            }
        }
        /// <summary>
        /// Held as text rather than a number, so any formatting or rounding is decided by whoever
        /// assigns it.
        /// </summary>
        public string NETRUNRESULT
        {
            get
            {
                return this._NETRUNRESULT;
            }
            set
            {
                this._NETRUNRESULT = value;
            }
        }
        /// <summary>
        /// Points is an int with no derivation here; it is not computed from Won, Tied or NoResults
        /// and must be assigned explicitly.
        /// </summary>
        public int Points
        {
            get
            {
                return this._Points;
            }
            set
            {
                this._Points = value;
            }
        }
        /// <summary>
        /// For and Against are strings, so they can carry preformatted text; they are not data
        /// members.
        /// </summary>
        public string For
        {
            get
            {
                return this._For;
            }
            set
            {
                this._For = value;
            }
        }
        public string Against
        {
            get
            {
                return this._Against;
            }
            set
            {
                this._Against = value;
            }
        }

        /// <summary>
        /// Rank is a string, so sorting rows by it compares text, not numbers.
        /// </summary>
        public string Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this._Rank = value;
            }
        }
 


    }

    /// <summary>
    /// Pair of codes identifying a competition and a match; both properties are data members whose
    /// wire names equal the property names.
    /// </summary>
    [DataContract]
    public class DataSync
    {
        
        /// <summary>
        /// Both fields default to null; a deserialized DataSync without one of the keys leaves that
        /// property null.
        /// </summary>
        string _CompetitionCode;
        string _MatchCode;

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        [DataMember(Name = "MatchCode")]
        public string MatchCode
        {
            get
            {
                return this._MatchCode;
            }
            set
            {
                this._MatchCode = value;
            }
        }
    }

    /// <summary>
    /// Code and display name of a competition, both serialized under their own property names.
    /// </summary>
    [DataContract]
    public class Competitions
    {
        string _CompetitionCode;
        string _CompetitionName;

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        [DataMember(Name = "CompetitionName")]
        public string CompetitionName
        {
            get
            {
                return this._CompetitionName;
            }
            set
            {
                this._CompetitionName = value;
            }
        }
    }

    /// <summary>
    /// One match inside a competition, identified by the competition code plus its own match code
    /// and carrying a display name; all three are serialized.
    /// </summary>
    [DataContract]
    public class CAPMatches
    {

        string _CompetitionCode;
        string _MatchCode;
        string _MatchName;

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        [DataMember(Name = "MatchCode")]
        public string MatchCode
        {
            get
            {
                return this._MatchCode;
            }
            set
            {
                this._MatchCode = value;
            }
        }

        [DataMember(Name = "MatchName")]
        public string MatchName
        {
            get
            {
                return this._MatchName;
            }
            set
            {
                this._MatchName = value;
            }
        }
    }
    /// <summary>
    /// Filter inputs using auto-properties. [DataMember] without a Name means each wire name is the
    /// upper-case property name exactly as written, so a client must send COMPETITIONCODE rather
    /// than CompetitionCode.
    /// </summary>
    [DataContract]
    public class OverblockOverviewInputs
    {
        /// <summary>
        /// Every input is a plain string with no parsing or validation, so empty, null or
        /// unexpected values pass through to whatever consumes them.
        /// </summary>
        [DataMember]
        public string COMPETITIONCODE { get; set; }
        [DataMember]
        public string TEAMCODE { get; set; }
        [DataMember]
        public string BARTYPE { get; set; }
        [DataMember]
        public string LINETYPE { get; set; }
    }
    /// <summary>
    /// Filter inputs for batting queries, all serialized under names equal to the property names.
    /// </summary>
    [DataContract]
    public class BattingInputs
    {
        string _CompetitionCode;
        string _TeamCode;
        string _InningsNum;
        string _Result;
        string _Types;

        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get
            {
                return this._TeamCode;
            }
            set
            {
                this._TeamCode = value;
            }
        }

        /// <summary>
        /// The innings number is kept as text, so any conversion to a number, and handling of a
        /// non-numeric value, falls to the consumer.
        /// </summary>
        [DataMember(Name = "InningsNum")]
        public string InningsNum
        {
            get
            {
                return this._InningsNum;
            }
            set
            {
                this._InningsNum = value;
            }
        }


        /// <summary>
        /// Result and Types are free-form strings; this class places no limits on their values.
        /// </summary>
        [DataMember(Name = "Result")]
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }
        [DataMember(Name = "Types")]
        public string Types
        {
            get
            {
                return this._Types;
            }
            set
            {
                this._Types = value;
            }
        }
    }

    /// <summary>
    /// Per-match toss and result record. Only Opponent and the seven Bat1st and Bat2nd properties
    /// are data members; TeamCode, TossWon, ElectedTo, Condition, Venue, WonTeam, Margin, Points
    /// and Ground are dropped by a data-contract serializer.
    /// </summary>
    [DataContract]
    public class  MatchToss
    {
        /// <summary>
        /// Score and wicket fields are int and start at zero, so an unset score is
        /// indistinguishable from a real score of zero; the team names and the remaining text
        /// fields start as null.
        /// </summary>
        string _TeamCode;
        string _Opponent;
        string _TossWon;
        string _ElectedTo;
        string _Condition;
        string _Venue;
        string _BatperScore;
        int _BatFirstScore;
        int _BatFirstwicket;
        string _BatFirstTeam;
        string _BatsecondTeam;
        int _BatsecondScore;
        int _Batsecondwicket;
        string _WonTeam;
        string _Margin;
        int _Points;
        string _Ground;

        /// <summary>
        /// Not a data member, so the team code does not survive serialization.
        /// </summary>
        public string TeamCode
        {
            get
            {
                return this._TeamCode;
            }
            set
            {
                this._TeamCode = value;
            }
        }
        /// <summary>
        /// Shares the wire name "Opponent" with Opponenentlist.TeamBName, so both types present the
        /// opponent under the same key.
        /// </summary>
        [DataMember(Name = "Opponent")]
        public string Opponent
        {
            get
            {
                return this._Opponent;
            }
            set
            {
                this._Opponent = value;
            }
        }
        public string TossWon
        {
            get
            {
                return this._TossWon;
            }
            set
            {
                this._TossWon = value;
            }
        }
        public string ElectedTo
        {
            get
            {
                return this._ElectedTo;
            }
            set
            {
                this._ElectedTo = value;
            }
        }
        public string Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
            }
        }
        public string Venue
        {
            get
            {
                return this._Venue;
            }
            set
            {
                this._Venue = value;
            }
        }

        /// <summary>
        /// Wire names in this class contain spaces, and differ from the property names, so clients
        /// must use the exact Name strings shown.
        /// </summary>
        [DataMember(Name = "Bat1st perscore")]
        public string BatperScore
        {
            get
            {
                return this._BatperScore;
            }
            set
            {
                this._BatperScore = value;
            }
        }

        /// <summary>
        /// Score and wicket counts are separate ints; nothing here builds a combined score display,
        /// which BatperScore holds as its own string.
        /// </summary>
        [DataMember(Name = "Bat1st score")]
        public int BatFirstScore
        {
            get
            {
                return this._BatFirstScore;
            }
            set
            {
                this._BatFirstScore = value;
            }
        }

        [DataMember(Name = "Bat1st wicket")]
        public int BatFirstwicket
        {
            get
            {
                return this._BatFirstwicket;
            }
            set
            {
                this._BatFirstwicket = value;
            }
        }

        [DataMember(Name = "Bat1st Team")]
        public string BatFirstTeam
        {
            get
            {
                return this._BatFirstTeam;
            }
            set
            {
                this._BatFirstTeam = value;
            }
        }

        /// <summary>
        /// Second-innings team name is serialized as "Bat2nd Team" independently of BatFirstTeam;
        /// nothing checks that the two names differ.
        /// </summary>
        [DataMember(Name = "Bat2nd Team")]
        public string BatsecondTeam
        {
            get
            {
                return this._BatsecondTeam;
            }
            set
            {
                this._BatsecondTeam = value;
            }
        }

        [DataMember(Name = "Bat2nd score")]
        public int BatsecondScore
        {
            get
            {
                return this._BatsecondScore;
            }
            set
            {
                this._BatsecondScore = value;
            }
        }
        /// <summary>
        /// This Name capitalises ND unlike the other Bat2nd names, so a case-sensitive reader must
        /// match "Bat2ND wicket" exactly.
        /// </summary>
        [DataMember(Name = "Bat2ND wicket")]
        public int Batsecondwicket
        {
            get
            {
                return this._Batsecondwicket;
            }
            set
            {
                this._Batsecondwicket = value;
            }
        }
        /// <summary>
        /// WonTeam, Margin, Points and Ground are in-memory only; Margin is text, so its format is
        /// whatever the caller stores.
        /// </summary>
        public string WonTeam
        {
            get
            {
                return this._WonTeam;
            }
            set
            {
                this._WonTeam = value;
            }
        }

        public string Margin
        {
            get
            {
                return this._Margin;
            }
            set
            {
                this._Margin = value;
            }
        }
        public int Points
        {
            get
            {
                return this._Points;
            }
            set
            {
                this._Points = value;
            }
        }
        public string Ground
        {
            get
            {
                return this._Ground;
            }

            set
            {
                this._Ground = value;
            }
        }
    }

    /// <summary>
    /// Opponent entry for a competition. Only TeamBName is a data member, serialized as "Opponent";
    /// the codes, competition name and ground are not sent.
    /// </summary>
    [DataContract]
    public class Opponenentlist
    {
        /// <summary>
        /// The backing fields keep TeamCode and TeamName names while the public properties are
        /// TeamBcode and TeamBName; the properties below show which field each reads.
        /// </summary>
        string _CompetitionCode;
        string _CompetitionName;
        string _TeamCode;
        string _TeamName;
        string _Groundcode;
        string _ground;

        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        public string CompetitionName
        {
            get
            {
                return this._CompetitionName;
            }
            set
            {
                this._CompetitionName = value;
            }
        }
        /// <summary>
        /// Reads and writes _TeamCode; not serialized.
        /// </summary>
        public string TeamBcode
        {
            get
            {
                return this._TeamCode;
            }
            set
            {
                this._TeamCode = value;
            }
        }

        /// <summary>
        /// Reads and writes _TeamName and is the only member serialized for this type.
        /// </summary>
        [DataMember(Name = "Opponent")]
        public string TeamBName
        {
            get
            {
                return this._TeamName;
            }
            set
            {
                this._TeamName = value;
            }
        }
        public string Groundcode
        {
            get
            {
                return this._Groundcode;
            }
            set
            {
                this._Groundcode = value;
            }
        }
        /// <summary>
        /// Ground reads _ground; Groundcode and Ground are set independently, so nothing ties a
        /// code to its name.
        /// </summary>
        public string Ground
        {
            get
            {
                return this._ground;
            }
            set
            {
                this._ground = value;
            }
        }

        
    }
    /// <summary>
    /// String-valued toss and decision figures for two sides, suffixed A and B. The class carries
    /// [DataContract] but no [DataMember], so a data-contract serializer writes none of its
    /// properties and deserialization leaves all of them null.
    /// </summary>
    [DataContract]
    public class TossDecision
    {
        /// <summary>
        /// Several field names differ from their property names (for example TosswonTeamA reads
        /// _TosswontotalA), so search by the property when tracing a value.
        /// </summary>
        string _TosswontotalA;
        string _TosswonteamB;
        string _Totalmatch;
        string _Tosswonmatch;
        string _Decisionbating;
        string _Decisionbowling;
        string _BatFirstinnDetaila;
        string _Matchlost;
        string _BatsecondinnDetaila;
        string _Matchlost1;


        /// <summary>
        /// The second group of fields backs the B-suffixed properties and the Tl-suffixed
        /// match-lost properties.
        /// </summary>
        string _Tosslostmatch;
        string _Decisionbatingb;
        string _Decisionbowlingb;
        string _BatFirstinnDetailb;
        string _Matchlostb;
        string _Batsecondinndetailb;
        string _Matchlostb1;

        /// <summary>
        /// Every figure here is a string, so numbers arrive preformatted and any arithmetic
        /// requires parsing by the consumer.
        /// </summary>
        public string TosswonTeamA
        {
            get
            {
                return this._TosswontotalA;
            }
            set
            {
                this._TosswontotalA = value;
            }

        }

        public string TosswonTeamB
        {
            get
            {
                return this._TosswonteamB;
            }
            set
            {
                this._TosswonteamB = value;
            }

        }

        /// <summary>
        /// TotalMatches is text here, unlike the int of the same name in TossResults.
        /// </summary>
        public string TotalMatches
        {
            get
            {
                return this._Totalmatch;
            }
            set
            {
                this._Totalmatch = value;
            }

        }

        public string TosswonMatches
        {
            get
            {
                return this._Tosswonmatch;
            }
            set
            {
                this._Tosswonmatch = value;
            }

        }

        public string DecisionBattingA
        {
            get
            {
                return this._Decisionbating;
            }
            set
            {
                this._Decisionbating = value;
            }

        }
        
        public string DecisionBowlingA
        {
            get
            {
                return this._Decisionbowling;
            }
            set
            {
                this._Decisionbowling = value;
            }

        }

        public string BatFirstInnsTeamA
        {
            get
            {
                return this._BatFirstinnDetaila;
            }
            set
            {
                this._BatFirstinnDetaila = value;
            }

        }
        /// <summary>
        /// MatchLostBFTw reads _Matchlost and MatchLostBSTw reads _Matchlost1; the names pair by
        /// suffix rather than by field name.
        /// </summary>
        public string MatchLostBFTw
        {
            get
            {
                return this._Matchlost;
            }
            set
            {
                this._Matchlost = value;
            }

        }

        public string BatSecondInnsTeamA
        {
            get
            {
                return this._BatsecondinnDetaila;
            }
            set
            {
                this._BatsecondinnDetaila = value;
            }

        }

        public string MatchLostBSTw
        {
            get
            {
                return this._Matchlost1;
            }
            set
            {
                this._Matchlost1 = value;
            }

        }

        public string TosslostMatches
        {
            get
            {
                return this._Tosslostmatch;
            }
            set
            {
                this._Tosslostmatch = value;
            }

        }
        public string DecisionBattingB
        {
            get
            {
                return this._Decisionbatingb;
            }
            set
            {
                this._Decisionbatingb = value;
            }

        }
        public string DecisionBowlingB
        {
            get
            {
                return this._Decisionbowlingb;
            }
            set
            {
                this._Decisionbowlingb = value;
            }

        }
        public string BatFirstInnsTeamB
        {
            get
            {
                return this._BatFirstinnDetailb;
            }
            set
            {
                this._BatFirstinnDetailb = value;
            }

        }
        public string MatchLostBFTl
        {
            get
            {
                return this._Matchlostb;
            }
            set
            {
                this._Matchlostb = value;
            }

        }
        public string BatSecondInnsTeamB
        {
            get
            {
                return this._Batsecondinndetailb;
            }
            set
            {
                this._Batsecondinndetailb = value;
            }

        }
        public string MatchLostBSTl
        {
            get
            {
                return this._Matchlostb1;
            }
            set
            {
                this._Matchlostb1 = value;
            }

        }


    }

    /// <summary>
    /// Integer counts of matches split by the Tw and Tl groups, plus two percentage strings. Like
    /// TossDecision it has [DataContract] with no [DataMember], so none of these values cross a
    /// data-contract serializer.
    /// </summary>
    [DataContract]
    public class TossResults
    {
        /// <summary>
        /// Count fields default to zero; nothing derives one from another, so totals such as
        /// TotalMatches are not checked against the sum of the won and lost counts.
        /// </summary>
        private int _TeamCountTW;
        private int _TeamCountTl;
        private int _Totalmatch;
        private int _Tosswonmatch;
        private int _BattingFirstTw;
        private int _BattingSecondTw;
        private int _MatchWonBFTw;
        private int _MatchLostBFTw;
        private int _MatchWonBSTw;
        private int _MatchLostBSTw;
        private int _Tosslostmatch;
        private int _BattingFirstTl; 
        private int _BattingSecondTl; 
        private int _MatchWonBFTl;
        private int _MatchLostBFTl;
        private int _MatchWonBSTl;
        private int _MatchLostBSTl;
        /// <summary>
        /// Percentages are kept as strings, so their formatting is fixed by whoever sets them.
        /// </summary>
        private string _HomePercen;
        private string _AwayPercen;

        /// <summary>
        /// TeamCountTw backs onto _TeamCountTW, whose capitalisation differs from the property
        /// name.
        /// </summary>
        public int TeamCountTw
        {
            get
            {
                return this._TeamCountTW;
            }
            set
            {
                this._TeamCountTW = value;
            }
        }
        public int TeamCountTl
        {
            get
            {
                return this._TeamCountTl;
            }
            set
            {
                this._TeamCountTl = value;
            }
        }
        public int TotalMatches
        {
            get
            {
                return this._Totalmatch;
            }
            set
            {
                this._Totalmatch = value;
            }
        }
        public int TosswonMatches
        {
            get
            {
                return this._Tosswonmatch;
            }
            set
            {
                this._Tosswonmatch = value;
            }
        }

        public int BattingFirstTw
        {
            get
            {
                return this._BattingFirstTw;
            }
            set
            {
                this._BattingFirstTw = value;
            }
        }

        public int BattingSecondTw
        {
            get
            {
                return this._BattingSecondTw;
            }
            set
            {
                this._BattingSecondTw = value;
            }
        }
        public int MatchWonBFTw
        {
            get
            {
                return this._MatchWonBFTw;
            }
            set
            {
                this._MatchWonBFTw = value;
            }
        }
        public int MatchLostBFTw
        {
            get
            {
                return this._MatchLostBFTw;
            }
            set
            {
                this._MatchLostBFTw = value;
            }
        }
        public int MatchWonBSTw
        {
            get
            {
                return this._MatchWonBSTw;
            }
            set
            {
                this._MatchWonBSTw = value;
            }
        }
        public int MatchLostBSTw
        {
            get
            {
                return this._MatchLostBSTw;
            }
            set
            {
                this._MatchLostBSTw = value;
            }
        }

        public int TosslostMatches
        {
            get
            {
                return this._Tosslostmatch;
            }
            set
            {
                this._Tosslostmatch = value;
            }
        }
        public int BattingFirstTl
        {
            get
            {
                return this._BattingFirstTl;
            }
            set
            {
                this._BattingFirstTl = value;
            }
        }

        public int BattingSecondTl
        {
            get
            {
                return this._BattingSecondTl;
            }
            set
            {
                this._BattingSecondTl = value;
            }
        }
        public int MatchWonBFTl
        {
            get
            {
                return this._MatchWonBFTl;
            }
            set
            {
                this._MatchWonBFTl = value;
            }
        }
        public int MatchLostBFTl
        {
            get
            {
                return this._MatchLostBFTl;
            }
            set
            {
                this._MatchLostBFTl = value;
            }
        }
        public int MatchWonBSTl
        {
            get
            {
                return this._MatchWonBSTl;
            }
            set
            {
                this._MatchWonBSTl = value;
            }
        }
        public int MatchLostBSTl
        {
            get
            {
                return this._MatchLostBSTl;
            }
            set
            {
                this._MatchLostBSTl = value;
            }
        }

        /// <summary>
        /// Homepercent and Awaypercen are named inconsistently and must be referenced exactly as
        /// spelled.
        /// </summary>
        public string Homepercent
        {
            get
            {
                return this._HomePercen;
            }
            set
            {
                this._HomePercen = value;
            }

        }

        public string Awaypercen
        {
            get
            {
                return this._AwayPercen;
            }
            set
            {
                this._AwayPercen = value;
            }
        }
    }
    /// <summary>
    /// Head-to-head filter inputs. Without [DataContract], DataContractSerializer treats this as a
    /// plain type and serializes its public read/write properties under their own names, so all
    /// nine inputs cross the wire, unlike the opt-in classes above.
    /// </summary>
    public class HEADTOHEADInputs
    {

        /// <summary>
        /// All inputs default to null; an unset filter arrives as null rather than empty.
        /// </summary>
        private string _CompetitionCode;
        private string _TeamACode;
        private string _TeamBCode;
        private string _GroundCode;
        private string _ATInnsNum;
        private string _BTInnsNum;
        private string _FromOver;
        private string _ToOver;
        private string _TossWonTeamCode;

        public string CompetitionCode
        {
            get
            {
                return this._CompetitionCode;
            }
            set
            {
                this._CompetitionCode = value;
            }
        }

        public string TeamACode
        {
            get
            {
                return this._TeamACode;
            }
            set
            {
                this._TeamACode = value;
            }
        }

        public string TeamBCode
        {
            get
            {
                return this._TeamBCode;
            }
            set
            {
                this._TeamBCode = value;
            }
        }

        public string GroundCode
        {
            get
            {
                return this._GroundCode;
            }
            set
            {
                this._GroundCode = value;
            }
        }

        /// <summary>
        /// Innings numbers for each side are strings and are not parsed or range-checked here.
        /// </summary>
        public string ATInnsNum
        {
            get
            {
                return this._ATInnsNum;
            }
            set
            {
                this._ATInnsNum = value;
            }
        }

        public string BTInnsNum
        {
            get
            {
                return this._BTInnsNum;
            }
            set
            {
                this._BTInnsNum = value;
            }
        }

        /// <summary>
        /// FromOver and ToOver are stored as text with no check that FromOver does not exceed
        /// ToOver.
        /// </summary>
        public string FromOver
        {
            get
            {
                return this._FromOver;
            }
            set
            {
                this._FromOver = value;
            }
        }



        public string ToOver
        {
            get
            {
                return this._ToOver;
            }
            set
            {
                this._ToOver = value;
            }
        }
        /// <summary>
        /// The toss winner's code is independent of TeamACode and TeamBCode; nothing confirms it
        /// matches either team.
        /// </summary>
        public string TossWonTeamCode
        {
            get
            {
                return this._TossWonTeamCode;
            }
            set
            {
                this._TossWonTeamCode = value;
            }
        }


    }


}
