/*
 * A two-string serializable contract whose Diagnosis and TreatmentsAdviced values keep their C#
 * names on the wire.
 */
using System.Runtime.Serialization;
using ALRILIX.DataContract;

namespace ALRILIX.DataContract
{
    [DataContract]


    public class AssessmentActionPlan
    {
        [DataMember(Name = "Diagnosis")]
        public string Diagnosis { get; set; }
        [DataMember(Name = "TreatmentsAdviced")]
        public string TreatmentsAdviced { get; set; }
    }
}
