/*
 * Carries one assessment entry as plain values plus a few nested lists: codes and display names
 * for client, module, assessment, game, team and player, test readings such as Left, Right,
 * Central and Value, and audit fields. It has no methods and no constructor, so every list and
 * string is null until a caller or deserializer fills it. Lists are public fields while scalars
 * are auto-properties, and the class nests itself through lstAssessmentEntryGoalCal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Description of AssessmentEntry.
    /// </summary>
    public class AssessmentEntry
	{		
		/// <summary>
		/// Each DataMember Name here repeats its member name exactly; the class has no
		/// [DataContract] attribute, so whether these names are applied depends on the serializer
		/// in use.
		/// </summary>
		[DataMember(Name = "CurrPlayer")]
		public string CurrPlayer { get; set; }
		
		[DataMember(Name = "Userreferencecode")]
		public string Userreferencecode { get; set; }
		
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
		
		[DataMember(Name = "Game")]
		public string Game { get; set; }
		
		[DataMember(Name = "GameName")]
		public string GameName { get; set; }
		
		[DataMember(Name = "Teamcode")]
		public string Teamcode { get; set; }
		
		[DataMember(Name = "Teamname")]
		public string Teamname { get; set; }               
		
		[DataMember(Name = "Player")]
		public string Player { get; set; }
		
		[DataMember(Name = "PlayerName")]
		public string PlayerName { get; set; }
		
		[DataMember(Name = "Recordstatus")]
		public string Recordstatus { get; set; }
		
		[DataMember(Name = "Createdby")]
		public string Createdby { get; set; }
		
		[DataMember(Name = "Modifiedby")]
		public string Modifiedby { get; set; }
		
		[DataMember(Name = "ScreenStatus")]
		public string ScreenStatus { get; set; }
		
		[DataMember(Name = "RoleCode")]
		public string RoleCode { get; set; }
		
		/// <summary>
		/// This is a public field, not a property; code that reads it must handle null, since
		/// nothing here creates the list.
		/// </summary>
		[DataMember(Name = "lstTestSC")]
		public List<TestSC> lstTestSC;

        [DataMember(Name = "supportStaffCode")]
        public string supportStaffCode { get; set; }
		
		[DataMember(Name = "supportStaffName")]
		public string supportStaffName { get; set; }
                
        [DataMember(Name = "CAPTeamname")]
		public string CAPTeamname { get; set; }
		
		[DataMember(Name = "lstKeyFindings")]
		public List<AssessmentKeyFindings> lstKeyFindings;		
		
		[DataMember(Name = "lstActionPlan")]
		public List<AssessmentActionPlan> lstActionPlan;

		/// <summary>
		/// The element type is this same class, so each child entry can hold its own
		/// lstAssessmentEntryGoalCal and other lists, forming a tree with no depth limit set here.
		/// </summary>
		[DataMember(Name = "lstAssessmentEntryGoalCal")] 
		public List<AssessmentEntry> lstAssessmentEntryGoalCal;
		
		[DataMember(Name = "AssessmentRegisterCode")]
		public string AssessmentRegisterCode { get; set; }
		
		[DataMember(Name = "AssessmentTestTypeGridDetails")]
		public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails { get; set; }
		
		[DataMember(Name = "Assessmententrycode")]
		public string Assessmententrycode { get; set; }
		
		[DataMember(Name = "Assessmentcode")]
		public string Assessmentcode { get; set; }
		
		[DataMember(Name = "Assessmenttestcode")]
		public string Assessmenttestcode { get; set; }
		
		[DataMember(Name = "Assessmenttesttypecode")]
		public string Assessmenttesttypecode { get; set; }
		
		[DataMember(Name = "Version")]
		public string Version { get; set; }
		
		/// <summary>
		/// The date is kept as a string with no format enforced here, so whoever reads it must
		/// parse it with the format the writer used.
		/// </summary>
		[DataMember(Name = "Assessmententrydate")]
		public string Assessmententrydate { get; set; }
		
		/// <summary>
		/// Left, Right, Central and Value are strings as well, so numeric readings arrive as text
		/// and must be parsed before any arithmetic.
		/// </summary>
		[DataMember(Name = "Left")]
		public string Left { get; set; }
		
		[DataMember(Name = "Right")]
		public string Right { get; set; }
		
		[DataMember(Name = "Central")]
		public string Central { get; set; }
		
		[DataMember(Name = "Value")]
		public string Value { get; set; }
		
		[DataMember(Name = "Remarks")]
		public string Remarks { get; set; }
		
		[DataMember(Name = "iscoaching")]
		public string iscoaching { get; set; }
		
		[DataMember(Name = "Inference")]
		public string Inference { get; set; }
		
		[DataMember(Name = "playerPhoto")]
		public string playerPhoto { get; set; }
		
		[DataMember(Name = "RecoveryStatus")]
		public string RecoveryStatus { get; set; }
		
		[DataMember(Name = "StatusColor")]
		public string StatusColor { get; set; }
	}
}
