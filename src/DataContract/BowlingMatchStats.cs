/*
 * Data contract for bowling statistics of a team within a competition. It holds team, category,
 * match format and competition codes, a player code and name, audit names, and a list of
 * BowlingStatsList rows. It holds values only and does no checking.
 */
#region Using Directives

using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

using System.ServiceModel;
using System.ServiceModel.Web;


#endregion

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Each property's DataMember Name repeats the property name, so the serialized keys stay fixed
    /// even if a property is renamed.
    /// </summary>
    [DataContract]
    public class BowlingMatchStats
    {
        #region Global Variable

        string _teamCode;
        string _category;
        string _matchFormat;
        string _competitionCode;
        /// <summary>
        /// There is no initializer, so the list stays null until a caller assigns one. The getter
        /// returns the stored reference, not a copy.
        /// </summary>
        List<BowlingStatsList> _bowlingList;
        string _playerCode;
        string _playerName;
        string _createdBy;
        string _modifiedBy;

        #endregion Global Variable

        #region Property

        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get { return this._teamCode; }
            set { _teamCode = value; }
        }
        [DataMember(Name = "Category")]
        public string Category
        {
            get { return this._category; }
            set { _category = value; }
        }
        [DataMember(Name = "MatchFormat")]
        public string MatchFormat
        {
            get { return this._matchFormat; }
            set { _matchFormat = value; }
        }
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get { return this._competitionCode; }
            set { _competitionCode = value; }
        }
        [DataMember(Name = "BowlingList")]
        public List<BowlingStatsList> BowlingList
        {
            get { return this._bowlingList; }
            set { _bowlingList = value; }
        }
         /// <summary>
         /// PlayerCode and PlayerName sit beside the list, so one object names a single player
         /// while the list can hold several rows.
         /// </summary>
         [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get { return this._playerCode; }
            set { _playerCode = value; }
        }
        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return this._playerName; }
            set { _playerName = value; }
        }
        [DataMember(Name = "CreatedBy")]
        public string CreatedBy
        {
            get { return this._createdBy; }
            set { _createdBy = value; }
        }
        [DataMember(Name = "ModifiedBy")]
        public string ModifiedBy
        {
            get { return this._modifiedBy; }
            set { _modifiedBy = value; }
        }

        #endregion Property
    }

}
