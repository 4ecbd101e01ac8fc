/*
 * Holds one comparison row against an opposing side: a result text, the opposing name and three
 * integer counts, all written by the data contract serializer under their property names.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class TeamCompResults
{
    string matchResult;
    [DataMember]
    public string MatchResult
    {
        get { return matchResult; }
        set { matchResult = value; }
    }
    int bowlingcount;
    /// <summary>
    /// The counts are int, so an instance whose counts are never set serializes them as 0 rather
    /// than as null.
    /// </summary>
    [DataMember]
    public int Bowlingcount
    {
        get { return bowlingcount; }
        set { bowlingcount = value; }
    }
    int battingcount;
    [DataMember]
    public int Battingcount
    {
        get { return battingcount; }
        set { battingcount = value; }
    }
    int allroundercount;
    [DataMember]
    public int Allroundercount
    {
        get { return allroundercount; }
        set { allroundercount = value; }
    }
    string oppTeamName;
    [DataMember]
    public string OppTeamName
    {
        get { return oppTeamName; }
        set { oppTeamName = value; }
    }
}
}
