/*
 * Gathers result lists for several test types into one serializable contract, together with
 * strings naming the client, module, test and template, so that one message can carry rows of
 * different test types for a single test. The lists are public fields and the rest are properties.
 * Both kinds are serialized because each one carries DataMember. No list is created here, so a
 * list that is missing from the incoming data stays null.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    [DataContract]

    public class AssessmentEntryTestTypeGridDetails
    {
        /// <summary>
        /// Three lists share the element type TestCoachingDes and differ only by wire name. A
        /// sender must use the matching name to fill the list it means.
        /// </summary>
        [DataMember(Name = "lstTestCoachingKPIValue")]
        public List<TestCoachingDes> lstTestCoachingKPIValue;
        [DataMember(Name = "lstTestCoachingDescription")]
        public List<TestCoachingDes> lstTestCoachingDescription;
        [DataMember(Name = "AssessmentTestTypeROMDetails")]
        public List<TestROM> AssessmentTestTypeROMDetails;
        [DataMember(Name = "AssessmentTestTypeSPECIALDetails")]
        public List<TestSpecial> AssessmentTestTypeSPECIALDetails;
        [DataMember(Name = "AssessmentTestTypeMMTDetails")]
        public List<TestMMT> AssessmentTestTypeMMTDetails;
        [DataMember(Name = "AssessmentTestTypeGAITDetails")]
        public List<TestGait> AssessmentTestTypeGAITDetails;
        [DataMember(Name = "AssessmentTestTypePOSTUREDetails")]
        public List<TestPosture> AssessmentTestTypePOSTUREDetails;
        [DataMember(Name = "AssessmentTestTypeSCDetails")]
        public List<TestSC> AssessmentTestTypeSCDetails;
        [DataMember(Name = "AssessmentTestTypeCOACHINGDetails")]
        public List<TestCoachingDes> AssessmentTestTypeCOACHINGDetails;

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "ModuleCode")]
        public string ModuleCode { get; set; }
        [DataMember(Name = "Test")]
        public string Test { get; set; }
        [DataMember(Name = "TestName")]
        public string TestName { get; set; }
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }
    }
}
