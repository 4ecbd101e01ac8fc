using System.Web;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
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
        public List<statsPlayerDetailsInput> playerDetails;
         [DataMember]
        public string battingOrder { get; set; }
         [DataMember]
         public string fromDate { get; set; }
         [DataMember]
         public string toDate { get; set; }
         [DataMember]
         public string overallTag { get; set; }
         [DataMember]
         public string ground { get; set; }
    }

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
        public string playerName = "";
        public string playerPhoto = "";
        [DataMember]
        public string competitionCode = "";
    }
    [DataContract]
    public class statsPlayerDetailsList
    {
        [DataMember]
        public string PlayerCode = "";
        [DataMember]
        public string PlayerName = "";
        public string PlayerPhoto = "";
        public string Origin = "";
        public string CappedOrNot = "";
        public string PlayerType = "";
        public string BatStyle = "";
        public string BatOrder = "";
        //Batting Details
        public string Matches = "";
        public string Inns = "";
        public string NOs = "";
        public string Runs = "";

        public string Balls = "";
        public string HS = "";
        public string BatAve = "";
        public string BatSR = "";
        public string dots = "";
        public string dotspercent = "";
        public string dotsfreq = "";

        public string ones = "";
        public string boundaries = "";
        public string boundariespercent = "";
        public string boundaryfrequency = "";
        public string Fours = "";
        public string Sixs = "";
        public string thirties = "";
        public string fifties = "";
        public string thirtiespart = "";
        public string fiftiespart = "";
        public string hunderds = "";

        //BowlingDetails
        public string BowlRuns = "";
        public string BowlBalls = "";
        public string BowlInns = "";
        public string BowlDB = "";
        public string BowlDBPercent = "";
        public string Bowlboundariespercent = "";

        public string wickets = "";
        public string BowlSR = "";
        public string BowlAve = "";
        public string Threes = "";
        public string Wides = "";
        public string Noballs = "";
        public string Econ = "";
        public string threes = "";

        public string catches = "";
        public string stumpings = "";

        public string playerTypecode = "";
        public string batstylecode = "";
        public string bowlstylecode = "";
        public string competitionCode = "";
        public string competitionName = "";

        public string className = "";


    }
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
