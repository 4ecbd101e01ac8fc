/*
 * Defines the message shapes for player-statistics and auction requests and responses, exchanged
 * through the data-contract serializers of System.Runtime.Serialization. statsPlayerDetailsInput
 * carries a caller's filter set inward, and auctionPlayerInsertInput carries an auction entry
 * inward. statsPlayerDetails, statsPlayerDetailsList and statsPlayerPacevsSpin carry results
 * outward. Every serialized value is a string, so any numeric parsing, validation or formatting
 * happens in the code that fills or reads these objects. Because each class carries
 * [DataContract], serialization is opt-in: only members marked [DataMember] travel, and they
 * travel under their exact C# names, so renaming a member changes the message.
 */
using System.Web;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Request filter set built from auto-properties with no initializers, so any member absent
    /// from the incoming message stays null after deserialization rather than becoming an empty
    /// string.
    /// </summary>
    [DataContract]
    public class statsPlayerDetailsInput
    {
        [DataMember]
        public string playerCode { get; set; }
        [DataMember]
        public string playerName { get; set; }
        [DataMember]
        public string playerRole { get; set; }
        [DataMember]
        public string batStyle { get; set; }
        [DataMember]
        public string bowlStyle { get; set; }
        [DataMember]
        public string playerRoleDes { get; set; }
        [DataMember]
        public string batStyleDes { get; set; }
        [DataMember]
        public string bowlStyleDes { get; set; }

        /// <summary>
        /// The match-level filters from here down are plain strings, and nothing in this class
        /// restricts their values, so the reading code decides which values mean that no filter
        /// applies.
        /// </summary>
        [DataMember]
        public string matchType { get; set; }
        [DataMember]
        public string lastNYears { get; set; }
        [DataMember]
        public string condition { get; set; }
        [DataMember]
        public string competition { get; set; }
        [DataMember]
        public string competitionCode { get; set; }
        [DataMember]
        public string matchCode { get; set; }
        [DataMember]
        public string teamCode { get; set; }
        [DataMember]
        public string innings { get; set; }
        [DataMember]
        public string matchResult { get; set; }
        [DataMember]
        public string groundCode { get; set; }
        [DataMember]
        public string againstBatStyle { get; set; }
        [DataMember]
        public string bowlType { get; set; }

        [DataMember]
        public string bowlSpec { get; set; }
        [DataMember]
        public string againstBowlStyle { get; set; }
        [DataMember]
        public string againstBowlType { get; set; }
        [DataMember]
        public string againstBowlSpec { get; set; }
        /// <summary>
        /// Four separate from/to over pairs, each held as two strings; the class does not check
        /// that a from value is below its to value, or that the pairs are filled in order.
        /// </summary>
        [DataMember]
        public string firstFromOver { get; set; }
        [DataMember]
        public string firstToOver { get; set; }
        [DataMember]
        public string secondFromOver { get; set; }
        [DataMember]
        public string secondToOver { get; set; }
        [DataMember]
        public string thirdFromOver { get; set; }
        [DataMember]
        public string thirdToOver { get; set; }
        [DataMember]
        public string fourthFromOver { get; set; }
        [DataMember]
        public string fourthToOver { get; set; }
        [DataMember]
        public string battingPosition { get; set; }
        [DataMember]
        public string filterType { get; set; }
        [DataMember]
        public string userCode { get; set; }
        /// <summary>
        /// This public field has no [DataMember], so the serializer neither writes nor reads it,
        /// and a deserialized instance leaves it null. Its element type is this same class, so it
        /// can only hold nested filter sets on an in-memory instance.
        /// </summary>
        public List<statsPlayerDetailsInput> playerDetails;
         [DataMember]
        public string battingOrder { get; set; }
         /// <summary>
         /// The dates travel as strings with no format enforced here; whatever code parses them
         /// decides which format is accepted.
         /// </summary>
         [DataMember]
         public string fromDate { get; set; }
         [DataMember]
         public string toDate { get; set; }
         [DataMember]
         public string overallTag { get; set; }
         [DataMember]
         public string ground { get; set; }
    }

    /// <summary>
    /// Auction entry request in which amount and roundNo are strings, so any numeric checks happen,
    /// if at all, in the code that reads them after deserialization.
    /// </summary>
    [DataContract]
    public class auctionPlayerInsertInput
    {
        [DataMember]
        public string playerCode { get; set; }
        [DataMember]
        public string teamCode { get; set; }
        [DataMember]
        public string amount { get; set; }
        [DataMember]
        public string roundNo { get; set; }
        [DataMember]
        public string GARSAVIKCode { get; set; }
        [DataMember]
        public string userCode { get; set; }
    }

    /// <summary>
    /// Profile result built from field initializers, so an instance created with new starts with
    /// empty strings rather than nulls. The data-contract serializers create instances without
    /// running initializers, so a deserialized copy that lacks a member holds null instead.
    /// </summary>
    [DataContract]
    public class statsPlayerDetails
    {
        [DataMember]
        public string playerCode ="";
        [DataMember]
        public string playerOrigin = "";
        [DataMember]
        public string playerOriginDesc = "";
        [DataMember]
        public string playerStyleCode = "";
        [DataMember]
        public string playerStyleDesc = "";
        [DataMember]
        public string playerTypeCode = "";
        [DataMember]
        public string playerTypeDesc = "";
        [DataMember]
        public string playerBatStyleCode = "";
        [DataMember]
        public string playerBatStyleDesc = "";
        [DataMember]
        public string playerBowlStyleCode = "";
        [DataMember]
        public string playerBowlStyleDesc = "";
        /// <summary>
        /// playerName and playerPhoto have no [DataMember], so they are never serialized, and
        /// values set on them stay on the in-memory instance only.
        /// </summary>
        public string playerName = "";
        public string playerPhoto = "";
        [DataMember]
        public string competitionCode = "";
    }
    /// <summary>
    /// Flattened row of batting, bowling and fielding figures for one player, with every figure
    /// held as a string. The empty-string defaults hold only for instances built with new.
    /// </summary>
    [DataContract]
    public class statsPlayerDetailsList
    {
        [DataMember]
        public string PlayerCode = "";
        [DataMember]
        public string PlayerName = "";
        [DataMember]
        public string PlayerPhoto = "";
        [DataMember]
        public string Origin = "";
        [DataMember]
        public string CappedOrNot = "";
        [DataMember]
        public string PlayerType = "";
        [DataMember]
        public string BatStyle = "";
        [DataMember]
        public string BatOrder = "";
        //Batting Details
        [DataMember]
        public string Matches = "";
        /// <summary>
        /// The batting counts and rates from here through hunderds are independent strings. The
        /// class does not derive BatAve or BatSR from Runs and Balls, so whoever fills it has to
        /// keep them consistent.
        /// </summary>
        [DataMember]
        public string Inns = "";
        [DataMember]
        public string NOs = "";
        [DataMember]
        public string Runs = "";

        [DataMember]
        public string Balls = "";
        [DataMember]
        public string HS = "";
        [DataMember]
        public string BatAve = "";
        [DataMember]
        public string BatSR = "";
        [DataMember]
        public string dots = "";
        [DataMember]
        public string dotspercent = "";
        [DataMember]
        public string dotsfreq = "";

        [DataMember]
        public string ones = "";
        [DataMember]
        public string boundaries = "";
        [DataMember]
        public string boundariespercent = "";
        [DataMember]
        public string boundaryfrequency = "";
        [DataMember]
        public string Fours = "";
        [DataMember]
        public string Sixs = "";
        [DataMember]
        public string thirties = "";
        [DataMember]
        public string fifties = "";
        [DataMember]
        public string thirtiespart = "";
        [DataMember]
        public string fiftiespart = "";
        [DataMember]
        public string hunderds = "";

        //BowlingDetails
        [DataMember]
        public string BowlRuns = "";
        /// <summary>
        /// The bowling figures are likewise unrelated strings; for example, Econ is not computed
        /// here from BowlRuns and BowlBalls.
        /// </summary>
        [DataMember]
        public string BowlBalls = "";
        [DataMember]
        public string BowlInns = "";
        [DataMember]
        public string BowlDB = "";
        [DataMember]
        public string BowlDBPercent = "";
        [DataMember]
        public string Bowlboundariespercent = "";

        [DataMember]
        public string wickets = "";
        [DataMember]
        public string BowlSR = "";
        [DataMember]
        public string BowlAve = "";
        [DataMember]
        public string Threes = "";
        [DataMember]
        public string Wides = "";
        [DataMember]
        public string Noballs = "";
        [DataMember]
        public string Econ = "";
        /// <summary>
        /// Member names are case-sensitive in data contracts, so this field and Threes above
        /// serialize as two distinct members.
        /// </summary>
        [DataMember]
        public string threes = "";

        [DataMember]
        public string catches = "";
        [DataMember]
        public string stumpings = "";

        /// <summary>
        /// These lower-case code fields carry style and type codes alongside the display columns
        /// above. Their names differ from the input class's playerRole, batStyle and bowlStyle, so
        /// any mapping between the two classes is written by hand.
        /// </summary>
        [DataMember]
        public string playerTypecode = "";
        [DataMember]
        public string batstylecode = "";
        [DataMember]
        public string bowlstylecode = "";
        [DataMember]
        public string competitionCode = "";
        [DataMember]
        public string competitionName = "";

        [DataMember]
        public string className = "";


    }
    /// <summary>
    /// Pace and spin figures side by side. Nine metrics each get a Pace and a Spin property, making
    /// eighteen properties, followed by eighteen matching Width properties. Because they are
    /// auto-properties without initializers, any unset member is null, unlike in the field-based
    /// result classes above.
    /// </summary>
    [DataContract]
    public class statsPlayerPacevsSpin
    {
        [DataMember]
        public string PaceBalls { get; set; }
        [DataMember]
        public string SpinBalls { get; set; }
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
        public string PaceDb { get; set; }
        [DataMember]
        public string SpinDb { get; set; }
        [DataMember]
        public string PaceOnes { get; set; }
        [DataMember]
        public string SpinOnes { get; set; }
        [DataMember]
        public string PaceBdry { get; set; }
        [DataMember]
        public string SpinBdry { get; set; }
        [DataMember]
        public string PaceBdryFreq { get; set; }
        [DataMember]
        public string SpinBdryFreq { get; set; }
        /// <summary>
        /// The Width members mirror the nine metrics above one for one. Nothing here computes them
        /// from the base values, so they have to be set alongside those values.
        /// </summary>
        [DataMember]
        public string PaceBallsWidth { get; set; }
        [DataMember]
        public string SpinBallsWidth { get; set; }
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
        public string PaceDbWidth { get; set; }
        [DataMember]
        public string SpinDbWidth { get; set; }
        [DataMember]
        public string PaceOnesWidth { get; set; }
        [DataMember]
        public string SpinOnesWidth { get; set; }
        [DataMember]
        public string PaceBdryWidth { get; set; }
        [DataMember]
        public string SpinBdryWidth { get; set; }
        [DataMember]
        public string PaceBdryFreqWidth { get; set; }
        [DataMember]
        public string SpinBdryFreqWidth { get; set; }
    }

}
