/*
 * Holds plain data carriers for batting, bowling, team, player and ground statistics, with no
 * logic beyond storing values. Most classes wrap each private field in a get/set property, so a
 * read returns the last value written and starts as null for strings or zero for numbers. Classes
 * marked DataContract expose only their DataMember-tagged members to the DataContractSerializer,
 * and AllGrounds gives one member a different serialized name. Container classes such as
 * teamsListGARSAVIK and TNPLteamsDetails hold lists of the smaller player and team classes, so one
 * response object nests those item types. Members initialized inline to "" or to a new list never
 * start as null, unlike the property-backed fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
	/// <summary>
	/// Pairs each match figure for two sides, the AT-prefixed and BT-prefixed members, next to
	/// shared values such as Venue, MatchResult, WinningTeam and LosingTeam. Every value is kept as
	/// a string, so a caller that compares or sums totals, overs or run rates must parse them
	/// first, and parsing an unset member meets null.
	/// </summary>
	public class OVBatRecentMatches
	{
        private string mATMatchCode;
        private string mATMatchDate;
        private string mATMatchName;
        private string mATBattingTeamCode;
        private string mATInnNum;
        private string mATMaxInnsTotal;
        private string mATMaxInnsWckts;
        private string mATOvers;
        private string mATRR;
        private string mVenue;
        /// <summary>
        /// This block mirrors the AT block above field for field; keeping the two in step keeps
        /// each AT member paired with its BT twin.
        /// </summary>
        private string mBTMatchCode;
        private string mBTMatchDate;
        private string mBTMatchName;
        private string mBTBattingTeamCode;
        private string mBTInnNum;
        private string mBTMaxInnsTotal;
        private string mBTMaxInnsWckts;
        private string mBTOvers;
        private string mBTRR;
        private string mMatchResult;
        private string mATName;
        private string mBTName;
        private string mATPhoto;
        private string mBTPhoto;
        private string mWinningTeam;
        private string mLosingTeam;
		/// <summary>
		/// ATStatus and BTStatus are public fields initialized to "", unlike the property-backed
		/// members above, so on a fresh instance they read as empty rather than null.
		/// </summary>
		public string ATStatus = "";
		public string BTStatus = "";
        public string ATMatchCode { get { return mATMatchCode; } set { mATMatchCode = value; } }
        public string ATMatchDate { get { return mATMatchDate; } set { mATMatchDate = value; } }
        public string ATMatchName { get { return mATMatchName; } set { mATMatchName = value; } }
        public string ATBattingTeamCode { get { return mATBattingTeamCode; } set { mATBattingTeamCode = value; } }
        public string ATInnNum { get { return mATInnNum; } set { mATInnNum = value; } }
        public string ATMaxInnsTotal { get { return mATMaxInnsTotal; } set { mATMaxInnsTotal = value; } }
        public string ATMaxInnsWckts { get { return mATMaxInnsWckts; } set { mATMaxInnsWckts = value; } }
        public string ATOvers { get { return mATOvers; } set { mATOvers = value; } }
        public string ATRR { get { return mATRR; } set { mATRR = value; } }
        public string Venue { get { return mVenue; } set { mVenue = value; } }
        public string BTMatchCode { get { return mBTMatchCode; } set { mBTMatchCode = value; } }
        public string BTMatchDate { get { return mBTMatchDate; } set { mBTMatchDate = value; } }
        public string BTMatchName { get { return mBTMatchName; } set { mBTMatchName = value; } }
        public string BTBattingTeamCode { get { return mBTBattingTeamCode; } set { mBTBattingTeamCode = value; } }
        public string BTInnNum { get { return mBTInnNum; } set { mBTInnNum = value; } }
        public string BTMaxInnsTotal { get { return mBTMaxInnsTotal; } set { mBTMaxInnsTotal = value; } }
        public string BTMaxInnsWckts { get { return mBTMaxInnsWckts; } set { mBTMaxInnsWckts = value; } }
        public string BTOvers { get { return mBTOvers; } set { mBTOvers = value; } }
        public string BTRR { get { return mBTRR; } set { mBTRR = value; } }
        public string MatchResult { get { return mMatchResult; } set { mMatchResult = value; } }
        public string ATName { get { return mATName; } set { mATName = value; } }
        public string BTName { get { return mBTName; } set { mBTName = value; } }
        public string ATPhoto { get { return mATPhoto; } set { mATPhoto = value; } }
        public string BTPhoto { get { return mBTPhoto; } set { mBTPhoto = value; } }
        public string WinningTeam { get { return mWinningTeam; } set { mWinningTeam = value; } }
        public string LosingTeam { get { return mLosingTeam; } set { mLosingTeam = value; } }
		public OVBatRecentMatches()
		{
		}
	}

	/// <summary>
	/// Mixes typed and text members: runs are int and overs and run rates are decimal, while wins,
	/// losses, match counts, wickets, win percentage and net run rate are strings. A fresh instance
	/// therefore reports 0 for the numeric members and null for the text ones, so a run count of 0
	/// cannot be told apart from one that was never set.
	/// </summary>
	public class OverviewResults
	{
		private int mATRuns;
		private decimal mATOvers;
		private decimal mATRR;
		private string mATWon;
		private string mATLoss;
		private string mATMatches;
		private string mATWcktsGvn;
		private string mATWinper;
		/// <summary>
		/// NetRR is text while ATRR and BTRR are decimal, so any arithmetic that combines them has
		/// to parse this value first.
		/// </summary>
		private string mNetRR;
		private string mFor;
		private string mAgainst;
		private int mBTRuns;
		private decimal mBTOvers;
		private decimal mBTRR;
		private string mBTWcktsTkn;
		public int ATRuns { get { return mATRuns; } set { mATRuns = value; } }
		public decimal ATOvers { get { return mATOvers; } set { mATOvers = value; } }
		public decimal ATRR { get { return mATRR; } set { mATRR = value; } }
		public string ATWon { get { return mATWon; } set { mATWon = value; } }
		public string ATLoss { get { return mATLoss; } set { mATLoss = value; } }
		public string ATMatches { get { return mATMatches; } set { mATMatches = value; } }
		public string ATWcktsGvn { get { return mATWcktsGvn; } set { mATWcktsGvn = value; } }
		public string ATWinper { get { return mATWinper; } set { mATWinper = value; } }
		public string NetRR { get { return mNetRR; } set { mNetRR = value; } }
		public string For { get { return mFor; } set { mFor = value; } }
		public string Against { get { return mAgainst; } set { mAgainst = value; } }
		public int BTRuns { get { return mBTRuns; } set { mBTRuns = value; } }
		public decimal BTOvers { get { return mBTOvers; } set { mBTOvers = value; } }
		public decimal BTRR { get { return mBTRR; } set { mBTRR = value; } }
		public string BTWcktsTkn { get { return mBTWcktsTkn; } set { mBTWcktsTkn = value; } }
		public OverviewResults()
		{
		}
	}

	/// <summary>
	/// Carries one player's summary line; runs, strike rate, wickets, catches and run-outs are all
	/// strings and stay null until set.
	/// </summary>
	public class PlayersOverview
	{
		private string mPlayerCode;
		private string mPlayerName;
		private string mPlayerPhotoLink;
		private string mRuns;
		private string mSR;
		private string mWickets;
		private string mCatches;
		private string mRunOuts;
		public string PlayerCode { get { return mPlayerCode; } set { mPlayerCode = value; } }
		public string PlayerName { get { return mPlayerName; } set { mPlayerName = value; } }
		public string PlayerPhotoLink { get { return mPlayerPhotoLink; } set { mPlayerPhotoLink = value; } }
		public string Runs { get { return mRuns; } set { mRuns = value; } }
		public string SR { get { return mSR; } set { mSR = value; } }
		public string Wickets { get { return mWickets; } set { mWickets = value; } }
		public string Catches { get { return mCatches; } set { mCatches = value; } }
		public string RunOuts { get { return mRunOuts; } set { mRunOuts = value; } }
		public PlayersOverview()
		{
		}
	}

	/// <summary>
	/// Holds a single value keyed by a match code; VALUE is a string, so its numeric meaning is
	/// left to whoever fills and reads it.
	/// </summary>
	public class BattingOverBlock
	{
		public string MatchCode { get; set; }
		public string VALUE { get; set; }
	}

	/// <summary>
	/// Groups six lists of BattingOverBlock points, three labelled Bar and three Line, plus a
	/// player list. None of the lists is created here, so each is null until assigned, and reading
	/// Count on an unassigned one throws NullReferenceException.
	/// </summary>
	public class BattingStats
	{
		public List<BattingOverBlock> BarOverBlockOne { get; set; }
		public List<BattingOverBlock> BarOverBlockTwo { get; set; }
		public List<BattingOverBlock> BarOverBlockThree { get; set; }
		public List<BattingOverBlock> LineOverBlockOne { get; set; }
		public List<BattingOverBlock> LineOverBlockTwo { get; set; }
		public List<BattingOverBlock> LineOverBlockThree { get; set; }
		public List<statics> lstBattingStats { get; set; }
	}

	/// <summary>
	/// Row type held in BattingStats.lstBattingStats; each entry ties a player code and name to a
	/// runs figure and a photo, all as strings.
	/// </summary>
	public class statics
	{
		public string PlayerCode { get; set; }
		public string Player { get; set; }
		public string Runs { get; set; }
		public string PlayerPhoto { get; set; }
	}

	/// <summary>
	/// Aggregated batting figures, all stored as text; StrikRate keeps that spelling, and renaming
	/// it changes the public member name.
	/// </summary>
	public class BattingOverBlockResults
	{
		private string mMatches;
		private string mRuns;
		private string mStrikRate;
		private string mRPO;
		private string mAVG;
		private string mDotBallPercent;
		private string mBoundaryPercent;
		private string mWickets;

		public string Matches { get { return mMatches; } set { mMatches = value; } }
		public string Runs { get { return mRuns; } set { mRuns = value; } }
		public string StrikRate { get { return mStrikRate; } set { mStrikRate = value; } }
		public string RPO { get { return mRPO; } set { mRPO = value; } }
		public string AVG { get { return mAVG; } set { mAVG = value; } }
		public string DotBallPercent { get { return mDotBallPercent; } set { mDotBallPercent = value; } }
		public string BoundaryPercent { get { return mBoundaryPercent; } set { mBoundaryPercent = value; } }
		public string Wickets { get { return mWickets; } set { mWickets = value; } }

		/// Parameterless constructor
        public BattingOverBlockResults()
        {
        }
	}

	/// <summary>
	/// Under DataContract, only the three DataMember properties are serialized; the private fields
	/// carry no attribute and are reached only through those properties.
	/// </summary>
	[DataContract]
	public class AllGrounds
	{
		#region"Private Members"
		private string mGroundCode;
		private string mGroundName;
		private string mCity;
		#endregion"Private Members"

		#region"Public Properties"
		[DataMember]
		public string GroundCode { get { return mGroundCode; } set { mGroundCode = value; } }
		[DataMember]
		public string GroundName { get { return mGroundName; } set { mGroundName = value; } }
		/// <summary>
		/// The property is called Venue in code, its backing field is mCity, and its serialized
		/// name is City, so serialized data shows City while C# callers read Venue; changing the
		/// Name argument changes the contract.
		/// </summary>
		[DataMember(Name = "City")]
		public string Venue { get { return mCity; } set { mCity = value; } }
		#endregion"Public Properties"

		/// Parameterless constructor
        public AllGrounds()
        {
        }
	}

	/// <summary>
	/// Serializes public fields rather than properties. Each starts as "", so an unset score is
	/// written as an empty string instead of null. The BF and BS groups have the same six members
	/// each.
	/// </summary>
	[DataContract]
    public class BattingScore
    {
        [DataMember] public string BFScore = "";
        [DataMember] public string BFAvgWonScore = "";
        [DataMember] public string BFHighScore = "";
        [DataMember] public string BFLowScore = "";
        [DataMember] public string BFRuns = "";
        [DataMember] public string BFOvers = "";
        [DataMember] public string BSScore = "";
        [DataMember] public string BSAvgWonScore = "";
        [DataMember] public string BSHighScore = "";
        [DataMember] public string BSLowScore = "";
        [DataMember] public string BSRuns = "";
        [DataMember] public string BSOvers = "";
        public BattingScore()
        {
		}
    }

	/// <summary>
	/// Six string measurements, four named by corner and two by top and bottom. Each is a
	/// DataMember property, so all six appear in serialized output and are null when unset.
	/// </summary>
	[DataContract]
    public class GroundDimensions
    {
		private string mGTopRight;
		private string mGTopLeft;
		private string mGBottomRight;
		private string mGBottomLeft;
		private string mGSTop;
		private string mGSBottom;
		[DataMember] public string GTopRight { get { return mGTopRight; } set { mGTopRight = value; } }
		[DataMember] public string GTopLeft { get { return mGTopLeft; } set { mGTopLeft = value; } }
		[DataMember] public string GBottomRight { get { return mGBottomRight; } set { mGBottomRight = value; } }
		[DataMember] public string GBottomLeft { get { return mGBottomLeft; } set { mGBottomLeft = value; } }
		[DataMember] public string GSTop { get { return mGSTop; } set { mGSTop = value; } }
		[DataMember] public string GSBottom { get { return mGSBottom; } set { mGSBottom = value; } }
        public GroundDimensions()
        {
		}
    }

	/// <summary>
	/// Per-player bowling and fielding record. Every DataMember property is a string, including
	/// counts such as Wickets and ratios such as Econ and StrikeRate, so sorting them as text puts
	/// "10" before "9".
	/// </summary>
	[DataContract]
    public class Teamplayerbowling
    {
		private string mPlayercode;
		private string mPlayerName;
		private string mBowlingStyle;
		private string mTotalMatches;
		private string mInnings;
		private string mOvers;
		private string mDotBall;
		private string mRuns;
		private string mWickets;
		private string mBBI;
		private string mAverage;
		private string mEcon;
		private string mStrikeRate;
		private string mThrees;
		private string mFives;
		private string mCatches;
		private string mStumpings;
		[DataMember] public string Playercode { get { return mPlayercode; } set { mPlayercode = value; } }
		[DataMember] public string PlayerName { get { return mPlayerName; } set { mPlayerName = value; } }
		[DataMember] public string BowlingStyle { get { return mBowlingStyle; } set { mBowlingStyle = value; } }
		[DataMember] public string TotalMatches { get { return mTotalMatches; } set { mTotalMatches = value; } }
		[DataMember] public string Innings { get { return mInnings; } set { mInnings = value; } }
		[DataMember] public string Overs { get { return mOvers; } set { mOvers = value; } }
		[DataMember] public string DotBall { get { return mDotBall; } set { mDotBall = value; } }
		[DataMember] public string Runs { get { return mRuns; } set { mRuns = value; } }
		[DataMember] public string Wickets { get { return mWickets; } set { mWickets = value; } }
		[DataMember] public string BBI { get { return mBBI; } set { mBBI = value; } }
		[DataMember] public string Average { get { return mAverage; } set { mAverage = value; } }
		[DataMember] public string Econ { get { return mEcon; } set { mEcon = value; } }
		[DataMember] public string StrikeRate { get { return mStrikeRate; } set { mStrikeRate = value; } }
		[DataMember] public string Threes { get { return mThrees; } set { mThrees = value; } }
		[DataMember] public string Fives { get { return mFives; } set { mFives = value; } }
		[DataMember] public string Catches { get { return mCatches; } set { mCatches = value; } }
		[DataMember] public string Stumpings { get { return mStumpings; } set { mStumpings = value; } }
        public Teamplayerbowling()
        {
		}
    }

	/// <summary>
	/// Total, Won and Loss are independent strings; nothing here checks that Won plus Loss equals
	/// Total.
	/// </summary>
	public class TossWon
	{
		private string mTotal;
		private string mWon;
		private string mLoss;
		public string Total { get { return mTotal; } set { mTotal = value; } }
		public string Won { get { return mWon; } set { mWon = value; } }
		public string Loss { get { return mLoss; } set { mLoss = value; } }
		public TossWon()
		{
		}
	}

    /// <summary>
    /// Response envelope that starts in a success state: Status is true, Message is "" and both
    /// lists are created empty. A consumer sees an empty but successful result until something sets
    /// Status to false or fills the lists. Teams and Players are separate flat lists, and this
    /// class holds no link from a player to a team.
    /// </summary>
    public class teamsListGARSAVIK
    {
        #region "Constants & Variables"
        public List<FetchGARSAVIKTeams> Teams = new List<FetchGARSAVIKTeams>();
        public List<FetchGARSAVIKPlayers> Players = new List<FetchGARSAVIKPlayers>();
        public Boolean Status = true;
        public string Message = "";
        #endregion

        #region"Public Methods"
        public teamsListGARSAVIK()
        {
        }
        #endregion
    }

    /// <summary>
    /// TeamShortName is a field starting as "", while TeamCode and TeamName are properties starting
    /// as null.
    /// </summary>
    public class FetchGARSAVIKTeams
    {
        #region "Constants & Variables"
        private string mTeamCode;
        private string mTeamName;
        public string TeamShortName = "";
        #endregion

        #region"Public Properties"
        public string TeamCode { get { return mTeamCode; } set { mTeamCode = value; } }
        public string TeamName { get { return mTeamName; } set { mTeamName = value; } }
        #endregion

        #region"Public Methods"
        public FetchGARSAVIKTeams()
        {
        }
        #endregion
    }

    /// <summary>
    /// Every member is a public field set to "", so a new player never has null text. The same type
    /// appears in teamsListGARSAVIK's flat Players list and inside each GARSAVIKTeamPlayers entry.
    /// </summary>
    public class FetchGARSAVIKPlayers
    {
        #region "Constants & Variables"
        public string PlayerCode = "";
        public string PlayerName = "";
        public string PlayerProficiency = "";
        public string PlayerPhoto = "";
        #endregion

        #region"Public Methods"
        public FetchGARSAVIKPlayers()
        {
        }
        #endregion
    }

    /// <summary>
    /// Same success-by-default shape as teamsListGARSAVIK, with Status true, Message "" and an
    /// empty Teams list. Here players are reached through each team entry rather than through a
    /// separate list.
    /// </summary>
    public class TNPLteamsDetails
    {
        #region "Constants & Variables"
        public List<GARSAVIKTeamPlayers> Teams = new List<GARSAVIKTeamPlayers>();
        public Boolean Status = true;
        public string Message = "";
        #endregion

        #region"Public Methods"
        public TNPLteamsDetails()
        {
        }
        #endregion
    }

    /// <summary>
    /// Each instance creates its own Players list at construction, so adding a player to one team
    /// never changes another team's list. The four team text fields start as "".
    /// </summary>
    public class GARSAVIKTeamPlayers
    {
        #region "Constants & Variables"
        public string TeamCode = "";
        public string TeamName = "";
        public string TeamShortName = "";
        public string TeamLogo = "";
        public List<FetchGARSAVIKPlayers> Players = new List<FetchGARSAVIKPlayers>();
        #endregion

        #region"Public Methods"
        public GARSAVIKTeamPlayers()
        {
        }
        #endregion
    }

    /// <summary>
    /// Combines competition, team, ground and match type. The second team is carried only in the
    /// TeamBCode and TeamBName fields, which start as "", while the first team's code and name are
    /// properties that start as null.
    /// </summary>
    public class FetchTeams
    {
        #region "Constants & Variables"
        private string mCompetitionCode;
        private string mCompetitionName;
        private string mTeamCode;
        private string mTeamName;
        private string mGroundCode;
        private string mGroundName;
        private string mMatchType;
        public string City = "";
        public string TeamBCode = "";
        public string TeamBName = "";
        public string TeamShortName = "";
        #endregion

        #region"Public Properties"
        public string CompetitionCode { get { return mCompetitionCode; } set { mCompetitionCode = value; } }
        public string CompetitionName { get { return mCompetitionName; } set { mCompetitionName = value; } }
        public string TeamCode { get { return mTeamCode; } set { mTeamCode = value; } }
        public string TeamName { get { return mTeamName; } set { mTeamName = value; } }
        public string GroundCode { get { return mGroundCode; } set { mGroundCode = value; } }
        public string GroundName { get { return mGroundName; } set { mGroundName = value; } }
        public string MatchType { get { return mMatchType; } set { mMatchType = value; } }
        #endregion

        #region"Public Methods"
        public FetchTeams()
        {
        }
        #endregion
    }

    /// <summary>
    /// Holds only a team code and name, both null until set.
    /// </summary>
    public class FetchTeamsTemp
    {
        #region "Constants & Variables"
        private string mTeamCode;
        private string mTeamName;
        #endregion

        #region"Public Properties"
        public string TeamCode { get { return mTeamCode; } set { mTeamCode = value; } }
        public string TeamName { get { return mTeamName; } set { mTeamName = value; } }
        #endregion

        #region"Public Methods"
        public FetchTeamsTemp()
        {
        }
        #endregion
    }

    /// <summary>
    /// Links a player to a team through TeamCode; all three values are strings and null when unset.
    /// </summary>
    public class FetchIPLPlayers
    {
        #region "Constants & Variables"
        private string mTeamCode;
        private string mPlayerCode;
        private string mPlayerName;
        #endregion

        #region"Public Properties"
        public string TeamCode { get { return mTeamCode; } set { mTeamCode = value; } }
        public string PlayerCode { get { return mPlayerCode; } set { mPlayerCode = value; } }
        public string PlayerName { get { return mPlayerName; } set { mPlayerName = value; } }
        #endregion

        #region"Public Methods"
        public FetchIPLPlayers()
        {
        }
        #endregion
    }

    public class Notification_DC
    {
        public Notification_DC()
        {
        }
    }
}
