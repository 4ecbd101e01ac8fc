/*
 * Holds a ground and team summary as strings for the data contract serializer: ground code, name
 * and count, a venue, player and team names, and a photo link. No accessor validates or converts
 * its value.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class TeamOverview
{
    string groundCode;
    [DataMember]
    public string GroundCode
    {
        get { return groundCode; }
        set { groundCode = value; }
    }
    string groundCount;
    [DataMember]
    public string GroundCount
    {
        get { return groundCount; }
        set { groundCount = value; }
    }
    string groundName;
    [DataMember]
    public string GroundName
    {
        get { return groundName; }
        set { groundName = value; }
    }
    string venue;
    /// <summary>
    /// Venue is written under the key City, the same key Teamplayercomp uses for its Venue, so
    /// output from both types shares that name.
    /// </summary>
    [DataMember(Name = "City")]
    public string Venue
    {
        get { return venue; }
        set { venue = value; }
    }
    string playerName;
    [DataMember]
    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }
    string teamName;
    [DataMember]
    public string TeamName
    {
        get { return teamName; }
        set { teamName = value; }
    }
    string teamShortName;
    [DataMember]
    public string TeamShortName
    {
        get { return teamShortName; }
        set { teamShortName = value; }
    }
    string teamPhotoLink;
    [DataMember]
    public string TeamPhotoLink
    {
        get { return teamPhotoLink; }
        set { teamPhotoLink = value; }
    }
}
}
