/*
 * Holds one key finding: the assessment name it falls under, the finding text and any comments,
 * each a string.
 */
namespace ALRILIX.DataContract
{
    using System.Runtime.Serialization;

    [DataContract()]
    public class AssessmentTestBasis_AssessmentKeyFindings
    {
        [DataMember(Name = "KeyAssessmentName")]
        public string KeyAssessmentName { get; set; }
        [DataMember(Name = "KeyFindings")]
        public string KeyFindings { get; set; }
        [DataMember(Name = "KeyComments")]
        public string KeyComments { get; set; }
    }
}
