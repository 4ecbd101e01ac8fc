using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class Teambattingchart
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
    string values;
    public string Values
    {
        get { return values; }
        set { values = value; }
    }
}
}
