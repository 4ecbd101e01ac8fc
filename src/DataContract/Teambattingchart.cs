/*
 * Pairs a player code and name with a single Values string for a batting chart. The type stores
 * Values as given and imposes no content or format on it.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class Teambattingchart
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
    string values;
    [DataMember]
    public string Values
    {
        get { return values; }
        set { values = value; }
    }
}
}
