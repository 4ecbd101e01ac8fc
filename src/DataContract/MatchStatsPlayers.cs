/*
 * Data contract for one player entry in a match statistics list. It carries team and player codes
 * and names, a photo string, a recovery status and a colour string, all plain strings with no
 * checks.
 */
#region Using Directives

using System.Web;
using System.Runtime.Serialization;

using System.ServiceModel;
using System.ServiceModel.Web;



#endregion

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every member is a string that defaults to null, so an unset member reads as null rather than
    /// empty.
    /// </summary>
    [DataContract]
    public class MatchStatsPlayers
    {
        #region Global Variable
         string _teamcode;
         string _teamname;
         string _player;
         string _playerName;
         string _playerPhoto;
         string _recoveryStatus;
         string _statusColor;

         #endregion Global Variable

         #region Property
        [DataMember(Name = "Teamcode")]
         public string Teamcode
         {
             get { return this._teamcode; }
             set { _teamcode = value; }
         }
         [DataMember(Name = "Teamname")]
         public string Teamname
         {
             get { return this._teamname; }
             set { _teamname = value; }
         }
         [DataMember(Name = "Player")]
         public string Player
         {
             get { return this._player; }
             set { _player = value; }
         }
         [DataMember(Name = "PlayerName")]
         public string PlayerName
         {
             get { return this._playerName; }
             set { _playerName = value; }
         }
         /// <summary>
         /// The wire name is lowercase playerPhoto, unlike the other members, so clients must use
         /// that exact key.
         /// </summary>
         [DataMember(Name = "playerPhoto")]
         public string playerPhoto
         {
             get { return this._playerPhoto; }
             set { _playerPhoto = value; }
         }
         /// <summary>
         /// RecoveryStatus and StatusColor are set independently. Nothing in this class derives one
         /// from the other or keeps them consistent.
         /// </summary>
         [DataMember(Name = "RecoveryStatus")]
         public string RecoveryStatus
         {
             get { return this._recoveryStatus; }
             set { _recoveryStatus = value; }
         }
         [DataMember(Name = "StatusColor")]
         public string StatusColor
         {
             get { return this._statusColor; }
             set { _statusColor = value; }
         }
         #endregion Property
    }
}
