/*
 * Describes one attribute value for a game type: the value's code and description, its parent
 * attribute's code and description, and an input type. Unlike the other contracts here, it has no
 * client code and no record-status or audit members. All six members are strings serialized by
 * data contract.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Alphabetical wire order, since no Order is set: Attributecode, Attributedescription,
    /// Attributevaluecode, Attributevaluedescription, Gametype, Inputtype. Any member missing from
    /// the input is left null.
    /// </summary>
    [DataContract]
    public class Assessmenttestbasis_Gameattributemetadata
    {
        private string _Attributevaluecode;
        private string _Attributevaluedescription;
        private string _Gametype;
        private string _Attributecode;
        private string _Attributedescription;
        private string _Inputtype;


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

        [DataMember(Name = "Gametype")]
        public string Gametype
        {
            get { return _Gametype; }
            set { _Gametype = value; }
        }

        [DataMember(Name = "Attributecode")]
        public string Attributecode
        {
            get { return _Attributecode; }
            set { _Attributecode = value; }
        }

        [DataMember(Name = "Attributedescription")]
        public string Attributedescription
        {
            get { return _Attributedescription; }
            set { _Attributedescription = value; }
        }

        [DataMember(Name = "Inputtype")]
        public string Inputtype
        {
            get { return _Inputtype; }
            set { _Inputtype = value; }
        }
  
    }
}
