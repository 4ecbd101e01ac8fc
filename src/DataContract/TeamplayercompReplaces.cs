/*
 * Groups two lists of player code and name pairs for the data contract serializer, one under the
 * key lstplayerstoreplace and one under lstplayerstoOut.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
[DataContract]
public class TeamplayercompReplaces
{
    /// <summary>
    /// Both lists start as null, not empty, so a caller must create them before adding entries, and
    /// a list left unset is serialized as null.
    /// </summary>
    List<TeamplayercompReplaceslst> playersToReplace;
    [DataMember]
    public List<TeamplayercompReplaceslst> lstplayerstoreplace
    {
        get { return playersToReplace; }
        set { playersToReplace = value; }
    }
    List<TeamplayercompReplaceslst> playersToOut;
    [DataMember]
    public List<TeamplayercompReplaceslst> lstplayerstoOut
    {
        get { return playersToOut; }
        set { playersToOut = value; }
    }
}


[DataContract]
public class TeamplayercompReplaceslst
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
}

}
