/*
 * Pairs a test code with one player's code and name; all three members are strings serialized
 * under their own names.
 */
using System;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestPlayerDetails_Column
    {
        [DataMember(Name = "Testcode")]
        public String Testcode { get; set; }

        [DataMember(Name = "PlayerCode")]
        public String PlayerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public String PlayerName { get; set; }
    }
}
