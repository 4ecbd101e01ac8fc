/*
 * Plain serialization contracts with no logic of their own, used to move assessment report and
 * assessment form data as named key/value members. SANDCREPORTDETAILS is one flat row type, and
 * SANDCREPORTDETAILS_lIST groups many lists of that same row type next to lists of
 * History_History_DC. AssessmentForms_DC carries lists of test-specific types and lists of itself,
 * so one object can hold a nested tree of forms. Only members marked DataMember take part in
 * serialization, and each Name sets the exact key used in the serialized data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// One row type with every field as an optional string; a row may fill only some of them, and
    /// any member missing from the input stays null after deserialization.
    /// </summary>
    [DataContract]
    public class SANDCREPORTDETAILS
    {
        /// <summary>
        /// The Name value, not the property name, is the serialized key. A property can be renamed
        /// safely, but changing a Name breaks any producer or consumer that already uses the old
        /// key.
        /// </summary>
        [DataMember(Name = "MedicalStatus")]
        public string MedicalStatus { get; set; }

        [DataMember(Name = "Date")]
        public string Date { get; set; }

        [DataMember(Name = "Details")]
        public string Details { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }
        [DataMember(Name = "Joint")]
        public string Joint { get; set; }
        [DataMember(Name = "Movement")]
        public string Movement { get; set; }
        [DataMember(Name = "Right")]
        public string Right { get; set; }
        [DataMember(Name = "Left")]
        public string Left { get; set; }

        [DataMember(Name = "Central")]
        public string Central { get; set; }

        [DataMember(Name = "Normalrange")]
        public string Normalrange { get; set; }

        /// <summary>
        /// Unit here and Units further down are separate members with separate keys, so a value
        /// written to one is never seen through the other.
        /// </summary>
        [DataMember(Name = "Unit")]
        public string Unit { get; set; }

        [DataMember(Name = "Inference")]
        public string Inference { get; set; }
        [DataMember(Name = "Region")]
        public string Region { get; set; }
        [DataMember(Name = "Testname")]
        public string Testname { get; set; }
        [DataMember(Name = "Motion")]
        public string Motion { get; set; }

        [DataMember(Name = "Muscle")]
        public string Muscle { get; set; }

        [DataMember(Name = "Plane")]
        public string Plane { get; set; }

        [DataMember(Name = "Test")]
        public string Test { get; set; }

        [DataMember(Name = "Values")]
        public string Values { get; set; }

        [DataMember(Name = "Units")]
        public string Units { get; set; }

        [DataMember(Name = "View")]
        public string View { get; set; }

        /// <summary>
        /// Keys are matched by exact case, so this lowercase key must stay as written for incoming
        /// data to bind to this property.
        /// </summary>
        [DataMember(Name = "slno")]
        public string slno { get; set; }
        [DataMember(Name = "Assessment")]
        public string Assessment { get; set; }
        [DataMember(Name = "Findings")]
        public string Findings { get; set; }
        [DataMember(Name = "Comments")]
        public string Comments { get; set; }
        [DataMember(Name = "Diagnosis")]
        public string Diagnosis { get; set; }
        [DataMember(Name = "TreatmentAdviced")]
        public string TreatmentAdviced { get; set; }
        [DataMember(Name = "CurrentInjuries")]
        public string CurrentInjuries { get; set; }
        [DataMember(Name = "CurrentIllness")]
        public string CurrentIllness { get; set; }
        [DataMember(Name = "PastInjuries")]
        public string PastInjuries { get; set; }
        [DataMember(Name = "PastIllness")]
        public string PastIllness { get; set; }
        [DataMember(Name = "CurrentMedications")]
        public string CurrentMedications { get; set; }
        [DataMember(Name = "PastMedications")]
        public string PastMedications { get; set; }
        [DataMember(Name = "PastSurgeries")]
        public string PastSurgeries { get; set; }
        [DataMember(Name = "KnownAllergies")]
        public string KnownAllergies { get; set; }
    }

    /// <summary>
    /// Container that pairs each report section with its own list; all sections except the two
    /// history lists reuse the same row type.
    /// </summary>
    [DataContract]
    public class SANDCREPORTDETAILS_lIST
    {
        /// <summary>
        /// With no Name given, the property name itself is the serialized key.
        /// </summary>
        [DataMember]
        public List<History_History_DC> LstHeaderdetails { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstMedicalRecords { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstJointRangeAssessment { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstSpecialTest { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstNerveTensionTest { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstManualMuscleTest { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstGaitAssessment { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstKeyFindings { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstPostureAssessment { get; set; }
        [DataMember]
        public List<SANDCREPORTDETAILS> LstActionPlan { get; set; }
        [DataMember]
        public List<History_History_DC> LstHistoryDetails { get; set; }
        /// <summary>
        /// Falls back to false whenever the value is absent from the input, so false alone does not
        /// show that the sender set it.
        /// </summary>
        [DataMember]
        public bool Status { get; set; }
    }

    /// <summary>
    /// One type that is used at several levels at once: test lists, module, assessment and test
    /// metadata, audit fields and a status or message for the screen.
    /// </summary>
    [DataContract]
    public class AssessmentForms_DC
    {

        /// <summary>
        /// These list members are public fields, not properties; DataContractSerializer handles
        /// both, so turning one into a property keeps the same key.
        /// </summary>
        [DataMember(Name = "lstTestROM")]
        public List<TestROM> lstTestROM;

        [DataMember(Name = "lstTestSpecial")]
        public List<TestSpecial> lstTestSpecial;

        [DataMember(Name = "lstTestMMT")]
        public List<TestMMT> lstTestMMT;

        [DataMember(Name = "lstTestGait")]
        public List<TestGait> lstTestGait;

        [DataMember(Name = "lstTestPosture")]
        public List<TestPosture> lstTestPosture;

        [DataMember(Name = "lstTestSC")]
        public List<TestSC> lstTestSC;

        [DataMember(Name = "lstTestCoachingKPI")]
        public List<TestCoachingDes> lstTestCoachingKPI;

        /// <summary>
        /// The four lists in this group hold the same type again, which allows nesting of any
        /// depth. A reference cycle between instances would still be a problem unless reference
        /// preservation is turned on in the serializer.
        /// </summary>
        [DataMember(Name = "lstAssessMentModule")]
        public List<AssessmentForms_DC> lstAssessMentModule;

        [DataMember(Name = "lstAssessMent")]
        public List<AssessmentForms_DC> lstAssessMent;

        [DataMember(Name = "lstAssessMentTest")]
        public List<AssessmentForms_DC> lstAssessMentTest;

        [DataMember(Name = "lstAssessMentTestType")]
        public List<AssessmentForms_DC> lstAssessMentTestType;

        [DataMember(Name = "lstTemplete")]
        public List<AssessmentTemplete> lstTemplete;

        [DataMember(Name = "AssessmentRegisterCode")]
        public string AssessmentRegisterCode { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "Assessment")]
        public string Assessment { get; set; }

        [DataMember(Name = "AssessmentName")]
        public string AssessmentName { get; set; }

        [DataMember(Name = "Test")]
        public string Test { get; set; }

        [DataMember(Name = "Templete")]
        public string Templete { get; set; }

        [DataMember(Name = "TestName")]
        public string TestName { get; set; }

        [DataMember(Name = "AssessmentTestType")]
        public string AssessmentTestType { get; set; }

        [DataMember(Name = "AssessmentTestTypeName")]
        public string AssessmentTestTypeName { get; set; }

        /// <summary>
        /// A property whose name and key are both the same as its element type's name; the key
        /// comes from Name, so renaming the property does not change it.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeGridDetails")]
        public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        /// <summary>
        /// Dates travel as plain strings, so the serializer never checks or parses them and their
        /// format is whatever the sender writes.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }

        /// <summary>
        /// Same default-false rule as the status on the list container: an absent value reads as
        /// false.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "NameofButton")]
        public string NameofButton { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }


    }

    /// <summary>
    /// Wraps a single string so that it can serve as the element type of lstTemplete.
    /// </summary>
    [DataContract]
    public class AssessmentTemplete
    {
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }

    }
}
