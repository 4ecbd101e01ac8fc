/*
 * Describes one member group as a code-and-description pair for serialization.
 * MemberRegistration_DC carries lists of these entries beside its subgroup, gender, association
 * and game lists.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class MemberGroup
    {
        private string _groupCode;

        [DataMember]
      public  string GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; }
        }
        private string _groupDesc;

        [DataMember]
      public  string GroupDesc
        {
            get { return _groupDesc; }
            set { _groupDesc = value; }
        }

    }
}
