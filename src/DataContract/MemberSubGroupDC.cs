/*
 * Describes one member subgroup by a code, a description and a type string, all serialized as
 * opt-in DataMembers. MemberRegistration_DC holds lists of these beside its group list, though
 * nothing here links a subgroup to its group.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class MemberSubGroup
    {
        private string _subGroupCode;

      [DataMember]
      public  string SubGroupCode
        {
            get { return _subGroupCode; }
            set { _subGroupCode = value; }
        }
        private string _subGroupDesc;

      [DataMember]
      public  string SubGroupDesc
        {
            get { return _subGroupDesc; }
            set { _subGroupDesc = value; }
        }
        private string _subGroupType;

      [DataMember]
      public  string SubGroupType
        {
            get { return _subGroupType; }
            set { _subGroupType = value; }
        }
    }

}
