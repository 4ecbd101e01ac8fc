/*
 * Describes one column of a test with its serial number, trial count, side, inference, owning
 * client, user and player, and a numeric value.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestBasis_Column
    {
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        /// <summary>
        /// Slno and Nooftrials are strings, so numeric ordering or counting needs the caller to
        /// parse them first.
        /// </summary>
        [DataMember(Name = "Slno")]
        public string Slno { get; set; }

        [DataMember(Name = "Columnname")]
        public string Columnname { get; set; }

        [DataMember(Name = "Nooftrials")]
        public string Nooftrials { get; set; }

        [DataMember(Name = "Side")]
        public string Side { get; set; }

        [DataMember(Name = "Inference")]
        public string Inference { get; set; }

        [DataMember(Name = "ClientCode")]
        public string ClientCode { get; set; }

        [DataMember(Name = "UserCode")]
        public string UserCode { get; set; }

        /// <summary>
        /// The only non-string member, so a new instance holds zero rather than null.
        /// </summary>
        [DataMember(Name = "Value")]
        public decimal Value { get; set; }

        [DataMember(Name = "Player")]
        public string Player { get; set; }
    }
}
