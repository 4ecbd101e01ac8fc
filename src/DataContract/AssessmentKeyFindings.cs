/*
 * A serializable record of one key finding. It pairs name, findings and comments text with a
 * Testcode, and sends each as a plain string under its property name.
 */
using System.Runtime.Serialization;
using ALRILIX.DataContract;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentKeyFindings
    {
        [DataMember(Name = "KeyAssessmentName")]
        public string KeyAssessmentName { get; set; }
        [DataMember(Name = "KeyFindings")]
        public string KeyFindings { get; set; }
        [DataMember(Name = "KeyComments")]
        public string KeyComments { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
    }
}
