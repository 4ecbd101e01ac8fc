/*
 * Carries one action-plan item, a diagnosis and the advised treatments, as two serialized string
 * members.
 */
namespace ALRILIX.DataContract
{
    using System.Runtime.Serialization;

    [DataContract()]
    public class AssessmentTestBasis_AssessmentActionPlan
    {
        [DataMember(Name = "Diagnosis")]
        public string Diagnosis { get; set; }
        [DataMember(Name = "TreatmentsAdviced")]
        public string TreatmentsAdviced { get; set; }
    }
}
