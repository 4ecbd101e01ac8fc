/*
 * Groups a boolean Status and a text Message with many lists: AssessmentEntry lists split by game,
 * team, player, module and assessment, one list per test kind, nine medical-record lists, and
 * lists of its own type. Scalars are auto-properties while lists are public fields, and with no
 * constructor every list is null until filled. The self-typed lists let one instance hold children
 * of the same shape, each with its own lists, so a whole hierarchy travels as one object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Description of AssessmentEntry_DC.
    /// </summary>
    public class AssessmentEntry_DC
	{		
		/// <summary>
		/// A bool defaults to false, so a fresh instance reports false until code sets it to true.
		/// </summary>
		[DataMember(Name = "Status")]
		public bool Status { get; set; }
		
		[DataMember(Name = "Message")]
		public string Message { get; set; }
		
		[DataMember(Name = "AssessmentRegisterCode")]
		public string AssessmentRegisterCode { get; set; }
		
		/// <summary>
		/// These five lists share the AssessmentEntry element type; only the list an item is placed
		/// in tells which group it belongs to.
		/// </summary>
		[DataMember(Name = "lstAssessmentEntryGame")]
		public List<AssessmentEntry> lstAssessmentEntryGame;
		
		[DataMember(Name = "lstAssessmentEntryTeam")]
		public List<AssessmentEntry> lstAssessmentEntryTeam;
		
		[DataMember(Name = "lstAssessmentEntryPlayer")]
		public List<AssessmentEntry> lstAssessmentEntryPlayer;
		
		[DataMember(Name = "lstAssessmentEntryModule")]
		public List<AssessmentEntry> lstAssessmentEntryModule;
		
		[DataMember(Name = "lstAssessmentEntryAssessment")]
		public List<AssessmentEntry> lstAssessmentEntryAssessment;
		
		/// <summary>
		/// Each test list has its own element type; lstTestCoachingKPI holds TestCoachingDes items
		/// despite its name.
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
		
		/// <summary>
		/// Same name and element type as lstTestSC on AssessmentEntry, so these readings can travel
		/// at envelope level or per entry.
		/// </summary>
		[DataMember(Name = "lstTestSC")]
		public List<TestSC> lstTestSC;
		
		[DataMember(Name = "lstTestCoachingKPI")]
		public List<TestCoachingDes> lstTestCoachingKPI;
		
		[DataMember(Name = "Assessmententrycode")]
		public string Assessmententrycode { get; set; }
		
		[DataMember(Name = "Clientcode")]
		public string Clientcode { get; set; }
		
		[DataMember(Name = "Heading")]
		public string Heading { get; set; }
		
		[DataMember(Name = "Version")]
		public string Version { get; set; }
		
		[DataMember(Name = "Userreferencecode")]
		public string Userreferencecode { get; set; }
        
        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }
		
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
		
		[DataMember(Name = "TestName")]
		public string TestName { get; set; }
		
		[DataMember(Name = "AssessmentTestType")]
		public string AssessmentTestType { get; set; }           
		
		[DataMember(Name = "AssessmentTestTypeName")]
		public string AssessmentTestTypeName { get; set; }  
		
		/// <summary>
		/// This list and the five after it, up to lstAssessMentTest, use this same class as element
		/// type; nothing here limits how deep such nesting goes, so each child may carry further
		/// children.
		/// </summary>
		[DataMember(Name = "lstAssessMentTestType")] 
		public List<AssessmentEntry_DC> lstAssessMentTestType;
		
		[DataMember(Name = "AssessmentTestTypeGridDetails")]
		public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails { get; set; }
		
		[DataMember(Name = "lstAssessmentTestGrid")]
		public List<AssessmentEntry_DC> lstAssessmentTestGrid;
		
		[DataMember(Name = "lstAssessMentPlayer")] 
		public List<AssessmentEntry_DC> lstAssessMentPlayer;
		
		[DataMember(Name = "lstAssessMentModule")] 
		public List<AssessmentEntry_DC> lstAssessMentModule;
		
		[DataMember(Name = "lstAssessMent")] 
		public List<AssessmentEntry_DC> lstAssessMent;
		
		[DataMember(Name = "lstAssessMentTest")] 
		public List<AssessmentEntry_DC> lstAssessMentTest;
		
		[DataMember(Name = "lstTemplete")]
		public List<AssessmentTemplete> lstTemplete;
		
		[DataMember(Name = "Createdby")]
		public string Createdby { get; set; }
		
		/// <summary>
		/// Created and modified dates are strings with no format enforced here; readers must parse
		/// them as the writer formatted them.
		/// </summary>
		[DataMember(Name = "Createddate")]
		public string Createddate { get; set; }
		
		[DataMember(Name = "Modifiedby")]
		public string Modifiedby { get; set; }
		
		[DataMember(Name = "Modifieddate")]
		public string Modifieddate { get; set; }
		
		[DataMember(Name = "ScreenStatus")]
		public string ScreenStatus { get; set; }
		
		[DataMember(Name = "ChkexistsValue")]
		public string ChkexistsValue { get; set; }
		
		[DataMember(Name = "lstKeyFindings")]
		public List<AssessmentKeyFindings> lstKeyFindings;		
		
		[DataMember(Name = "lstActionPlan")]
		public List<AssessmentActionPlan> lstActionPlan;
		
		/// <summary>
		/// This and the eight lists after it share AssessmentMedicalRecords as element type, so the
		/// list an item sits in is the only thing here that marks its category.
		/// </summary>
		[DataMember(Name = "lstMedicalRecords")]
		public List<AssessmentMedicalRecords> lstMedicalRecords;
		
		[DataMember(Name = "lstIllnessReport")]
		public List<AssessmentMedicalRecords> lstIllnessReport;
		
		[DataMember(Name = "lstPastIllnessReport")]
		public List<AssessmentMedicalRecords> lstPastIllnessReport;
		
		[DataMember(Name = "lstCurrentInjuriesReport")]
		public List<AssessmentMedicalRecords> lstCurrentInjuriesReport;
		
		[DataMember(Name = "lstPastInjuriesReport")]
		public List<AssessmentMedicalRecords> lstPastInjuriesReport;
		
		[DataMember(Name = "lstCurrentMedicationReport")]
		public List<AssessmentMedicalRecords> lstCurrentMedicationReport;
		
		[DataMember(Name = "lstMedicalCondition")]
		public List<AssessmentMedicalRecords> lstMedicalCondition;
		
		[DataMember(Name = "lstPastSurgery")]
		public List<AssessmentMedicalRecords> lstPastSurgery;
		
		[DataMember(Name = "lstOtherMedicalHistory")]
		public List<AssessmentMedicalRecords> lstOtherMedicalHistory;
		
		[DataMember(Name = "lstSupportStaff")]
		public List<SupportStaff> lstSupportStaff;
		
		[DataMember(Name = "NameofButton")]
		public string NameofButton { get; set; }
		
		/// <summary>
		/// Index is text, not a number, so any use as a position needs parsing first.
		/// </summary>
		[DataMember(Name = "Index")]
		public string Index { get; set; }
		
	}
}
