/*
 * Carries one association's code and name as a serializable pair. Only the two properties marked
 * DataMember take part in DataContractSerializer output; their private backing fields do not.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssociationMaster
    {
        private string _associationCode;

        [DataMember]
        public string AssociationCode
        {
            get { return _associationCode; }
            set { _associationCode = value; }
        }
        private string _associationName;

        [DataMember]
        public string AssociationName
        {
            get { return _associationName; }
            set { _associationName = value; }
        }
    }
}
