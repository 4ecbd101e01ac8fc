/*
 * Describes one test within an assessment: client, module, test code, test name and template text,
 * plus one list for each kind of detail named by its member, such as ROM, SPECIAL, MMT, GAIT,
 * POSTURE, SC and COACHING. Element types come from the ALRILIX.DataContract namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ALRILIX.DataContract;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Because the class is a DataContract, only members carrying DataMember are serialized, each
    /// under its Name; the private backing fields reach the wire only through their properties.
    /// </summary>
    [DataContract]
    public class AssessmentEntryTestTypeGridDetails
    {
        private string clientcode;
        private string moduleCode;
        private string test;
        private string testName;
        private string templete;

        

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }

        [DataMember(Name = "ModuleCode")]
        public string ModuleCode
        {
            get { return moduleCode; }
            set { moduleCode = value; }
        }

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return test; }
            set { test = value; }
        }

        [DataMember(Name = "TestName")]
        public string TestName
        {
            get { return testName; }
            set { testName = value; }
        }


        [DataMember(Name = "Templete")]
        public string Templete
        {
            get { return templete; }
            set { templete = value; }
        }

        /// <summary>
        /// Three lists share the TestCoachingDes element type (KPI values, descriptions and
        /// COACHING details), and they are told apart only by member name.
        /// </summary>
        [DataMember(Name = "lstTestCoachingKPIValue")]
        public List<TestCoachingDes> lstTestCoachingKPIValue;

        [DataMember(Name = "lstTestCoachingDescription")]
        public List<TestCoachingDes> lstTestCoachingDescription;

        /// <summary>
        /// The detail lists are public fields with no initializer, so each is null until assigned
        /// and consumers must null-check any list they read.
        /// </summary>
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

    }
}
