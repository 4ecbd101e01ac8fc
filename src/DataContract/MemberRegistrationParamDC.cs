/*
 * Holds one member's registration record for transfer through the service: identity, contact,
 * address, group and association details, document numbers, and lists of professional, educational
 * and experience entries. Every scalar is a string, including dates, age and codes, so no format
 * is enforced here and whatever text the producer writes passes through unchanged. Code fields
 * such as GenderCode, GroupCode and SubGroupCode sit beside display fields such as GenderName,
 * GroupName and SubGroupName. The class does not derive one from the other, so whoever fills it
 * must set both.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ALRILIX.DataContract;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// No DataMember here sets Order, so DataContractSerializer writes members in ordinal order of
    /// their wire names, not in declaration order. For example, Aadharnumber comes before Address,
    /// and the lowercase lst lists come after every capitalised name. XML read back must follow
    /// that same order.
    /// </summary>
    [DataContract]
    public class MemberRegistrationParam
    {
        private string _clientCode;

        /// <summary>
        /// This DataMember has no Name, so the wire name follows the property name. Renaming the
        /// property changes the serialized element and breaks clients that expect the old name.
        /// </summary>
        [DataMember]

        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        private string _associationid;

        [DataMember]
        public string Associationid
        {
            get { return _associationid; }
            set { _associationid = value; }
        }

        private string _memberid;

        [DataMember]
        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }

        private string _memberName;

        [DataMember]
        public string MemberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }

        private string _registrationNo;

        [DataMember]
        public string RegistrationNo
        {
            get { return _registrationNo; }
            set { _registrationNo = value; }
        }

        /// <summary>
        /// This is a string, not a DateTime, so no parsing or culture rules apply and values
        /// compare as text. For example, "10/01/2020" sorts before "9/01/2020".
        /// </summary>
        private string _registrationDate;

        [DataMember]
        public string RegistrationDate
        {
            get { return _registrationDate; }
            set { _registrationDate = value; }
        }

        private string _genderCode;

        [DataMember]
        public string GenderCode
        {
            get { return _genderCode; }
            set { _genderCode = value; }
        }
        private string _dob;

        [DataMember]
        public string DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        /// <summary>
        /// Age is held separately from DOB, and nothing here recomputes it. The two can disagree if
        /// only one of them is updated.
        /// </summary>
        private string _age;

        [DataMember]
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }
        private string _contactNo1;

        [DataMember]
        public string ContactNo1
        {
            get { return _contactNo1; }
            set { _contactNo1 = value; }
        }
        private string _contactNo2;

        [DataMember]
        public string ContactNo2
        {
            get { return _contactNo2; }
            set { _contactNo2 = value; }
        }
        /// <summary>
        /// Carries whatever text the caller assigns. The class does not fix whether the value is a
        /// path or encoded image data.
        /// </summary>
        private string _memberPhoto;

        [DataMember]
        public string MemberPhoto
        {
            get { return _memberPhoto; }
            set { _memberPhoto = value; }
        }
        private string _email;

        [DataMember]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        private string _address;

        [DataMember]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _fathersName;

        [DataMember]
        public string FathersName
        {
            get { return _fathersName; }
            set { _fathersName = value; }
        }
        /// <summary>
        /// EffectiveFrom and EffectiveTo are separate strings, and nothing checks that the start
        /// comes before the end.
        /// </summary>
        private string _effectiveFrom;

        [DataMember]
        public string EffectiveFrom
        {
            get { return _effectiveFrom; }
            set { _effectiveFrom = value; }
        }
        private string _effectiveTo;

        [DataMember]
        public string EffectiveTo
        {
            get { return _effectiveTo; }
            set { _effectiveTo = value; }
        }
        private string _city;

        [DataMember]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        private string _state;

        [DataMember]
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _country;

        [DataMember]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        private string _pincode;

        [DataMember]
        public string Pincode
        {
            get { return _pincode; }
            set { _pincode = value; }
        }
        private string _groupName;

        [DataMember]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        private string _subGroupName;

        [DataMember]
        public string SubGroupName
        {
            get { return _subGroupName; }
            set { _subGroupName = value; }
        }

        private string _genderName;

        [DataMember]
        public string GenderName
        {
            get { return _genderName; }
            set { _genderName = value; }

        }
        private string _groupCode;

        [DataMember]
        public string GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; }
        }
        private string _subGroupCode;

        [DataMember]
        public string SubGroupCode
        {
            get { return _subGroupCode; }
            set { _subGroupCode = value; }
        }
        /// <summary>
        /// AssociationName is set independently of Associationid; the class does not look up one
        /// from the other.
        /// </summary>
        private string _associationName;

        [DataMember]
        public string AssociationName
        {
            get { return _associationName; }
            set { _associationName = value; }
        }
        private string _createdby;

        [DataMember]
        public string Createdby
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// From here on, each DataMember gives an explicit Name equal to the property name. This
        /// pins the wire name, so renaming the property leaves the serialized element unchanged.
        /// The members above lack this and would change with a rename.
        /// </summary>
        private string _placeofbirth;

        [DataMember(Name = "Placeofbirth")]
        public string Placeofbirth
        {
            get { return _placeofbirth; }
            set { _placeofbirth = value; }
        }

        private string _ageproof;

        [DataMember(Name = "Ageproof")]
        public string Ageproof
        {
            get { return _ageproof; }
            set { _ageproof = value; }
        }
        private string _identificationmarks;

        [DataMember(Name = "Identificationmarks")]
        public string Identificationmarks
        {
            get { return _identificationmarks; }
            set { _identificationmarks = value; }
        }
        private string _biometrics;

        [DataMember(Name = "Biometrics")]
        public string Biometrics
        {
            get { return _biometrics; }
            set { _biometrics = value; }
        }
        /// <summary>
        /// Because the value is held as text, a number such as 0123 keeps its leading zero, which a
        /// numeric field would drop.
        /// </summary>
        private string _aadharnumber;

        [DataMember(Name = "Aadharnumber")]
        public string Aadharnumber
        {
            get { return _aadharnumber; }
            set { _aadharnumber = value; }
        }
        private string _pannumber;

        [DataMember(Name = "Pannumber")]
        public string Pannumber
        {
            get { return _pannumber; }
            set { _pannumber = value; }
        }
        private string _passportnumber;

        [DataMember(Name = "Passportnumber")]
        public string Passportnumber
        {
            get { return _passportnumber; }
            set { _passportnumber = value; }
        }
        /// <summary>
        /// Personalcontactnumber and Personalemailid sit alongside ContactNo1, ContactNo2 and
        /// Email. The class keeps each value separately and copies nothing between them.
        /// </summary>
        private string _personalcontactnumber;

        [DataMember(Name = "Personalcontactnumber")]
        public string Personalcontactnumber
        {
            get { return _personalcontactnumber; }
            set { _personalcontactnumber = value; }
        }
        private string _personalemailid;

        [DataMember(Name = "Personalemailid")]
        public string Personalemailid
        {
            get { return _personalemailid; }
            set { _personalemailid = value; }
        }
        private string _gaurdiancontactnumber;

        [DataMember(Name = "Gaurdiancontactnumber")]
        public string Gaurdiancontactnumber
        {
            get { return _gaurdiancontactnumber; }
            set { _gaurdiancontactnumber = value; }
        }
        private string _gaurdianemail;

        [DataMember(Name = "Gaurdianemail")]
        public string Gaurdianemail
        {
            get { return _gaurdianemail; }
            set { _gaurdianemail = value; }
        }
        /// <summary>
        /// Firstname and Lastname are stored apart from MemberName. Nothing here joins them, so
        /// MemberName does not change when either of them changes.
        /// </summary>
        private string _firstname;

        [DataMember(Name = "Firstname")]
        public string Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        private string _lastname;

        [DataMember(Name = "Lastname")]
        public string Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }
        private string _alicename;

        [DataMember(Name = "Alicename")]
        public string Alicename
        {
            get { return _alicename; }
            set { _alicename = value; }
        }


        /// <summary>
        /// The three qualification lists start null. A record deserialized without one of these
        /// elements keeps null rather than an empty list, so check for null before iterating.
        /// </summary>
        private List<ProQualification> _professional;

        [DataMember(Name = "lstProfessional")]
        public List<ProQualification> lstProfessional
        {
            get { return _professional; }
            set { _professional = value; }
        }

        private List<Qualifications> _educational;

        [DataMember(Name = "lstEducational")]
        public List<Qualifications> lstEducational
        {
            get { return _educational; }
            set { _educational = value; }
        }

        private List<ExpQualification> _experience;

        [DataMember(Name = "lstExperience")]
        public List<ExpQualification> lstExperience
        {
            get { return _experience; }
            set { _experience = value; }
        }
    }
}
