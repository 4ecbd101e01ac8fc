/*
 * Carries an association's registration, address, contact and game details, plus creator, modifier
 * and parent-mapping values, as strings between the web service and its callers.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    //parameter class used by webservice
    [DataContract]
    public class AssociationParameter
    {
        /// <summary>
        /// The members through ClientCode use a bare DataMember, so their wire names default to the
        /// member names; the later ones set Name explicitly to the same text, which gives the same
        /// result. With no Order set, the data contract serializer writes members in alphabetical
        /// order, not in declaration order.
        /// </summary>
        [DataMember]
        public string Associationid { get; set; }

        [DataMember]
        public string AssociationName { get; set; }

        [DataMember]
        public string ShortName { get; set; }

        [DataMember]
        public string Associationlogo { get; set; }

        /// <summary>
        /// Date is kept as a string, so no date format is checked when the value is read.
        /// </summary>
        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public string RegisterNo { get; set; }

        [DataMember]
        public string Address1 { get; set; }

        [DataMember]
        public string Address2 { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string Pincode { get; set; }

        [DataMember]
        public string ContactNo1 { get; set; }

        [DataMember]
        public string ContactNo2 { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string ClientCode { get; set; }

        [DataMember(Name="Game")]
        public string Game { get; set; }

        [DataMember(Name = "GameName")]
        public string GameName { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "ParentMapping")]
        public string ParentMapping { get; set; }

        [DataMember(Name = "ParentmappingCode")]
        public string ParentmappingCode { get; set; }

    }
}
