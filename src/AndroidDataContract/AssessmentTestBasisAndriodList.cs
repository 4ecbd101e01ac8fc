/*
 * Defines the shapes of one serialized bundle: a support staff row, and a container that carries a
 * client code, a module code, a success flag with a message, and many typed lists of records. Each
 * member is marked for data contract serialization under a fixed Name, so the Name string, not the
 * member name, is the key that is written and read. Neither class holds any logic. Whoever fills
 * the container decides which lists get rows, and readers find the lists they need by key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// One support staff record. Every member is a string, including the created and modified
    /// dates, so no date format is checked or converted here and the text passes through as the
    /// sender wrote it.
    /// </summary>
    [DataContract]
    public class AssessmentSupportStaff
    {
        /// <summary>
        /// Each Name repeats its member name exactly, spelling and case included. Renaming a
        /// property leaves its serialized key unchanged, but editing a Name string changes the key
        /// that every existing reader and writer expects.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "MemberCode")]
        public string MemberCode { get; set; }
        [DataMember(Name = "StaffType")]
        public string StaffType { get; set; }
        [DataMember(Name = "Levels")]
        public string Levels { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }

    /// <summary>
    /// The list members of this container are public fields rather than properties. DataMember
    /// marks both kinds, so each field is serialized under its Name in the same way as the
    /// properties above it.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_AndriodList
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }
        /// <summary>
        /// Status is a plain bool, so it reads false whenever it is not set.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }
        [DataMember(Name = "Message")]
        public string Message { get; set; }
        /// <summary>
        /// Every list field starts as an empty list when the object is built with new, so code that
        /// fills it can call Add directly. A serializer that creates objects without running
        /// constructors, as DataContractSerializer does, skips these initializers, so a list
        /// missing from the input stays null after reading.
        /// </summary>
        [DataMember(Name = "LstAssessment")]
        public List<AssessmentTestBasis_Assessment> LstAssessment = new List<AssessmentTestBasis_Assessment>();
        [DataMember(Name = "LstSession")]
        public List<AssessmentTestBasis_Session> LstSession = new List<AssessmentTestBasis_Session>();
        [DataMember(Name = "LstROM")]
        public List<AssessmentTestBasis_ROM> LstROM = new List<AssessmentTestBasis_ROM>();
        [DataMember(Name = "Lstspecial")]
        public List<AssessmentTestBasis_Special> Lstspecial = new List<AssessmentTestBasis_Special>();
        [DataMember(Name = "LstMmt")]
        public List<AssessmentTestBasis_MMT> LstMmt = new List<AssessmentTestBasis_MMT>();
        [DataMember(Name = "LstGaint")]
        public List<AssessmentTestBasis_GAINT> LstGaint = new List<AssessmentTestBasis_GAINT>();
        [DataMember(Name = "LstPosture")]
        public List<AssessmentTestBasis_POSTURE> LstPosture = new List<AssessmentTestBasis_POSTURE>();
        [DataMember(Name = "LstSandC")]
        public List<AssessmentTestBasis_SC> LstSandC = new List<AssessmentTestBasis_SC>();
        [DataMember(Name = "LstCoaching")]
        public List<AssessmentTestBasis_COACHING> LstCoaching = new List<AssessmentTestBasis_COACHING>();
        [DataMember(Name = "LstMetadata")]
        public List<AssessmentTestBasis_Metadata> LstMetadata = new List<AssessmentTestBasis_Metadata>();
        [DataMember(Name = "LstAtheleteinfo")]
        public List<AssessmentTestBasis_ATHLETEINFO> LstAtheleteinfo = new List<AssessmentTestBasis_ATHLETEINFO>();
        [DataMember(Name = "LstAssessmentreg")]
        public List<AssessmentTestBasis_ASSESSMENTREGISTER> LstAssessmentreg = new List<AssessmentTestBasis_ASSESSMENTREGISTER>();
        [DataMember(Name = "LstAtheletememberrag")]
        public List<AssessmentTestBasis_MEMBERREGISTRATION> LstAtheletememberrag = new List<AssessmentTestBasis_MEMBERREGISTRATION>();
        [DataMember(Name = "LstAtheleteinfoteam")]
        public List<AssessmentTestBasis_ATHLETEINFOTEAM> LstAtheleteinfoteam = new List<AssessmentTestBasis_ATHLETEINFOTEAM>();
        [DataMember(Name = "LstSupportstaffteams")]
        public List<AssessmentTestBasis_SUPPORTSTAFFTEAMS> LstSupportstaffteams = new List<AssessmentTestBasis_SUPPORTSTAFFTEAMS>();
        [DataMember(Name = "LstRoledetails")]
        public List<AssessmentTestBasis_ROLEMASTER> LstRoledetails = new List<AssessmentTestBasis_ROLEMASTER>();
        [DataMember(Name = "LstUserdetails")]
        public List<AssessmentTestBasis_USERDETAILS> LstUserdetails = new List<AssessmentTestBasis_USERDETAILS>();
        [DataMember(Name = "LstUserrolemap")]
        public List<AssessmentTestBasis_USERROLEMAPPING> LstUserrolemap = new List<AssessmentTestBasis_USERROLEMAPPING>();
        /// <summary>
        /// This list and LstAssessmententryCurrDate below share one element type. Only the key
        /// tells the two sets of entries apart, so a reader must pick the list by name.
        /// </summary>
        [DataMember(Name = "LstAssessmententry")]
        public List<AssessmentTestBasis_AssesssmentEnty> LstAssessmententry = new List<AssessmentTestBasis_AssesssmentEnty>();
        [DataMember(Name = "LstAthleteinfodetails")]
        public List<Assessmenttestbasis_Athleteinfodetails> LstAthleteinfodetails = new List<Assessmenttestbasis_Athleteinfodetails>();
        [DataMember(Name = "LstGameattributemetadata")]
        public List<Assessmenttestbasis_Gameattributemetadata> LstGameattributemetadata = new List<Assessmenttestbasis_Gameattributemetadata>();
        [DataMember(Name = "LstTestscgoal")]
        public List<Assessmenttestbasis_Testscgoal> LstTestscgoal = new List<Assessmenttestbasis_Testscgoal>();
        [DataMember(Name = "LstTeam")]
        public List<AssessmentTeamList> LstTeam = new List<AssessmentTeamList>();

        [DataMember(Name = "LstSupportStaff")]
        public List<AssessmentSupportStaff> LstSupportStaff = new List<AssessmentSupportStaff>();

        [DataMember(Name = "LstAssessmententryCurrDate")]
        public List<AssessmentTestBasis_AssesssmentEnty> LstAssessmententryCurrDate = new List<AssessmentTestBasis_AssesssmentEnty>();
    }
}
