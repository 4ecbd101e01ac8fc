/*
 * Wraps one template string in a data contract whose single member serializes as "Templete".
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Description of AssessmentEntryTemplete.
    /// </summary>
    [DataContract]
	public class AssessmentEntryTemplete 
	{
		[DataMember(Name = "Templete")]
		public string Templete { get; set; }
	}
}
