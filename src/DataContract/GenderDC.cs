/*
 * Pairs a gender code with its description as a serializable lookup entry. Both properties are
 * opt-in DataMembers, so any property added without the attribute would not be serialized.
 */
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class Gender
    {
        private string _genderCode;

        [DataMember]
      public  string GenderCode
        {
            get { return _genderCode; }
            set { _genderCode = value; }
        }
        private string _genderDesc;

        [DataMember]
      public  string GenderDesc
        {
            get { return _genderDesc; }
            set { _genderDesc = value; }
        }
    }
}
