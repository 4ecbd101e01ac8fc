using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class Teamplayerbatting
{
    string playercode;
    public string Playercode
    {
        get { return playercode; }
        set { playercode = value; }
    }
    string playerName;
    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }
    string battingStyle;
    public string BattingStyle
    {
        get { return battingStyle; }
        set { battingStyle = value; }
    }
    string battingOrder;
    public string BattingOrder
    {
        get { return battingOrder; }
        set { battingOrder = value; }
    }
    string totalMatches;
    public string TotalMatches
    {
        get { return totalMatches; }
        set { totalMatches = value; }
    }
    string innings;
    public string Innings
    {
        get { return innings; }
        set { innings = value; }
    }
    string notOuts;
    public string NotOuts
    {
        get { return notOuts; }
        set { notOuts = value; }
    }
    string balls;
    public string Balls
    {
        get { return balls; }
        set { balls = value; }
    }
    string runs;
    public string Runs
    {
        get { return runs; }
        set { runs = value; }
    }
    string ballsFace;
    public string BallsFace
    {
        get { return ballsFace; }
        set { ballsFace = value; }
    }
    string highscore;
    public string Highscore
    {
        get { return highscore; }
        set { highscore = value; }
    }
    string average;
    public string Average
    {
        get { return average; }
        set { average = value; }
    }
    string strikRate;
    public string StrikRate
    {
        get { return strikRate; }
        set { strikRate = value; }
    }
    string dotBall;
    public string DotBall
    {
        get { return dotBall; }
        set { dotBall = value; }
    }
    string dotBallPercent;
    public string DotBallPercent
    {
        get { return dotBallPercent; }
        set { dotBallPercent = value; }
    }
    string boundaryPercent;
    public string BoundaryPercent
    {
        get { return boundaryPercent; }
        set { boundaryPercent = value; }
    }
    string overs;
    public string Overs
    {
        get { return overs; }
        set { overs = value; }
    }
    string econ;
    public string Econ
    {
        get { return econ; }
        set { econ = value; }
    }
    string bowlingStyle;
    public string BowlingStyle
    {
        get { return bowlingStyle; }
        set { bowlingStyle = value; }
    }
    string wickets;
    public string Wickets
    {
        get { return wickets; }
        set { wickets = value; }
    }
    string cents;
    [DataMember(Name = "Hundreds")]
    public string Cents
    {
        get { return cents; }
        set { cents = value; }
    }
    string fiftys;
    [DataMember(Name = "50s")]
    public string Fiftys
    {
        get { return fiftys; }
        set { fiftys = value; }
    }
    string ones;
    [DataMember(Name = "Ones")]
    public string Ones
    {
        get { return ones; }
        set { ones = value; }
    }
    string fours;
    [DataMember(Name = "Fours")]
    public string Fours
    {
        get { return fours; }
        set { fours = value; }
    }
    string ducks;
    [DataMember(Name = "Ducks")]
    public string Ducks
    {
        get { return ducks; }
        set { ducks = value; }
    }
    string sixs;
    public string Sixs
    {
        get { return sixs; }
        set { sixs = value; }
    }
    string thirtys;
    public string Thirtys
    {
        get { return thirtys; }
        set { thirtys = value; }
    }
    string bDryFreq;
    public string BDryFreq
    {
        get { return bDryFreq; }
        set { bDryFreq = value; }
    }
    string strikerCode;
    public string StrikerCode
    {
        get { return strikerCode; }
        set { strikerCode = value; }
    }
    string playerPhotoLink;
    public string PlayerPhotoLink
    {
        get { return playerPhotoLink; }
        set { playerPhotoLink = value; }
    }
}
}
