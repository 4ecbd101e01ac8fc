/*
 * Records one attribute value held by an athlete, scoped by client, game and team codes, with the
 * value's code, its description, an input type and audit fields. Every member is a string moved
 * through data-contract serialization with no validation. The Attributevaluecode,
 * Attributevaluedescription and Inputtype members use the same wire names as the game attribute
 * metadata contract, so values can be copied across by name.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Without Order, the serializer writes members alphabetically: Athletecode,
    /// Attributevaluecode, Attributevaluedescription, Clientcode, Createdby, Createddate, Gamecode,
    /// Inputtype, Modifiedby, Modifieddate, Recordstatus, Teamcode. XML input is expected in that
    /// same order.
    /// </summary>
    [DataContract]
   public class Assessmenttestbasis_Athleteinfodetails
    {
        private string _Clientcode;
        private string _Athletecode;
        private string _Gamecode;
        private string _Teamcode;
        private string _Attributevaluecode;
        private string _Attributevaluedescription;
        private string _Inputtype;
        private string _Recordstatus;
        private string _Createdby;
        private string _Createddate;
        private string _Modifiedby;
        private string _Modifieddate;


        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        [DataMember(Name = "Athletecode")]
        public string Athletecode
        {
            get { return _Athletecode; }
            set { _Athletecode = value; }
        }

        [DataMember(Name = "Gamecode")]
        public string Gamecode
        {
            get { return _Gamecode; }
            set { _Gamecode = value; }
        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }
        }

        /// <summary>
        /// Attributevaluecode is stored as text. Nothing here ties it to a known attribute value,
        /// so an unmatched or null code passes through unchanged.
        /// </summary>
        [DataMember(Name = "Attributevaluecode")]
        public string Attributevaluecode
        {
            get { return _Attributevaluecode; }
            set { _Attributevaluecode = value; }
        }
        [DataMember(Name = "Attributevaluedescription")]
        public string Attributevaluedescription
        {
            get { return _Attributevaluedescription; }
            set { _Attributevaluedescription = value; }
        }
        /// <summary>
        /// Inputtype is free text. No fixed set of allowed values is enforced by this class.
        /// </summary>
        [DataMember(Name = "Inputtype")]
        public string Inputtype
        {
            get { return _Inputtype; }
            set { _Inputtype = value; }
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
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }

    }
}
