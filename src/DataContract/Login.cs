/*
 * Sign-in result passed back to callers as a serializable data contract. It carries a status and
 * message, client, user and association identifiers, photo and logo paths, role and screen lists,
 * a login count, and team codes and names. Login keeps each value in a private field behind a
 * get/set property, and only the [DataMember] members are serialized. LoginEntity is the same
 * pattern reduced to a status string.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Login
    {
        /// <summary>
        /// These backing fields carry no attribute and are reached only through the properties
        /// below, so renaming a field leaves the serialized name alone but renaming a property
        /// changes it.
        /// </summary>
        string _Status;
        string _Message;
        string _ClientCode;
        string _ClientLogo;
        string _UserCode;
        string _Username;
        string _AssociationCode;
        /// <summary>
        /// The list fields start as null until assigned, so readers of Roles, ScreenAccess,
        /// ScreenPermissions or CAPTeamList must allow for null.
        /// </summary>
        List<Role> _Roles;
        List<ScreenAccess> _ScreenAccess;
        string _Userreferencecode;
        string _PhotoPath;
        List<ScreenPermissions> _ScreenPermissions;
        /// <summary>
        /// The login count is text, so any arithmetic on it needs a parse first.
        /// </summary>
        string _LoginCount;
        string _APTTeamcode;
        string _CAPTeamcode;
        List<CAPTeamList> _CAPTeamList;
        /// <summary>
        /// These three are public fields serialized directly. Their initializers run when code
        /// builds a Login with new, giving empty team names and isLatestVersion 1.
        /// DataContractSerializer creates deserialized instances without running constructors, so a
        /// payload that lacks these members leaves the names null and the flag 0.
        /// </summary>
        [DataMember]
        public string APTTeamName = "";
        [DataMember]
        public string CAPTeamName = "";
        [DataMember]
        public int isLatestVersion = 1;


        [DataMember]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        [DataMember]
        public string ClientCode
        {
            get { return _ClientCode; }
            set { _ClientCode = value; }
        }
        [DataMember]
        public string ClientLogo
        {
            get { return _ClientLogo; }
            set { _ClientLogo = value; }
        }
        [DataMember]
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }
        [DataMember]
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        [DataMember]
        public string AssociationCode
        {
            get { return _AssociationCode; }
            set { _AssociationCode = value; }
        }
        [DataMember]
        public List<Role> Roles
        {
            get { return _Roles; }
            set { _Roles = value; }
        }
        [DataMember]
        public List<ScreenAccess> ScreenAccess
        {
            get { return _ScreenAccess; }
            set { _ScreenAccess = value; }
        }
        [DataMember]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
        [DataMember]
        public string PhotoPath
        {
            get { return _PhotoPath; }
            set { _PhotoPath = value; }
        }
        [DataMember]
        public List<ScreenPermissions> ScreenPermissions
        {
            get { return _ScreenPermissions; }
            set { _ScreenPermissions = value; }
        }
        [DataMember]
        public string LoginCount
        {
            get { return _LoginCount; }
            set { _LoginCount = value; }
        }
        [DataMember]
        public string APTTeamcode
        {
            get { return _APTTeamcode; }
            set { _APTTeamcode = value; }
        }
        [DataMember]
        public string CAPTeamcode
        {
            get { return _CAPTeamcode; }
            set { _CAPTeamcode = value; }
        }
        [DataMember]
        public List<CAPTeamList> CAPTeamList
        {
            get { return _CAPTeamList; }
            set { _CAPTeamList = value; }
        }
    }
    /// <summary>
    /// Serializes a single Status member and nothing else.
    /// </summary>
    [DataContract]
    public class LoginEntity
    {
        string _Status;
        [DataMember]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }
}
