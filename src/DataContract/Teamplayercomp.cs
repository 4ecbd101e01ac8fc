/*
 * Holds a player's record against one opposing side, with team, player, role, match and count
 * details. Only TeamName and Venue carry DataMember, so serialization writes just two keys,
 * Opponent and City. The other members stay in memory for whatever code fills and reads the
 * object.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class Teamplayercomp
{
    string teamCode;
    /// <summary>
    /// Apart from TeamName and Venue, no member here has DataMember, so the data contract
    /// serializer neither writes them nor reads them back, and after deserialization they hold null
    /// or 0.
    /// </summary>
    public string TeamCode
    {
        get { return teamCode; }
        set { teamCode = value; }
    }
    string teamName;
    /// <summary>
    /// TeamName is written under the key Opponent rather than under its own property name.
    /// </summary>
    [DataMember(Name = "Opponent")]
    public string TeamName
    {
        get { return teamName; }
        set { teamName = value; }
    }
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
    string bowlingStyle;
    public string BowlingStyle
    {
        get { return bowlingStyle; }
        set { bowlingStyle = value; }
    }
    string battingOrder;
    public string BattingOrder
    {
        get { return battingOrder; }
        set { battingOrder = value; }
    }
    string bowlingType;
    public string BowlingType
    {
        get { return bowlingType; }
        set { bowlingType = value; }
    }
    string playerRole;
    public string PlayerRole
    {
        get { return playerRole; }
        set { playerRole = value; }
    }
    string playerPhoto;
    public string PlayerPhoto
    {
        get { return playerPhoto; }
        set { playerPhoto = value; }
    }
    string playerRoleCode;
    public string PlayerRoleCode
    {
        get { return playerRoleCode; }
        set { playerRoleCode = value; }
    }
    string comments;
    public string Comments
    {
        get { return comments; }
        set { comments = value; }
    }
    string matchDate;
    public string MatchDate
    {
        get { return matchDate; }
        set { matchDate = value; }
    }
    string matchWon;
    public string MatchWon
    {
        get { return matchWon; }
        set { matchWon = value; }
    }
    string matchDraw;
    public string MatchDraw
    {
        get { return matchDraw; }
        set { matchDraw = value; }
    }
    string venue;
    [DataMember(Name = "City")]
    public string Venue
    {
        get { return venue; }
        set { venue = value; }
    }
    /// <summary>
    /// The three int counts start at 0 and are tied to no list or other member, so whatever code
    /// sets them decides what they count.
    /// </summary>
    int bowlngcount;
    public int Bowlngcount
    {
        get { return bowlngcount; }
        set { bowlngcount = value; }
    }
    int batingcount;
    public int Batingcount
    {
        get { return batingcount; }
        set { batingcount = value; }
    }
    int spincount;
    public int Spincount
    {
        get { return spincount; }
        set { spincount = value; }
    }
}
}
