/*
 * User-registration data prepared for serialization. Userregistration_DC is the response envelope:
 * a success flag, a message, user counts and several lists. Userregistration is the record those
 * lists hold, carrying a user's identity, login, personal, contact, audit and role or association
 * details. Each member gives its serialized name explicitly in [DataMember(Name = ...)], while
 * neither class carries a [DataContract] attribute.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    public class Userregistration_DC
    {
        /// <summary>
        /// Status is a Boolean here but a string on Userregistration. The two share a wire name but
        /// not a type, so copying one into the other needs a conversion.
        /// </summary>
        [DataMember(Name = "Status")]
        public Boolean Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// The list members are public fields, not properties, and start as null. Because they are
        /// declared inside the ALRILIX namespace, DataContract.Userregistration resolves to the
        /// class below.
        /// </summary>
        [DataMember(Name = "lstUserregistration")]
        public List<DataContract.Userregistration> lstUserregistration;

        /// <summary>
        /// Both counts are ints that default to 0, so an unset count cannot be told apart from a
        /// real zero.
        /// </summary>
        [DataMember(Name = "NoofUserGivenclient")]
        public int NoofUserGivenclient { get; set; }

        [DataMember(Name = "NoofUser")]
        public int NoofUser { get; set; }

        /// <summary>
        /// The lookup lists reuse the full Userregistration type as their element. Their code and
        /// name pairs, such as Rolecode and Role, Gender and GenderName, and SuperAdminClient and
        /// SuperAdminClientname, are all declared on that one type.
        /// </summary>
        [DataMember(Name = "lstRole")]
        public List<DataContract.Userregistration> lstRole;

        [DataMember(Name = "lstMember")]
        public List<DataContract.Userregistration> lstMember;

        [DataMember(Name = "lstGender")]
        public List<DataContract.Userregistration> lstGender;

        [DataMember(Name = "lstSuperAdminClient")]
        public List<DataContract.Userregistration> lstSuperAdminClient;
    }

    public class Userregistration
    {
        [DataMember(Name = "ClientName")]
        public string ClientName { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Usercode")]
        public string Usercode { get; set; }

        [DataMember(Name = "Username")]
        public string Username { get; set; }

        [DataMember(Name = "Loginid")]
        public string Loginid { get; set; }

        [DataMember(Name = "Password")]
        public string Password { get; set; }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }

        [DataMember(Name = "Associationid")]
        public string Associationid { get; set; }

        /// <summary>
        /// Birth and audit dates are plain strings, so no format is enforced here and callers must
        /// parse and format them.
        /// </summary>
        [DataMember(Name = "Dob")]
        public string Dob { get; set; }

        [DataMember(Name = "Fathername")]
        public string Fathername { get; set; }

        [DataMember(Name = "Nationality")]
        public string Nationality { get; set; }

        [DataMember(Name = "Birthplace")]
        public string Birthplace { get; set; }

        [DataMember(Name = "Birthproof")]
        public string Birthproof { get; set; }

        [DataMember(Name = "Occupation")]
        public string Occupation { get; set; }

        [DataMember(Name = "Address1")]
        public string Address1 { get; set; }

        [DataMember(Name = "Address2")]
        public string Address2 { get; set; }

        [DataMember(Name = "City")]
        public string City { get; set; }

        [DataMember(Name = "State")]
        public string State { get; set; }

        [DataMember(Name = "Country")]
        public string Country { get; set; }

        [DataMember(Name = "Pincode")]
        public string Pincode { get; set; }

        [DataMember(Name = "Contactnumber1")]
        public string Contactnumber1 { get; set; }

        [DataMember(Name = "Contactnumber2")]
        public string Contactnumber2 { get; set; }

        [DataMember(Name = "Emailid")]
        public string Emailid { get; set; }

        [DataMember(Name = "Photo")]
        public string Photo { get; set; }

        [DataMember(Name = "Fcmid")]
        public string Fcmid { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }


        /// <summary>
        /// lstUserrole holds role entries as strings and, like every reference-typed property here,
        /// is null until assigned. A single Rolecode and Role are kept alongside it.
        /// </summary>
        [DataMember(Name = "lstUserrole")]
        public List<string> lstUserrole { get; set; }

        [DataMember(Name = "Rolecode")]
        public string Rolecode { get; set; }

        [DataMember(Name = "Role")]
        public string Role { get; set; }

        [DataMember(Name = "Membercode")]
        public string Membercode { get; set; }

        [DataMember(Name = "Membername")]
        public string Membername { get; set; }

        [DataMember(Name = "Gender")]
        public string Gender { get; set; }

        [DataMember(Name = "GenderName")]
        public string GenderName { get; set; }

        [DataMember(Name = "Associatinname")]
        public string Associationname { get; set; }

        [DataMember(Name = "Associationmembername")]
        public string Associationmembername { get; set; }

        [DataMember(Name = "SuperAdminClient")]
        public string SuperAdminClient { get; set; }

        [DataMember(Name = "SuperAdminClientname")]
        public string SuperAdminClientname { get; set; }

        /// <summary>
        /// isSuperAdmin defaults to false, so a record built without setting it reads as a
        /// non-super-admin user.
        /// </summary>
        [DataMember(Name = "isSuperAdmin")]
        public Boolean isSuperAdmin { get; set; }

        [DataMember(Name = "Status")]
        public string Status { get; set; }

    }
}
