/*
 * Holds paired side-wide totals for an A side and a B side as public fields, with the strings
 * defaulting to empty and the average decimals to zero. No field carries DataMember, so under the
 * opt-in data contract the serializer writes none of them.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class TeamwideResults
{
    public string ATLogo = "";
    public string ATRuns = "";
    public string ATBalls = "";
    public string ATOvers = "";
    public string ATBATSR = "";
    public string ATWkts = "";
    public string ATHighscore = "";
    public string ATLowscore = "";
    public string ATBound = "";
    public string ADotBall = "";

    /// <summary>
    /// These decimals start at 0, so an average that is never assigned reads as zero rather than as
    /// missing.
    /// </summary>
    public decimal AAvgRuns = 0;
    public decimal AAvgwkts = 0;
    public string ABowlingSR = "";
    public string AAVGRW = "";
    public string ABowlingAvg = "";

    public string BTLogo = "";
    public string BTRuns = "";
    public string BTBalls = "";
    public string BTOvers = "";
    public string BTBATSR = "";
    public string BTWkts = "";
    public string BTHighscore = "";
    public string BTLowscore = "";
    public string BTBound = "";
    public string BDotBall = "";

    public decimal BAvgRuns = 0;
    public decimal BAvgwkts = 0;
    public string BBowlingSR = "";
    public string BAVGRW = "";
    public string BBowlingAvg = "";
}
}
