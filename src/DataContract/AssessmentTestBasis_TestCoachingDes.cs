/*
 * Declares a serializable coaching description for a player's test KPI. One instance can also
 * carry a list of further instances of the same type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestBasis_TestCoachingDes
    {
        /// <summary>
        /// This is a public field, not a property, yet it is still serialized because of
        /// DataMember. Its element type is the containing class, so one object can wrap many
        /// records; it is null when unused.
        /// </summary>
        [DataMember(Name = "lstTestCoachingDESCRIPTION")]
        public List<AssessmentTestBasis_TestCoachingDes> lstTestCoachingDESCRIPTION;
		
		 [DataMember(Name = "Playername")]
        public string Playername { get; set; }

        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        [DataMember(Name = "Kpi")]
        public string Kpi { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// Defaults to false when it is not set or is absent from incoming data.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }
	
    }
   
}
