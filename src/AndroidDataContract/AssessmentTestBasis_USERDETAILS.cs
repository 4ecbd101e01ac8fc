/*
 * Carries one user's profile, login and status details as a single serializable record. Every
 * member is a string, so dates, counts and flags are all passed as text with no parsing or
 * validation. The private fields never reach the wire themselves: the serializer reads and writes
 * them only through the public properties marked DataMember. A new instance starts with every
 * member null, and a member that incoming data omits stays null, because no member sets
 * IsRequired.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// No member sets Order, so DataContractSerializer writes members in alphabetical order rather
    /// than declaration order: Address1, Address2, Associationid, Birthplace, Birthproof, City, and
    /// so on. Incoming XML has to follow that same order, and adding a member moves it to its
    /// alphabetical slot.
    /// </summary>
    [DataContract]
   public class AssessmentTestBasis_USERDETAILS
    {
        /// <summary>
        /// Plain backing store with no defaults, so a fresh object serializes every member as null.
        /// EmitDefaultValue is left at true, which means those nulls are written out explicitly
        /// rather than left out.
        /// </summary>
        private string _Clientcode;
        private string _Usercode;
        private string _Username;
        private string _Loginid;
        private string _Password;
        private string _Userreferencecode;
        private string _Associationid;
        private string _Dob;
        private string _Gender;
        private string _Fathername;
        private string _Nationality;
        private string _Birthplace;
        private string _Birthproof;
        private string _Occupation;
        private string _Address1;
        private string _Address2;
        private string _City;
        private string _State;
        private string _Country;
        private string _Pincode;
        private string _Contactnumber1;
        private string _Contactnumber2;
        private string _Emailid;
        private string _Photo;
        private string _Fcmid;
        private string _Recordstatus;
        private string _Createdby;
        private string _Createddate;
        private string _Modifiedby;
        private string _Modifieddate;
        private string _Logincount;
        private string _Role;
        private string _Rememberme;
        private string _Rementdate;


        /// <summary>
        /// Each Name string here repeats its property name exactly. Keep the two in step with what
        /// the client already sends, because the serializer matches incoming members by this name
        /// alone.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        [DataMember(Name = "Usercode")]
        public string Usercode
        {
            get { return _Usercode; }
            set { _Usercode = value; }
        }

        [DataMember(Name = "Username")]
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        [DataMember(Name = "Loginid")]
        public string Loginid
        {
            get { return _Loginid; }
            set { _Loginid = value; }
        }

        [DataMember(Name = "Password")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
        [DataMember(Name = "Associationid")]
        public string Associationid
        {
            get { return _Associationid; }
            set { _Associationid = value; }
        }
        /// <summary>
        /// Dob is kept as text, so no date format is enforced here. Any code that needs a date has
        /// to parse this string itself and handle null or empty values.
        /// </summary>
        [DataMember(Name = "Dob")]
        public string Dob
        {
            get { return _Dob; }
            set { _Dob = value; }
        }
        [DataMember(Name = "Gender")]
        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }
        [DataMember(Name = "Fathername")]
        public string Fathername
        {
            get { return _Fathername; }
            set { _Fathername = value; }
        }
        [DataMember(Name = "Nationality")]
        public string Nationality
        {
            get { return _Nationality; }
            set { _Nationality = value; }
        }
        [DataMember(Name = "Birthplace")]
        public string Birthplace
        {
            get { return _Birthplace; }
            set { _Birthplace = value; }
        }
        [DataMember(Name = "Birthproof")]
        public string Birthproof
        {
            get { return _Birthproof; }
            set { _Birthproof = value; }
        }
        [DataMember(Name = "Occupation")]
        public string Occupation
        {
            get { return _Occupation; }
            set { _Occupation = value; }
        }
        [DataMember(Name = "Address1")]
        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }
        [DataMember(Name = "Address2")]
        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }
        [DataMember(Name = "City")]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        [DataMember(Name = "State")]
        public string State
        {
            get { return _State; }
            set { _State = value; }
        }
        [DataMember(Name = "Country")]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        [DataMember(Name = "Pincode")]
        public string Pincode
        {
            get { return _Pincode; }
            set { _Pincode = value; }
        }
        /// <summary>
        /// Both contact numbers are strings, so leading zeros and symbols pass through untouched.
        /// They would be lost if these members were changed to a numeric type.
        /// </summary>
        [DataMember(Name = "Contactnumber1")]
        public string Contactnumber1
        {
            get { return _Contactnumber1; }
            set { _Contactnumber1 = value; }
        }
        [DataMember(Name = "Contactnumber2")]
        public string Contactnumber2
        {
            get { return _Contactnumber2; }
            set { _Contactnumber2 = value; }
        }
        [DataMember(Name = "Emailid")]
        public string Emailid
        {
            get { return _Emailid; }
            set { _Emailid = value; }
        }
        /// <summary>
        /// Photo is an ordinary string member, so whatever encoding the sender chose is carried
        /// as-is. Its full length is serialized with the rest of the record.
        /// </summary>
        [DataMember(Name = "Photo")]
        public string Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }
        [DataMember(Name = "Fcmid")]
        public string Fcmid
        {
            get { return _Fcmid; }
            set { _Fcmid = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        /// <summary>
        /// Modifiedby and Modifieddate stay null until a caller sets them. Nothing here links them
        /// to Createdby and Createddate.
        /// </summary>
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
        /// <summary>
        /// The count arrives as text, for example "3" rather than 3. A caller that needs a number
        /// must parse it: int.Parse throws on null or on an empty string.
        /// </summary>
        [DataMember(Name = "Logincount")]
        public string Logincount
        {
            get { return _Logincount; }
            set { _Logincount = value; }
        }
        [DataMember(Name = "Role")]
        public string Role
        {
            get { return _Role; }
            set { _Role = value; }
        }
        /// <summary>
        /// Rememberme is a string, not a bool. Any meaning given to values such as "1" or "true" is
        /// decided by the code that reads it.
        /// </summary>
        [DataMember(Name = "Rememberme")]
        public string Rememberme
        {
            get { return _Rememberme; }
            set { _Rememberme = value; }
        }
        /// <summary>
        /// Rementdate is another free-text member, serialized under exactly this name. No date
        /// format is applied to it.
        /// </summary>
        [DataMember(Name = "Rementdate")]
        public string Rementdate
        {
            get { return _Rementdate; }
            set { _Rementdate = value; }
        }
    }
}
