/*
 * Holds one player's batting and bowling figures as strings, each set and returned without checks
 * or conversion: matches, innings, runs, balls, averages, rates, boundary and milestone counts,
 * overs, economy and wickets. Because nothing here is numeric, callers format figures before
 * setting them and parse them before doing any arithmetic. Members with a Name argument are
 * serialized under that key, and the rest under their property names.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class Teamplayerbatting
{
    string playercode;
    [DataMember]
    public string Playercode
    {
        get { return playercode; }
        set { playercode = value; }
    }
    string playerName;
    [DataMember]
    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }
    string battingStyle;
    [DataMember]
    public string BattingStyle
    {
        get { return battingStyle; }
        set { battingStyle = value; }
    }
    string battingOrder;
    [DataMember]
    public string BattingOrder
    {
        get { return battingOrder; }
        set { battingOrder = value; }
    }
    string totalMatches;
    [DataMember]
    public string TotalMatches
    {
        get { return totalMatches; }
        set { totalMatches = value; }
    }
    string innings;
    [DataMember]
    public string Innings
    {
        get { return innings; }
        set { innings = value; }
    }
    string notOuts;
    [DataMember]
    public string NotOuts
    {
        get { return notOuts; }
        set { notOuts = value; }
    }
    string balls;
    /// <summary>
    /// Balls and BallsFace are independent fields, and nothing here derives one from the other or
    /// keeps the two consistent.
    /// </summary>
    [DataMember]
    public string Balls
    {
        get { return balls; }
        set { balls = value; }
    }
    string runs;
    [DataMember]
    public string Runs
    {
        get { return runs; }
        set { runs = value; }
    }
    string ballsFace;
    [DataMember]
    public string BallsFace
    {
        get { return ballsFace; }
        set { ballsFace = value; }
    }
    string highscore;
    [DataMember]
    public string Highscore
    {
        get { return highscore; }
        set { highscore = value; }
    }
    string average;
    /// <summary>
    /// Average, StrikRate, DotBallPercent and BoundaryPercent are stored as given, not computed
    /// from Runs or Balls, so they keep their values when the counts change.
    /// </summary>
    [DataMember]
    public string Average
    {
        get { return average; }
        set { average = value; }
    }
    /// <summary>
    /// With no Name argument, the key is StrikRate exactly as spelled, so renaming the property
    /// changes the output key.
    /// </summary>
    string strikRate;
    [DataMember]
    public string StrikRate
    {
        get { return strikRate; }
        set { strikRate = value; }
    }
    string dotBall;
    [DataMember]
    public string DotBall
    {
        get { return dotBall; }
        set { dotBall = value; }
    }
    string dotBallPercent;
    [DataMember]
    public string DotBallPercent
    {
        get { return dotBallPercent; }
        set { dotBallPercent = value; }
    }
    string boundaryPercent;
    [DataMember]
    public string BoundaryPercent
    {
        get { return boundaryPercent; }
        set { boundaryPercent = value; }
    }
    string overs;
    [DataMember]
    public string Overs
    {
        get { return overs; }
        set { overs = value; }
    }
    string econ;
    [DataMember]
    public string Econ
    {
        get { return econ; }
        set { econ = value; }
    }
    string bowlingStyle;
    [DataMember]
    public string BowlingStyle
    {
        get { return bowlingStyle; }
        set { bowlingStyle = value; }
    }
    string wickets;
    [DataMember]
    public string Wickets
    {
        get { return wickets; }
        set { wickets = value; }
    }
    string cents;
    /// <summary>
    /// Cents is written as Hundreds, so consumers key on Hundreds, and renaming the property alone
    /// does not change the output.
    /// </summary>
    [DataMember(Name = "Hundreds")]
    public string Cents
    {
        get { return cents; }
        set { cents = value; }
    }
    string fiftys;
    /// <summary>
    /// Fiftys goes out as 50s, a key beginning with a digit, so readers must look it up by that
    /// exact text.
    /// </summary>
    [DataMember(Name = "50s")]
    public string Fiftys
    {
        get { return fiftys; }
        set { fiftys = value; }
    }
    string ones;
    /// <summary>
    /// Ones, Fours and Ducks set Name to their own property names, so their keys match for now, but
    /// renaming any of these properties keeps the old key in the output.
    /// </summary>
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
    /// <summary>
    /// Sixs, Thirtys, BDryFreq and the members after them take their keys from their property names
    /// as spelled.
    /// </summary>
    [DataMember]
    public string Sixs
    {
        get { return sixs; }
        set { sixs = value; }
    }
    string thirtys;
    [DataMember]
    public string Thirtys
    {
        get { return thirtys; }
        set { thirtys = value; }
    }
    string bDryFreq;
    [DataMember]
    public string BDryFreq
    {
        get { return bDryFreq; }
        set { bDryFreq = value; }
    }
    string strikerCode;
    [DataMember]
    public string StrikerCode
    {
        get { return strikerCode; }
        set { strikerCode = value; }
    }
    string playerPhotoLink;
    [DataMember]
    public string PlayerPhotoLink
    {
        get { return playerPhotoLink; }
        set { playerPhotoLink = value; }
    }
}
}
