/*
 * Bundles the data a member registration exchange carries: lookup lists of groups, subgroups,
 * genders, associations and games, the registration records themselves, and a status flag with
 * message and result text. Each list starts null and stays null until a caller assigns one, so
 * readers must check for null before iterating. Nothing here fills, sorts or validates the lists;
 * the class only holds what another layer puts in.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ALRILIX.DataContract;
namespace ALRILIX.DataContract
{
    public class MemberRegistration_DC
    {
        private List<MemberGroup> _memberGroupDetails;

        /// <summary>
        /// Only this list carries a DataMember attribute, and the class itself has no DataContract
        /// attribute, unlike the lookup types it holds.
        /// </summary>
        [DataMember]
        public List<MemberGroup> lstMemberGroupDetails
        {
            get { return _memberGroupDetails; }
            set { _memberGroupDetails = value; }
        }

        private List<MemberSubGroup> _memberSubGroupDetails;

        public List<MemberSubGroup> lstMemberSubGroupDetails
        {
            get { return _memberSubGroupDetails; }
            set { _memberSubGroupDetails = value; }
        }
        private List<Gender> _genders;

        public List<Gender> lstGender
        {
            get { return _genders; }
            set { _genders = value; }
        }
        private List<MemberRegistrationParam> _memberRegistrationParameters;

        public List<MemberRegistrationParam> lstMemberRegistrationParameter
        {
            get { return _memberRegistrationParameters; }
            set { _memberRegistrationParameters = value; }
        }

        private List<AssociationMaster> _associationMasterNames;

        public List<AssociationMaster> lstAssociationMasterName
        {
            get { return _associationMasterNames; }
            set { _associationMasterNames = value; }
        }
        private List<Game> _games;

        public List<Game> lstGame
        {
            get { return _games; }
            set { _games = value; }
        }
        /// <summary>
        /// Stays false unless a caller sets it. Message and result are separate strings, and
        /// nothing keeps either of them in step with Status.
        /// </summary>
        private bool _status;

        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }


        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _result;

        public string result
        {
            get { return _result; }
            set { _result = value; }
        }



    }
}
