/*
 * Declares plain classes marked with DataContract that carry match records as text, for a
 * serializer-based boundary such as WCF. Every property is a string, so nothing here validates,
 * converts or computes a value. Bowler, SCBatsman, SCInnsDetails, the fielding classes and
 * KPIPlayerTeam each describe one row. SCMatchStatus and KPIDetails act as envelopes whose public
 * list fields gather many rows into one payload. Data moves one way: a producer assigns members,
 * the serializer writes each DataMember, and a consumer reads the same names back; there is no
 * shared state and no call order beyond assigning before serializing.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// No Name or Namespace is given, so the contract name is the class name and each member's wire
    /// name is its property name. Renaming a property therefore changes the serialized element and
    /// breaks any peer that still expects the old name. With no Order set, DataContractSerializer
    /// writes members alphabetically, not in declaration order.
    /// </summary>
    [DataContract]
    public class Bowler
    {
        /// <summary>
        /// These backing fields start null. An unset property is serialized as a nil element rather
        /// than an empty string, so consumers must handle null and "" as different cases.
        /// </summary>
        string _BowlerCode; string _BowlerName; string _BowlerPhoto; string _Totalmins; string _Overs; string _Madiens; string _Runs;
        string _Wickets; string _Noballs; string _Wide; string _DotBalls; string _Four; string _sixs; string _Econ;

        /// <summary>
        /// The same three codes are repeated as DataMembers in Bowler, SCBatsman and SCInnsDetails,
        /// so each row carries its own grouping keys instead of relying on a parent object.
        /// </summary>
        string _CompetitionCode; string _MatchCode; string _Inningsno;

        /// <summary>
        /// Every member below relies on the default EmitDefaultValue, so a null value is still
        /// written out as an explicit nil element instead of being omitted.
        /// </summary>
        [DataMember]
        public string BowlerCode
        {
            get { return _BowlerCode; }
            set { _BowlerCode = value; }
        }
        [DataMember]
        public string BowlerName
        {
            get { return _BowlerName; }
            set { _BowlerName = value; }
        }
        [DataMember]
        public string BowlerPhoto
        {
            get { return _BowlerPhoto; }
            set { _BowlerPhoto = value; }
        }
        [DataMember]
        public string Totalmins
        {
            get { return _Totalmins; }
            set { _Totalmins = value; }
        }
        [DataMember]
        public string Overs
        {
            // This value is held as text. Setting "4.3" sends the string "4.3" and reads back the
            // same string, with no rounding and no numeric check, so any arithmetic on this or the
            // other figures has to parse it first.
            get { return _Overs; }
            set { _Overs = value; }
        }
        [DataMember]
        public string Madiens
        {
            get { return _Madiens; }
            set { _Madiens = value; }
        }
        [DataMember]
        public string Runs
        {
            get { return _Runs; }
            set { _Runs = value; }
        }
        [DataMember]
        public string Wickets
        {
            get { return _Wickets; }
            set { _Wickets = value; }
        }
        [DataMember]
        public string Noballs
        {
            get { return _Noballs; }
            set { _Noballs = value; }
        }
        [DataMember]
        public string Wide
        {
            get { return _Wide; }
            set { _Wide = value; }
        }
        [DataMember]
        public string DotBalls
        {
            get { return _DotBalls; }
            set { _DotBalls = value; }
        }
        [DataMember]
        public string Four
        {
            get { return _Four; }
            set { _Four = value; }
        }
        /// <summary>
        /// The wire name is lowercase sixs here but Sixs in SCBatsman. Contract names are
        /// case-sensitive, so code that reads both classes by name must use each spelling exactly
        /// as written.
        /// </summary>
        [DataMember]
        public string sixs
        {
            get { return _sixs; }
            set { _sixs = value; }
        }
        [DataMember]
        public string Econ
        {
            get { return _Econ; }
            set { _Econ = value; }
        }
        [DataMember]
        public string CompetitionCode
        {
            get { return _CompetitionCode; }
            set { _CompetitionCode = value; }
        }
        [DataMember]
        public string MatchCode
        {
            get { return _MatchCode; }
            set { _MatchCode = value; }
        }
        [DataMember]
        public string Inningsno
        {
            get { return _Inningsno; }
            set { _Inningsno = value; }
        }
    }

        /// <summary>
        /// Only SCFallofWickets carries DataMember, and a DataContract class serializes only marked
        /// members. CompetitionCode, MatchCode and Inningsno are therefore left out of the message
        /// and come back null after deserialization, even if the sender set them.
        /// </summary>
        [DataContract]
    public class FallofWickets
        {
        /// <summary>
        /// The whole content of a row sits in this one string; nothing in this class splits or
        /// formats it.
        /// </summary>
        string _SCFallofWickets;
        

        string _CompetitionCode; string _MatchCode; string _Inningsno;

        [DataMember]

        public string SCFallofWickets
        {
            get { return _SCFallofWickets; }
            set { _SCFallofWickets = value; }
        }

        /// <summary>
        /// This property and the two below have no DataMember attribute, so they are usable
        /// in-process but are not part of the contract.
        /// </summary>
        public string CompetitionCode
        {
            get { return _CompetitionCode; }
            set { _CompetitionCode = value; }
        }
        public string MatchCode
        {
            get { return _MatchCode; }
            set { _MatchCode = value; }
        }
        public string Inningsno
        {
            get { return _Inningsno; }
            set { _Inningsno = value; }
        }

    }

    /// <summary>
    /// Follows Bowler's pattern for this side: the figures are strings, plus the same three
    /// grouping codes, and every member is marked, so the whole row round-trips.
    /// </summary>
    [DataContract]
    public class SCBatsman
    {
        string _Batsmencode; string _BatsmenName; string _WicketsDesc; string _Runs; string _Balls; string _Strikerate;
        string _Fours; string _Sixs; 
        string _CompetitionCode; string _MatchCode; string _Inningsno;
        /// <summary>
        /// These members are declared after the grouping codes, but they are ordered alphabetically
        /// like every other member. Moving them in the source does not change the serialized
        /// layout.
        /// </summary>
        string _BatsmenPhoto;
        string _DotBalls;

        [DataMember]

        public string Batsmencode
        {
            get { return _Batsmencode; }
            set { _Batsmencode = value; }
        }
        [DataMember]
        public string BatsmenName
        {
            get { return _BatsmenName; }
            set { _BatsmenName = value; }
        }
        [DataMember]
        public string WicketsDesc
        {
            get { return _WicketsDesc; }
            set { _WicketsDesc = value; }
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
        public string Strikerate
        {
            get { return _Strikerate; }
            set { _Strikerate = value; }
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
        public string CompetitionCode
        {
            get { return _CompetitionCode; }
            set { _CompetitionCode = value; }
        }
        [DataMember]
        public string MatchCode
        {
            get { return _MatchCode; }
            set { _MatchCode = value; }
        }
        [DataMember]
        public string Inningsno
        {
            get { return _Inningsno; }
            set { _Inningsno = value; }
        }
        [DataMember]
        public string BatsmenPhoto
        {
            get { return _BatsmenPhoto; }
            set { _BatsmenPhoto = value; }
        }
        [DataMember]
        public string DotBalls
        {
            get { return _DotBalls; }
            set { _DotBalls = value; }
        }
        }

    /// <summary>
    /// Every member is a marked string. Dayno and Sessionno are copied through unchanged, like the
    /// team fields.
    /// </summary>
    [DataContract]
    public class SCInnsDetails
    {
        string _SCTeamCode; string _SCTeamName;string _CompetitionCode; string _MatchCode; string _Inningsno; string _Dayno; string _Sessionno;
        string _No;

        [DataMember]

        public string SCTeamCode
        {
            get { return _SCTeamCode; }
            set { _SCTeamCode = value; }
        }
        [DataMember]
        public string SCTeamName
        {
            get { return _SCTeamName; }
            set { _SCTeamName = value; }
        }
        [DataMember]
        public string CompetitionCode
        {
            get { return _CompetitionCode; }
            set { _CompetitionCode = value; }
        }
        [DataMember]
        public string MatchCode
        {
            get { return _MatchCode; }
            set { _MatchCode = value; }
        }
        [DataMember]
        public string Inningsno
        {
            get { return _Inningsno; }
            set { _Inningsno = value; }
        }
        [DataMember]
        public string Dayno
        {
            get { return _Dayno; }
            set { _Dayno = value; }
        }
        [DataMember]
        public string Sessionno
        {
            get { return _Sessionno; }
            set { _Sessionno = value; }
        }

        /// <summary>
        /// The member named No is serialized under exactly that name. With alphabetical ordering it
        /// falls between MatchCode and SCTeamCode: CompetitionCode, Dayno, Inningsno, MatchCode,
        /// No, SCTeamCode, SCTeamName, Sessionno.
        /// </summary>
        [DataMember]
        public string No
        {
            get { return _No; }
            set { _No = value; }
        }

    }

    /// <summary>
    /// Unlike Bowler and SCBatsman, this carries no competition, match or innings codes, so a row
    /// cannot be tied to an innings from its own data.
    /// </summary>
    [DataContract]

    public class SCDidNotBat
    {
        string _Playercode; string _PlayerName;
        [DataMember]

        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }

        [DataMember]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }
    }

    /// <summary>
    /// In this envelope the DataMembers are public fields, not properties. DataContractSerializer
    /// serializes marked fields as well, so the four lists travel together in one message.
    /// </summary>
    [DataContract]

    public class SCMatchStatus
    {
        /// <summary>
        /// No initializer or constructor sets these lists, so each one is null until a caller
        /// assigns it. A list that is never assigned is sent as nil, not as an empty collection, so
        /// readers should check for null before iterating.
        /// </summary>
        [DataMember]
        public List<SCMatchStatusValues> lstMatchResult;

        [DataMember]
        public List<FieldingSummaryPositive> lstFieldingPositive;

        [DataMember]
        public List<FieldingSummaryNegative> lstFieldingNegative;

        [DataMember]
        public List<FieldingSummaryCatchDrop> lstFieldingCatchDrop;

    }

    /// <summary>
    /// Wraps a single string so it can sit in a list of contract objects; lstMatchResult holds
    /// these.
    /// </summary>
    [DataContract]
    public class SCMatchStatusValues
    {
        string _MatchStatus;

        [DataMember]
        public string MatchStatus
        {
            get { return _MatchStatus; }
            set { _MatchStatus = value; }
        }

    }


    /// <summary>
    /// Each row pairs FielderCode and FielderName with one string per listed action.
    /// FieldingSummaryNegative keeps the same two leading members, so rows from both lists can be
    /// matched on FielderCode.
    /// </summary>
    [DataContract]
    public class FieldingSummaryPositive
    {
        string _FielderCode; string _FielderName; string _Caught; string _ChaseStop; string _DirectHit; string _DiveStop;
        string _GoodThrow; string _PickThrow; string _RelayThrow; string _SlideStop; string _WellKept;

        [DataMember]
        public string FielderCode
        {
            get { return _FielderCode; }
            set { _FielderCode = value; }
        }
        [DataMember]
        public string FielderName
        {
            get { return _FielderName; }
            set { _FielderName = value; }
        }
        [DataMember]
        public string Caught
        {
            get { return _Caught; }
            set { _Caught = value; }
        }

        [DataMember]
        public string ChaseStop
        {
            get { return _ChaseStop; }
            set { _ChaseStop = value; }
        }
        [DataMember]
        public string DirectHit
        {
            get { return _DirectHit; }
            set { _DirectHit = value; }
        }
        [DataMember]
        public string DiveStop
        {
            get { return _DiveStop; }
            set { _DiveStop = value; }
        }
        [DataMember]
        public string GoodThrow
        {
            get { return _GoodThrow; }
            set { _GoodThrow = value; }
        }
        [DataMember]
        public string PickThrow
        {
            get { return _PickThrow; }
            set { _PickThrow = value; }
        }
        [DataMember]
        public string RelayThrow
        {
            get { return _RelayThrow; }
            set { _RelayThrow = value; }
        }
        [DataMember]
        public string SlideStop
        {
            get { return _SlideStop; }
            set { _SlideStop = value; }
        }
        [DataMember]
        public string WellKept
        {
            get { return _WellKept; }
            set { _WellKept = value; }
        }


    }

    [DataContract]
    public class FieldingSummaryNegative
    {
        /// <summary>
        /// Like the positive summary, all counts here are strings, so an absent value arrives as
        /// nil and a zero arrives only if the producer wrote one.
        /// </summary>
        string _FielderCode; string _FielderName; string _CatchDrop; string _DiveMiss; string _Fumble; string _MisField; string _RunOutMiss;
        string _ThrowaatStumps;

        [DataMember]
        public string FielderCode
        {
            get { return _FielderCode; }
            set { _FielderCode = value; }
        }
        [DataMember]
        public string FielderName
        {
            get { return _FielderName; }
            set { _FielderName = value; }
        }
        [DataMember]
        public string CatchDrop
        {
            get { return _CatchDrop; }
            set { _CatchDrop = value; }
        }

        [DataMember]
        public string DiveMiss
        {
            get { return _DiveMiss; }
            set { _DiveMiss = value; }
        }
        [DataMember]
        public string Fumble
        {
            get { return _Fumble; }
            set { _Fumble = value; }
        }
        [DataMember]
        public string MisField
        {
            get { return _MisField; }
            set { _MisField = value; }
        }
        [DataMember]
        public string RunOutMiss
        {
            get { return _RunOutMiss; }
            set { _RunOutMiss = value; }
        }
        /// <summary>
        /// ThrowaatStumps is the wire name as well, so renaming the property would break readers
        /// that are bound to this spelling.
        /// </summary>
        [DataMember]
        public string ThrowaatStumps
        {
            get { return _ThrowaatStumps; }
            set { _ThrowaatStumps = value; }
        }
    }

    /// <summary>
    /// Besides the fielder, each row names a batsman and a bowler and adds several score strings.
    /// The figures therefore arrive exactly as the producer formatted them, with no consistency
    /// check between them.
    /// </summary>
    [DataContract]
    public class FieldingSummaryCatchDrop
    {
        string _FielderCode; string _FielderName; string _BatsmanCode; string _BatsmanName; string _BowlerCode; string _BowlerName;
        string _DropOverNo; string _Region; string _BScoreOnDrop; string _BScoreFinal; string _TeamScoreOnDrop;
        /// <summary>
        /// FOW, WicketNo and Partnership are independent strings; no member here enforces any
        /// relation among them or with the scores above.
        /// </summary>
        string _FOW; string _WicketNo; string _Partnership;

        [DataMember]
        public string FielderCode
        {
            get { return _FielderCode; }
            set { _FielderCode = value; }
        }
        [DataMember]
        public string FielderName
        {
            get { return _FielderName; }
            set { _FielderName = value; }
        }
        [DataMember]
        public string BatsmanCode
        {
            get { return _BatsmanCode; }
            set { _BatsmanCode = value; }
        }

        [DataMember]
        public string BatsmanName
        {
            get { return _BatsmanName; }
            set { _BatsmanName = value; }
        }
        [DataMember]
        public string BowlerCode
        {
            get { return _BowlerCode; }
            set { _BowlerCode = value; }
        }
        [DataMember]
        public string BowlerName
        {
            get { return _BowlerName; }
            set { _BowlerName = value; }
        }
        [DataMember]
        public string DropOverNo
        {
            get { return _DropOverNo; }
            set { _DropOverNo = value; }
        }
        [DataMember]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }
        [DataMember]
        public string BScoreOnDrop
        {
            get { return _BScoreOnDrop; }
            set { _BScoreOnDrop = value; }
        }
        [DataMember]
        public string BScoreFinal
        {
            get { return _BScoreFinal; }
            set { _BScoreFinal = value; }
        }
        [DataMember]
        public string TeamScoreOnDrop
        {
            get { return _TeamScoreOnDrop; }
            set { _TeamScoreOnDrop = value; }
        }
        [DataMember]
        public string FOW
        {
            get { return _FOW; }
            set { _FOW = value; }
        }
        [DataMember]
        public string WicketNo
        {
            get { return _WicketNo; }
            set { _WicketNo = value; }
        }
        [DataMember]
        public string Partnership
        {
            get { return _Partnership; }
            set { _Partnership = value; }
        }
    }

    /// <summary>
    /// This envelope groups many lists into one response, again as public fields. None of them is
    /// initialized, so every list is null until it is set, and a consumer should expect nil for any
    /// list the producer skipped.
    /// </summary>
    [DataContract]
    public class KPIDetails
    {
        [DataMember]
        public List<KPIPlayerTeam> lstKPIPlayerTeamA;
        [DataMember]
         public List<KPIPlayerTeam> lstKPIPlayerTeamB;
        [DataMember]
        public List<KPIPlayerDetails> lstKPIPlayerDetails;
        /// <summary>
        /// lstMatchScore reuses the KPIPlayerDetails element type, so on the wire it differs from
        /// lstKPIPlayerDetails only by its member name.
        /// </summary>
        [DataMember]
        public List<KPIPlayerDetails> lstMatchScore;
        [DataMember]
        public List<KPIMatchScoreSummary> lstKPIMatchScoreSummary;
        [DataMember]
        public List<KPIScoreAgainstBowler> lstKPIScoreAgainstBowler;
        /// <summary>
        /// This list shares the KPIScoreAgainstBowler element type with the list above it; only the
        /// field name separates the two payloads.
        /// </summary>
        [DataMember]
        public List<KPIScoreAgainstBowler> lstKPIScoreAgainstBatsmen;
        /// <summary>
        /// Six lists share the PitchMapValues element type and three share SpiderWagonWheelValues.
        /// Only their field names tell them apart, so renaming one changes its element name, and
        /// peers that still use the old name will see that list as missing.
        /// </summary>
        [DataMember]
        public List<PitchMapValues> lstPitchMapValues;
        [DataMember]
        public List<SpiderWagonWheelValues> lstSpiderWagonWheelValues;
        [DataMember]
        public List<SpiderWagonWheelValues> BowlingSpiderWagonWheelValues;
        [DataMember]
        public List<SpiderWagonWheelValues> BattingSpiderWagonWheelValues;

        [DataMember]
        public List<PitchMapValues> PitchMapValuesBatting;
        [DataMember]
        public List<PitchMapValues> lstPitchMapLeftBatsmen;
        [DataMember]
        public List<PitchMapValues> lstPitchMapRightBatsmen;
        [DataMember]
        public List<PitchMapValues> lstScoreCardRunsCountsBatting;
        [DataMember]
        public List<PitchMapValues> lstScoreCardRunsCountsBowling;
        /// <summary>
        /// BatStyle is the only scalar in KPIDetails and is declared among the list fields. It is a
        /// property with a backing field rather than a public field, but under DataMember both
        /// forms serialize the same way.
        /// </summary>
        string _BatStyle;
        [DataMember]
        public string BatStyle
        {
            get { return _BatStyle; }
            set { _BatStyle = value; }
        }

    }

   
    /// <summary>
    /// This type is used for both lstKPIPlayerTeamA and lstKPIPlayerTeamB. Each row also carries
    /// its own TeamCode and InningsNo, so it keeps that context even when taken out of its list.
    /// </summary>
    [DataContract]
    public class KPIPlayerTeam
    {
        string _TeamCode; string _TeamName; string _PlayerCode; string _PlayerName; string _InningsNo;
        [DataMember]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }
        [DataMember]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }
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
        public string InningsNo
        {
            get { return _InningsNo; }
            set { _InningsNo = value; }
        }

    } 
}
