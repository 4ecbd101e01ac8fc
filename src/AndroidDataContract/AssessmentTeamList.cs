/*
 * Holds one team record as a flat set of string properties for data-contract serialization, each
 * backed by a private field that is read and written only through its property. Nothing is
 * computed or checked here, so every value, CreatedDate included, travels as text in whatever
 * format the sender used.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// The attribute sets no Name or Namespace, so the contract name comes from the class name and
    /// its CLR namespace. Renaming either one changes the name the other side of the contract must
    /// match.
    /// </summary>
    [DataContract]
   public class AssessmentTeamList
    {
        private string _ClientCode;
        private string _TeamCode;
        private string _TeamName;
        private string _TeamShortName;
        private string _Game;
        private string _RecordStatus;
        private string _CreatedBy;
        private string _CreatedDate;


        /// <summary>
        /// The wire name is fixed by this string, not by the property name. Renaming the C#
        /// property keeps the contract unchanged, but editing this string changes it.
        /// </summary>
        [DataMember(Name = "ClientCode")]
        public string ClientCode
        {
            get { return _ClientCode; }
            set { _ClientCode = value; }
        }

        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }

        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }

        [DataMember(Name = "TeamShortName")]
        public string TeamShortName
        {
            get { return _TeamShortName; }
            set { _TeamShortName = value; }
        }

        [DataMember(Name = "Game")]
        public string Game
        {
            get { return _Game; }
            set { _Game = value; }
        }
        [DataMember(Name = "RecordStatus")]
        public string RecordStatus
        {
            get { return _RecordStatus; }
            set { _RecordStatus = value; }
        }
        [DataMember(Name = "CreatedBy")]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [DataMember(Name = "CreatedDate")]
        public string CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }
    }
}
