/*
 * Wraps a single serialized string member named Templete, with no other data or behavior.
 */
namespace ALRILIX.DataContract
{
    using System.Runtime.Serialization;

    [DataContract()]
    public class AssessmentTestBasis_AssessmentEntryTemplete
    {
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }
    }
}
