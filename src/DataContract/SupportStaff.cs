/*
 * Describes a support staff member with client, team and CAP team codes and names. It also holds a
 * list of further SupportStaff entries so that many can be returned at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]

    public class SupportStaff
    {
        
        /// <summary>
        /// The list holds this same type, so its entries can nest lists of their own. It stays null
        /// unless code fills it or the incoming data includes it.
        /// </summary>
        [DataMember(Name = "lstSupportStaff")]

        public List<SupportStaff> lstSupportStaff;
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Teamcode")]
        public string Teamcode { get; set; }
        [DataMember(Name = "Teamname")]
        public string Teamname { get; set; }         
        [DataMember(Name = "supportStaffCode")]
        public string supportStaffCode { get; set; }
        [DataMember(Name = "supportStaffName")]
        public string supportStaffName { get; set; }
        [DataMember(Name = "CAPTeamcode")]
        public string CAPTeamcode { get; set; }
        [DataMember(Name = "CAPTeamname")]
        public string CAPTeamname { get; set; }
        
    }
}
