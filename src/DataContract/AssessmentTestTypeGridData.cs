/*
 * Carries one assessment test's grid data through a data contract: identifying strings for client,
 * module, assessment, test, version and template, plus one list of row objects per test category,
 * such as ROM, MMT, gait, posture and coaching.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Diagnostics.Eventing.Reader;
using System.Security.AccessControl;
using System.Web;
using System.Transactions;

namespace ALRILIX.DataContract
{
    #region assessment Test Type Wise Data
    [DataContract]
    public class AssessmentTestTypeGridDetails
    {
        /// <summary>
        /// Each explicit Name fixes the serialized key, so renaming a C# member leaves the wire
        /// format unchanged, while editing the Name string changes it for every client.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "ModuleCode")]
        public string ModuleCode { get; set; }
        [DataMember(Name = "Assessment")]
        public string Assessment { get; set; }

        [DataMember(Name = "Test")]
        public string Test { get; set; }

        [DataMember(Name = "TestName")]
        public string TestName { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }

        /// <summary>
        /// The key is spelled Templete on the wire, and clients must use that exact spelling.
        /// </summary>
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }

        /// <summary>
        /// The category lists are public fields rather than properties; DataMember serializes them
        /// just the same, and an unset list is written as null, not empty.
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
    #endregion
}
