/*
 * Carries three lists of AssessMent records plus a Status flag and Message text as one
 * serializable object, with each member's wire name fixed by its DataMember Name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessMent_DC
    {        
        /// <summary>
        /// The three list fields have no initializer, so they stay null until a caller assigns
        /// them.
        /// </summary>
        [DataMember(Name = "lstAssessMentModuleCMb")]
        public List<AssessMent> lstAssessMentModuleCMb;

        [DataMember(Name = "lstAssessMentTest")]
        public List<AssessMent> lstAssessMentTest;

        [DataMember(Name = "lstAssessMent")]
        public List<AssessMent> lstAssessMent;

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }        
    }

   
}
