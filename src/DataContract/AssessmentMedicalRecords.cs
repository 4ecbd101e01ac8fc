/*
 * Carries a medical history as fourteen serializable strings, with upper-case wire names that
 * match the properties exactly.
 */
using System.Runtime.Serialization;
using ALRILIX.DataContract;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentMedicalRecords
    {
        /// <summary>
        /// The Name argument fixes the wire name. Renaming the property in C# leaves the message
        /// format unchanged, but changing Name breaks existing senders and receivers.
        /// </summary>
        [DataMember(Name = "CURRENTINJURIES")]
        public string CURRENTINJURIES { get; set; }

        /// <summary>
        /// Dates are held as strings, so serialization checks no format. Any text passes through
        /// unchanged, including an empty or null value.
        /// </summary>
        [DataMember(Name = "ILLNESSDATE")]
        public string ILLNESSDATE { get; set; }

        [DataMember(Name = "CURRENTILLNESS")]
        public string CURRENTILLNESS { get; set; }

        [DataMember(Name = "PASTINJURIES")]
        public string PASTINJURIES { get; set; }
        [DataMember(Name = "PASTILLNESS")]
        public string PASTILLNESS { get; set; }
        [DataMember(Name = "CURRENTMEDICATIONS")]
        public string CURRENTMEDICATIONS { get; set; }
        [DataMember(Name = "PASTMEDICATIONS")]
        public string PASTMEDICATIONS { get; set; }
        [DataMember(Name = "PASTSURGERIES")]
        public string PASTSURGERIES { get; set; }
        [DataMember(Name = "SURGERIESDATE")]
        public string SURGERIESDATE { get; set; }
        [DataMember(Name = "KNOWNALLERGIES")]
        public string KNOWNALLERGIES { get; set; }
        [DataMember(Name = "MEDICATIONDATE")]
        public string MEDICATIONDATE { get; set; }
        [DataMember(Name = "ORTHOTICS")]
        public string ORTHOTICS { get; set; }
        [DataMember(Name = "MEDICALCONDITIONNAME")]
        public string MEDICALCONDITIONNAME { get; set; }
        [DataMember(Name = "MEDICALCONDITIONDATE")]
        public string MEDICALCONDITIONDATE { get; set; }
    }
}
