/*
 * Describes one member-registration record as a WCF data contract, so a service can read and write
 * it through the data-contract serializers. Every member is a string, including dates, age, photo
 * and biometric data. Any parsing, range or format checks therefore belong to the code that fills
 * or reads the record. The class holds no logic and no shared state.
 */
using System.Runtime.Serialization;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web.UI;
using ALRILIX;
namespace ALRILIX.AndroidDataContract
{
    //DataContract
    [DataContract]
    public class AssessmentTestBasis_MEMBERREGISTRATION
    {
        /// <summary>
        /// Each Name repeats its property name, so the wire key stays fixed if a property is
        /// renamed. Changing a Name changes the key that clients must send and expect.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { set; get; }
        [DataMember(Name = "Associationmemberid")]
        public string Associationmemberid { set; get; }
        [DataMember(Name = "Associationid")]
        public string Associationid { set; get; }
        [DataMember(Name = "Firstname")]
        public string Firstname { set; get; }
        [DataMember(Name = "Lastname")]
        public string Lastname { set; get; }
        [DataMember(Name = "Alicename")]
        public string Alicename { set; get; }
        [DataMember(Name = "Registrationnumber")]
        public string Registrationnumber { set; get; }
        /// <summary>
        /// Held as text, so no date format is enforced here; a malformed value surfaces only where
        /// some caller converts it.
        /// </summary>
        [DataMember(Name = "Registrationdate")]
        public string Registrationdate { set; get; }
        [DataMember(Name = "Gender")]
        public string Gender { set; get; }
        [DataMember(Name = "Dateofbirth")]
        public string Dateofbirth { set; get; }
        /// <summary>
        /// Age and Dateofbirth are separate strings, and nothing in the contract keeps them
        /// consistent with each other.
        /// </summary>
        [DataMember(Name = "Age")]
        public string Age { set; get; }
        [DataMember(Name = "Group")]
        public string Group { set; get; }
        [DataMember(Name = "Subgroup")]
        public string Subgroup { set; get; }
        [DataMember(Name = "Contactactnumberone")]
        public string Contactactnumberone { set; get; }
        [DataMember(Name = "Contactnumbertwo")]
        public string Contactnumbertwo { set; get; }
        /// <summary>
        /// Photo content travels as a single string in whatever encoding the sender picks; the
        /// contract itself neither checks nor decodes it.
        /// </summary>
        [DataMember(Name = "Memberphoto")]
        public string Memberphoto { set; get; }
        [DataMember(Name = "Memberemail")]
        public string Memberemail { set; get; }
        [DataMember(Name = "Memberaddress")]
        public string Memberaddress { set; get; }
        [DataMember(Name = "Fathersname")]
        public string Fathersname { set; get; }
        [DataMember(Name = "Effectivefrom")]
        public string Effectivefrom { set; get; }
        /// <summary>
        /// The wire key is exactly "Effetiveto" as written in Name, so clients must use that
        /// spelling to set this value.
        /// </summary>
        [DataMember(Name = "Effetiveto")]
        public string Effetiveto { set; get; }
        [DataMember(Name = "City")]
        public string City { set; get; }
        [DataMember(Name = "State")]
        public string State { set; get; }
        [DataMember(Name = "Country")]
        public string Country { set; get; }
        [DataMember(Name = "Pincode")]
        public string Pincode { set; get; }
        [DataMember(Name = "Placeofbirth")]
        public string Placeofbirth { set; get; }
        [DataMember(Name = "Ageproof")]
        public string Ageproof { set; get; }
        [DataMember(Name = "Identificationmarks")]
        public string Identificationmarks { set; get; }
        [DataMember(Name = "Biometrics")]
        public string Biometrics { set; get; }
        [DataMember(Name = "Aadharnumber")]
        public string Aadharnumber { set; get; }
        [DataMember(Name = "Pannumber")]
        public string Pannumber { set; get; }
        [DataMember(Name = "Passportnumber")]
        public string Passportnumber { set; get; }
        [DataMember(Name = "Personalcontactnumber")]
        public string Personalcontactnumber { set; get; }
        [DataMember(Name = "Personalemailid")]
        public string Personalemailid { set; get; }
        /// <summary>
        /// The key matches Name character for character, so senders must use
        /// "Gaurdiancontactnumber" as written here.
        /// </summary>
        [DataMember(Name = "Gaurdiancontactnumber")]
        public string Gaurdiancontactnumber { set; get; }
        [DataMember(Name = "Gaurdianemail")]
        public string Gaurdianemail { set; get; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { set; get; }
        /// <summary>
        /// The audit fields are plain strings that the building code must set; the contract fills
        /// in no user or time on its own.
        /// </summary>
        [DataMember(Name = "Createdby")]
        public string Createdby { set; get; }
        [DataMember(Name = "Createddate")]
        public string Createddate { set; get; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { set; get; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { set; get; }
    }
}
