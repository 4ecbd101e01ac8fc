/*
 * Defines a serializable record of five string members. Its keys, including the single-letter
 * ones, must match the payload exactly.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CoachRecentPerformance
    {
        [DataMember(Name = "Test")]
        public string Test { get; set; }
        /// <summary>
        /// The wire keys are the lowercase letters x and y, so these Name values must stay as
        /// written.
        /// </summary>
        [DataMember(Name = "x")]
        public string x { get; set; }
        [DataMember(Name = "y")]
        public string y { get; set; }
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "TestCode")]
        public string TestCode { get; set; }
    }
}
