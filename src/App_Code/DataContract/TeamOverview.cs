using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
public class TeamOverview
{
    string groundCode;
    public string GroundCode
    {
        get { return groundCode; }
        set { groundCode = value; }
    }
    string groundCount;
    public string GroundCount
    {
        get { return groundCount; }
        set { groundCount = value; }
    }
    string groundName;
    public string GroundName
    {
        get { return groundName; }
        set { groundName = value; }
    }
    string venue;
    [DataMember(Name = "City")]
    public string Venue
    {
        get { return venue; }
        set { venue = value; }
    }
    string playerName;
    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }
    string teamName;
    public string TeamName
    {
        get { return teamName; }
        set { teamName = value; }
    }
    string teamShortName;
    public string TeamShortName
    {
        get { return teamShortName; }
        set { teamShortName = value; }
    }
    string teamPhotoLink;
    public string TeamPhotoLink
    {
        get { return teamPhotoLink; }
        set { teamPhotoLink = value; }
    }
}
}
