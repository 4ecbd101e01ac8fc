using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class TeamCompResults
{
    string matchResult;
    public string MatchResult
    {
        get { return matchResult; }
        set { matchResult = value; }
    }
    int bowlingcount;
    public int Bowlingcount
    {
        get { return bowlingcount; }
        set { bowlingcount = value; }
    }
    int battingcount;
    public int Battingcount
    {
        get { return battingcount; }
        set { battingcount = value; }
    }
    int allroundercount;
    public int Allroundercount
    {
        get { return allroundercount; }
        set { allroundercount = value; }
    }
    string oppTeamName;
    public string OppTeamName
    {
        get { return oppTeamName; }
        set { oppTeamName = value; }
    }
}
}
