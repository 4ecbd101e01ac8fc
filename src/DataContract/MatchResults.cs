/*
 * Carries a head-to-head result summary between two sides as text values suffixed AT and BT, for
 * the data contract serializer. Every property wraps its backing field with no checks, so any
 * string, including null, is stored and written as given.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class MatchResults
{
    string teamA;
    /// <summary>
    /// The serialized key is ATeamMatchwon, not TeamA, so readers of the output see that name, and
    /// renaming the property leaves the key unchanged.
    /// </summary>
    [DataMember(Name = "ATeamMatchwon")]
    public string TeamA
    {
        get { return teamA; }
        set { teamA = value; }
    }
    string teamB;
    [DataMember(Name = "BTeamMatchwon")]
    public string TeamB
    {
        get { return teamB; }
        set { teamB = value; }
    }
    string homeAT;
    /// <summary>
    /// Without a Name argument, the key is the property name itself, here HomeAT.
    /// </summary>
    [DataMember]
    public string HomeAT
    {
        get { return homeAT; }
        set { homeAT = value; }
    }
    string homeBT;
    [DataMember]
    public string HomeBT
    {
        get { return homeBT; }
        set { homeBT = value; }
    }
    string awayAT;
    [DataMember]
    public string AwayAT
    {
        get { return awayAT; }
        set { awayAT = value; }
    }
    string awayBT;
    [DataMember]
    public string AwayBT
    {
        get { return awayBT; }
        set { awayBT = value; }
    }
    string playOffAT;
    [DataMember]
    public string PlayOffAT
    {
        get { return playOffAT; }
        set { playOffAT = value; }
    }
    string playOffBT;
    [DataMember]
    public string PlayOffBT
    {
        get { return playOffBT; }
        set { playOffBT = value; }
    }
    string matches;
    [DataMember]
    public string Matches
    {
        get { return matches; }
        set { matches = value; }
    }
    string nr;
    [DataMember]
    public string NR
    {
        get { return nr; }
        set { nr = value; }
    }
}
}
