/*
 * Describes one test's grid for an entry: client, module, entry date, test code and name, version
 * and template, plus a list of AssessmentTestBasis_TestROM column rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestBasis_AssessmentEntryTestTypeGridDetails
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "ModuleCode")]
        public string ModuleCode { get; set; }

        [DataMember(Name = "Entrydate")]
        public string Entrydate { get; set; }

        [DataMember(Name = "Test")]
        public string Test { get; set; }

        [DataMember(Name = "TestName")]
        public string TestName { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }

        [DataMember(Name = "Templete")]
        public string Templete { get; set; }

        /// <summary>
        /// A public field, not a property, so it is null until assigned or deserialized.
        /// </summary>
        [DataMember(Name = "Columnname")]
        public List<AssessmentTestBasis_TestROM> Columnname;
    }
}
