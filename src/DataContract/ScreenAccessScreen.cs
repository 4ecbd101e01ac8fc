/*
 * Carries one screen's identifying text (menu code, menu name, parent code and screen URL)
 * together with a large set of independent true/false flags, all exposed as data members so a
 * service can send or receive the whole set in one message. Every property is a plain pass-through
 * to its own private field, with no validation, no derived values and no link between flags, so
 * setting one flag never changes another. A caller fills an instance and hands it to a
 * data-contract serializer, and the receiving side gets back the same values matched by member
 * name. Nothing here holds shared state or needs a particular call order.
 */
using System.Runtime.Serialization;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Net.Mail;
using System.Web.Security;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// DataContract makes serialization opt-in: only members tagged DataMember are written or read,
    /// so the untagged private fields below travel only through their properties. No Name or
    /// Namespace is given, so the contract takes the class name, and renaming the class changes the
    /// name the other side expects. The class defines no constructor and no Equals override, so
    /// instances start with language defaults and two instances holding identical values still
    /// compare unequal by reference.
    /// </summary>
    [DataContract]
    public class ScreenAccessScreen
    {
        /// <summary>
        /// The four text fields start as null, and their setters accept null or empty strings, so
        /// consumers must handle a null value in any of them. A data-contract deserializer does not
        /// run a constructor, so a member absent from the incoming message simply stays null.
        /// </summary>
        string _menucode;
        /// <summary>
        /// Stored exactly as set; no length limit, trimming or non-empty rule is applied.
        /// </summary>
        string _menuname;
        /// <summary>
        /// Kept as an independent string; nothing in this class checks that it matches the menucode
        /// of another instance or that an entry is not listed as its own parent.
        /// </summary>
        string _parentcode;
        /// <summary>
        /// Stored exactly as given, with no check that it is well formed, absolute or relative.
        /// </summary>
        string _screenurl;

        /// <summary>
        /// Every flag starts as false. A freshly created instance, or one deserialized from a
        /// message that omits a flag, reports false for that flag. A flag becomes true only when a
        /// caller or the incoming data sets it.
        /// </summary>
        bool _isCalendar;
        bool _isConfigurationMenu;
        bool _isRoleMaster;
        bool _isScreenAccessRights;
        bool _isDocumentNotification;
        bool _isDashboardWidgets;
        bool _isDocumentMessageTemplate;
        bool _isUserRegistration;
        bool _isAssociationMaster;
        bool _isAssociationMemberRegistration;
        bool _isTeamMaster;
        bool _isAthleteInfo;
        bool _isSupportStaffInfo;
        bool _isAssessmentConfigurationMenu;
        bool _isAssessmentMaster;
        bool _isTestComponentsMenu;
        bool _isROMTest;
        bool _isSpecialTest;
        bool _isMMTTest;
        bool _isGaitTest;
        bool _isPostureTest;
        bool _isSCTest;
        bool _isCoachingTest;
        bool _isFormTemplate;
        bool _isQuestionnaireConfigurationMenu;
        bool _isTopic;
        bool _isSubTopic;
        bool _isQuestion;
        bool _isProgramConfigurationMenu;
        bool _isParameter;
        bool _isExercise;
        bool _isSCMenu;
        bool _isSCAssessment;
        bool _isSCQuestionnaire;
        bool _isSCProgramMenu;
        bool _isSCProgram;
        bool _isSCAssignPlayer;
        bool _isSCReportsMenu;
        bool _isSCSinglePlayer;
        bool _isSCMultiPlayer;
        bool _isSCMultiPlayerDataReport;
        bool _isPhysioMenu;
        bool _isPhysioAssessment;
        bool _isPhysioQuestionnaire;
        bool _isPhysioProgramMenu;
        bool _isPhysioProgram;
        bool _isPhysioAssignPlayer;
        bool _isPhysioReportsMenu;
        bool _isPhysioSinglePlayer;
        bool _isPhysioMultiPlayer;
        bool _isPhysioMultiPlayerDataReport;
        bool _isCoachMenu;
        bool _isCoachAssessment;
        bool _isCoachQuestionnaire;
        bool _isCoachProgramMenu;
        bool _isCoachProgram;
        bool _isCoachAssignPlayer;
        bool _isCoachReportsMenu;
        bool _isCoachSinglePlayer;
        bool _isCoachMultiPlayer;
        bool _isCoachMultiPlayerDatareport;
        bool _isWorkload;
        bool _isInjuryIllnessMenu;
        bool _isInjury;
        bool _isIllness;
        bool _isStats;
        bool _isvideoUpload;
        bool _isvideoGallery;
        bool _isHistory;
        bool _isFoodDairy;
        bool _isMedication;
        bool _isMedicalHistory;
        bool _isNutrition;
        bool _isOnlinevideo;
        bool _isSportsScience;
        bool _isNUReportsMenu;
        bool _isNUSinglePlayer;
        bool _isNUMultiPlayer;
        bool _isNUProgramMenu;
        bool _isNUProgram;
        bool _isNUAssignPlayer;
        bool _isNUAssessment;
        bool _isNUQuestionnaire;
        bool _isNUHistory;
        bool _isNUFoodDairy;
        bool _isNUMedication;
        bool _isMedical;
        bool _isMDMedicalHistory;
        bool _isMDAssessment;
        bool _isMDQuestionnaire;
        bool _isMDHistory;
        bool _isMDProgram;
        bool _isMDAssignPlayer;
        bool _isMDSinglePlayer;
        bool _isMDMultiPlayer;
        bool _isMDReportsMenu;
        bool _isCoachHistory;
        bool _isPhysioHistory;
        bool _isSCHistory;
        bool _isInjuryHistory;
        bool _isIllnessHistory;
        bool _isIllnessMenu;
        bool _isInjuryMenu;
        bool _isWorkloadSPMenu;
        bool _isWLSinglePlayerReport;
        bool _isWLSinglePlayerChart;
        bool _isWorkloadMPMenu;
        bool _isWLMultiPlayerReport;
        bool _isWLMultiPlayerChart;
        bool _isDocumentUpload;
        bool _isDocumentView;
        bool _isDocumentMenu;
        bool _isMiscDoc;
        bool _isSection;
        bool _isAssTemplate;
        bool _isTrainings;
        bool _isTrainingSchedule;
        bool _isTrainingScheduleHistory;
        bool _isXMLFileUpload;
        bool _isFitbitSynchronization;
        bool _isWorkloadReports;
        /// <summary>
        /// Last backing field. Each field in this block pairs with the public property of the same
        /// name without the leading underscore, and no other code in the class touches it.
        /// </summary>
        bool _isAllPrograms;


        /// <summary>
        /// The explicit Name fixes the wire name at "menucode", so this property can be renamed in
        /// code without breaking clients. IsRequired keeps its default of false, so a message
        /// lacking this member still deserializes without error and leaves the value null.
        /// </summary>
        [DataMember(Name = "menucode")]
        public string menucode
        {
            // Neither accessor trims or checks for null. The getter returns whatever reference the
            // setter last stored.
            get { return _menucode; }
            set { _menucode = value; }
        }
        /// <summary>
        /// Follows the same pattern as menucode: the wire name is fixed explicitly, the member is
        /// optional on input, and its content is not validated.
        /// </summary>
        [DataMember(Name = "menuname")]
        public string menuname
        {
            get { return _menuname; }
            set { _menuname = value; }
        }
        /// <summary>
        /// The wire name is pinned to "parentcode" by the explicit Name, independent of the
        /// property name.
        /// </summary>
        [DataMember(Name = "parentcode")]
        public string parentcode
        {
            get { return _parentcode; }
            set { _parentcode = value; }
        }
        /// <summary>
        /// The explicit Name keeps the serialized key "screenurl" all lower case, matching the
        /// property name as it stands.
        /// </summary>
        [DataMember(Name = "screenurl")]
        public string screenurl
        {
            get { return _screenurl; }
            set { _screenurl = value; }
        }
        /// <summary>
        /// The bool members carry DataMember without a Name, so each wire name is the property name
        /// itself, letter case included. Renaming any of these properties changes the message
        /// format, and a client still using the old name would see that flag left at false.
        /// EmitDefaultValue stays true, so false flags are written out rather than omitted.
        /// </summary>
        [DataMember]
        public bool isCalendar
        {
            get { return _isCalendar; }
            set { _isCalendar = value; }
        }
        /// <summary>
        /// Flags whose names end in Menu are stored like any other flag. Nothing here turns child
        /// flags on or off when this one changes, so any rule tying a menu flag to its entries must
        /// live in the code that fills or reads this object.
        /// </summary>
        [DataMember]
        public bool isConfigurationMenu
        {
            get { return _isConfigurationMenu; }
            set { _isConfigurationMenu = value; }
        }
        /// <summary>
        /// No member sets Order, so the XML written by DataContractSerializer lists members
        /// alphabetically by name rather than in the order declared here. Reordering these
        /// properties therefore does not change the output.
        /// </summary>
        [DataMember]
        public bool isRoleMaster
        {
            get { return _isRoleMaster; }
            set { _isRoleMaster = value; }
        }
        /// <summary>
        /// Each flag is a separate bool with no combined bit mask. Two instances can only be
        /// compared flag by flag, one property at a time.
        /// </summary>
        [DataMember]
        public bool isScreenAccessRights
        {
            get { return _isScreenAccessRights; }
            set { _isScreenAccessRights = value; }
        }
        [DataMember]
        public bool isDocumentNotification
        {
            get { return _isDocumentNotification; }
            set { _isDocumentNotification = value; }
        }
        [DataMember]
        public bool isDashboardWidgets
        {
            get { return _isDashboardWidgets; }
            set { _isDashboardWidgets = value; }
        }
        [DataMember]
        public bool isDocumentMessageTemplate
        {
            get { return _isDocumentMessageTemplate; }
            set { _isDocumentMessageTemplate = value; }
        }

        /// <summary>
        /// Every getter and setter is a direct field access with no side effects. There is no
        /// locking, so if one thread changes several flags while another thread reads or serializes
        /// the instance, the reader can see a mix of old and new values.
        /// </summary>
        [DataMember]
        public bool isUserRegistration
        {
            get { return _isUserRegistration; }
            set { _isUserRegistration = value; }
        }
        [DataMember]
        public bool isAssociationMaster
        {
            get { return _isAssociationMaster; }
            set { _isAssociationMaster = value; }
        }
        [DataMember]
        public bool isAssociationMemberRegistration
        {
            get { return _isAssociationMemberRegistration; }
            set { _isAssociationMemberRegistration = value; }
        }
        [DataMember]
        public bool isTeamMaster
        {
            get { return _isTeamMaster; }
            set { _isTeamMaster = value; }
        }
        [DataMember]
        public bool isAthleteInfo
        {
            get { return _isAthleteInfo; }
            set { _isAthleteInfo = value; }
        }
        [DataMember]
        public bool isSupportStaffInfo
        {
            get { return _isSupportStaffInfo; }
            set { _isSupportStaffInfo = value; }
        }

        /// <summary>
        /// The group flag and each test flag below it (isROMTest, isSpecialTest, isMMTTest,
        /// isGaitTest, isPostureTest, isSCTest, isCoachingTest) are stored separately. The group
        /// flag can be false while any of these is true.
        /// </summary>
        [DataMember]
        public bool isAssessmentConfigurationMenu
        {
            get { return _isAssessmentConfigurationMenu; }
            set { _isAssessmentConfigurationMenu = value; }
        }
        [DataMember]
        public bool isAssessmentMaster
        {
            get { return _isAssessmentMaster; }
            set { _isAssessmentMaster = value; }
        }
        [DataMember]
        public bool isTestComponentsMenu
        {
            get { return _isTestComponentsMenu; }
            set { _isTestComponentsMenu = value; }
        }
        [DataMember]
        public bool isROMTest
        {
            get { return _isROMTest; }
            set { _isROMTest = value; }
        }
        [DataMember]
        public bool isSpecialTest
        {
            get { return _isSpecialTest; }
            set { _isSpecialTest = value; }
        }
        [DataMember]
        public bool isMMTTest
        {
            get { return _isMMTTest; }
            set { _isMMTTest = value; }
        }
        [DataMember]
        public bool isGaitTest
        {
            get { return _isGaitTest; }
            set { _isGaitTest = value; }
        }
        [DataMember]
        public bool isPostureTest
        {
            get { return _isPostureTest; }
            set { _isPostureTest = value; }
        }
        [DataMember]
        public bool isSCTest
        {
            get { return _isSCTest; }
            set { _isSCTest = value; }
        }
        [DataMember]
        public bool isCoachingTest
        {
            get { return _isCoachingTest; }
            set { _isCoachingTest = value; }
        }
        [DataMember]
        public bool isFormTemplate
        {
            get { return _isFormTemplate; }
            set { _isFormTemplate = value; }
        }

        /// <summary>
        /// This flag does not imply isTopic, isSubTopic or isQuestion, and those three do not imply
        /// each other. Each one keeps exactly the value last assigned.
        /// </summary>
        [DataMember]
        public bool isQuestionnaireConfigurationMenu
        {
            get { return _isQuestionnaireConfigurationMenu; }
            set { _isQuestionnaireConfigurationMenu = value; }
        }
        [DataMember]
        public bool isTopic
        {
            get { return _isTopic; }
            set { _isTopic = value; }
        }
        [DataMember]
        public bool isSubTopic
        {
            get { return _isSubTopic; }
            set { _isSubTopic = value; }
        }
        [DataMember]
        public bool isQuestion
        {
            get { return _isQuestion; }
            set { _isQuestion = value; }
        }
        [DataMember]
        public bool isProgramConfigurationMenu
        {
            get { return _isProgramConfigurationMenu; }
            set { _isProgramConfigurationMenu = value; }
        }
        [DataMember]
        public bool isParameter
        {
            get { return _isParameter; }
            set { _isParameter = value; }
        }
        [DataMember]
        public bool isExercise
        {
            get { return _isExercise; }
            set { _isExercise = value; }
        }
        /// <summary>
        /// The SC, Physio, Coach, NU and MD groups repeat similar suffixes (Assessment,
        /// Questionnaire, Program, AssignPlayer, SinglePlayer, MultiPlayer). Each is still a
        /// distinct field, so setting one group's flag has no effect on the matching flag in
        /// another group.
        /// </summary>
        [DataMember]
        public bool isSCMenu
        {
            get { return _isSCMenu; }
            set { _isSCMenu = value; }
        }
        [DataMember]
        public bool isSCAssessment
        {
            get { return _isSCAssessment; }
            set { _isSCAssessment = value; }
        }
        [DataMember]
        public bool isSCQuestionnaire
        {
            get { return _isSCQuestionnaire; }
            set { _isSCQuestionnaire = value; }
        }
        [DataMember]
        public bool isSCProgramMenu
        {
            get { return _isSCProgramMenu; }
            set { _isSCProgramMenu = value; }
        }
        [DataMember]
        public bool isSCProgram
        {
            get { return _isSCProgram; }
            set { _isSCProgram = value; }
        }
        [DataMember]
        public bool isSCAssignPlayer
        {
            get { return _isSCAssignPlayer; }
            set { _isSCAssignPlayer = value; }
        }
        [DataMember]
        public bool isSCReportsMenu
        {
            get { return _isSCReportsMenu; }
            set { _isSCReportsMenu = value; }
        }
        [DataMember]
        public bool isSCSinglePlayer
        {
            get { return _isSCSinglePlayer; }
            set { _isSCSinglePlayer = value; }
        }
        [DataMember]
        public bool isSCMultiPlayer
        {
            get { return _isSCMultiPlayer; }
            set { _isSCMultiPlayer = value; }
        }

        /// <summary>
        /// The wire name is "isSCMultiPlayerDataReport" with a capital D and R. The whitespace
        /// before the brace does not affect the name.
        /// </summary>
        [DataMember]
        public bool isSCMultiPlayerDataReport 
        {
            get { return _isSCMultiPlayerDataReport; }
            set { _isSCMultiPlayerDataReport = value; }
        }


        /// <summary>
        /// The Physio flags mirror the SC set above member for member, but they are serialized
        /// under their own names and share no storage with the SC flags.
        /// </summary>
        [DataMember]
        public bool isPhysioMenu
        {
            get { return _isPhysioMenu; }
            set { _isPhysioMenu = value; }
        }
        [DataMember]
        public bool isPhysioAssessment
        {
            get { return _isPhysioAssessment; }
            set { _isPhysioAssessment = value; }
        }
        [DataMember]
        public bool isPhysioQuestionnaire
        {
            get { return _isPhysioQuestionnaire; }
            set { _isPhysioQuestionnaire = value; }
        }
        [DataMember]
        public bool isPhysioProgramMenu
        {
            get { return _isPhysioProgramMenu; }
            set { _isPhysioProgramMenu = value; }
        }
        [DataMember]
        public bool isPhysioProgram
        {
            get { return _isPhysioProgram; }
            set { _isPhysioProgram = value; }
        }
        [DataMember]
        public bool isPhysioAssignPlayer
        {
            get { return _isPhysioAssignPlayer; }
            set { _isPhysioAssignPlayer = value; }
        }
        [DataMember]
        public bool isPhysioReportsMenu
        {
            get { return _isPhysioReportsMenu; }
            set { _isPhysioReportsMenu = value; }
        }
        [DataMember]
        public bool isPhysioSinglePlayer
        {
            get { return _isPhysioSinglePlayer; }
            set { _isPhysioSinglePlayer = value; }
        }
        [DataMember]
        public bool isPhysioMultiPlayer
        {
            get { return _isPhysioMultiPlayer; }
            set { _isPhysioMultiPlayer = value; }
        }

        /// <summary>
        /// Spelled "DataReport" with a capital R, the same as the SC counterpart. The Coach
        /// counterpart further down differs in case.
        /// </summary>
        [DataMember]
        public bool isPhysioMultiPlayerDataReport
        {
            get { return _isPhysioMultiPlayerDataReport; }
            set { _isPhysioMultiPlayerDataReport = value; }
        }

        /// <summary>
        /// The Coach group is independent of the SC and Physio groups. An instance may have, for
        /// example, isCoachProgram true while isSCProgram and isPhysioProgram stay false.
        /// </summary>
        [DataMember]
        public bool isCoachMenu
        {
            get { return _isCoachMenu; }
            set { _isCoachMenu = value; }
        }
        [DataMember]
        public bool isCoachAssessment
        {
            get { return _isCoachAssessment; }
            set { _isCoachAssessment = value; }
        }
        [DataMember]
        public bool isCoachQuestionnaire
        {
            get { return _isCoachQuestionnaire; }
            set { _isCoachQuestionnaire = value; }
        }
        [DataMember]
        public bool isCoachProgramMenu
        {
            get { return _isCoachProgramMenu; }
            set { _isCoachProgramMenu = value; }
        }
        [DataMember]
        public bool isCoachProgram
        {
            get { return _isCoachProgram; }
            set { _isCoachProgram = value; }
        }
        [DataMember]
        public bool isCoachAssignPlayer
        {
            get { return _isCoachAssignPlayer; }
            set { _isCoachAssignPlayer = value; }
        }
        [DataMember]
        public bool isCoachReportsMenu
        {
            get { return _isCoachReportsMenu; }
            set { _isCoachReportsMenu = value; }
        }
        [DataMember]
        public bool isCoachSinglePlayer
        {
            get { return _isCoachSinglePlayer; }
            set { _isCoachSinglePlayer = value; }
        }
        [DataMember]
        public bool isCoachMultiPlayer
        {
            get { return _isCoachMultiPlayer; }
            set { _isCoachMultiPlayer = value; }
        }

        /// <summary>
        /// Spelled "Datareport" with a lowercase r, unlike the SC and Physio counterparts. The wire
        /// name is the property name, and data-contract member matching is case-sensitive, so
        /// clients must send this exact spelling or the flag arrives as false.
        /// </summary>
        [DataMember]
        public bool isCoachMultiPlayerDatareport
        {
            get { return _isCoachMultiPlayerDatareport; }
            set { _isCoachMultiPlayerDatareport = value; }
        }


        /// <summary>
        /// Stands alone, separate from the later isWorkloadSPMenu, isWorkloadMPMenu and
        /// isWorkloadReports flags. Setting it sets none of them.
        /// </summary>
        [DataMember]
        public bool isWorkload
        {
            get { return _isWorkload; }
            set { _isWorkload = value; }
        }

        /// <summary>
        /// Independent of isInjuryMenu and isIllnessMenu further down. All three can hold any
        /// combination, including this flag false while a member flag is true.
        /// </summary>
        [DataMember]
        public bool isInjuryIllnessMenu
        {
            get { return _isInjuryIllnessMenu; }
            set { _isInjuryIllnessMenu = value; }
        }
        [DataMember]
        public bool isInjury
        {
            get { return _isInjury; }
            set { _isInjury = value; }
        }
        [DataMember]
        public bool isIllness
        {
            get { return _isIllness; }
            set { _isIllness = value; }
        }
        [DataMember]
        public bool isStats
        {
            get { return _isStats; }
            set { _isStats = value; }
        }

        /// <summary>
        /// The lowercase "video" here, in isvideoGallery and in isOnlinevideo is part of each
        /// serialized name. A client sending "isVideoUpload" would not match, and this flag would
        /// stay false.
        /// </summary>
        [DataMember]
        public bool isvideoUpload
        {
            get { return _isvideoUpload; }
            set { _isvideoUpload = value; }

        }

        [DataMember]
        public bool isvideoGallery
        {
            get { return _isvideoGallery; }
            set { _isvideoGallery = value; }
        }

        /// <summary>
        /// One of several history flags (isNUHistory, isMDHistory, isCoachHistory, isPhysioHistory,
        /// isSCHistory, isInjuryHistory, isIllnessHistory, isTrainingScheduleHistory). Each is
        /// stored separately, so code that needs "any history flag" must check every one itself.
        /// </summary>
        [DataMember]
        public bool isHistory
        {
            get { return _isHistory; }
            set { _isHistory = value; }
        }
        /// <summary>
        /// "FoodDairy" is the exact member name, and the same spelling recurs in isNUFoodDairy.
        /// Clients must send it letter for letter for the value to bind.
        /// </summary>
        [DataMember]
        public bool isFoodDairy
        {
            get { return _isFoodDairy; }
            set { _isFoodDairy = value; }
        }
        [DataMember]
        public bool isMedication
        {
            get { return _isMedication; }
            set { _isMedication = value; }
        }
        /// <summary>
        /// Separate from isMDMedicalHistory further down. Setting one leaves the other unchanged.
        /// </summary>
        [DataMember]
        public bool isMedicalHistory
        {
            get { return _isMedicalHistory; }
            set { _isMedicalHistory = value; }
        }
        [DataMember]
        public bool isNutrition
        {
            get { return _isNutrition; }
            set { _isNutrition = value; }
        }

         [DataMember]
        public bool isOnlinevideo
        {
             get { return _isOnlinevideo; }
             set { _isOnlinevideo = value; }
         }

         /// <summary>
         /// Added to the class like every other flag. Unlike a group flag, it carries no relation
         /// to the flags after it.
         /// </summary>
         [DataMember]
         public bool isSportsScience
         {
             get { return _isSportsScience; }
             set { _isSportsScience = value; }
         }

         /// <summary>
         /// The NU reports group flag is declared before its entries and the MD one after them.
         /// Declaration position makes no difference to behaviour or to serialized order.
         /// </summary>
         [DataMember]
         public bool isNUReportsMenu
         {
             get { return _isNUReportsMenu; }
             set { _isNUReportsMenu = value; }
         }
         [DataMember]
         public bool isNUSinglePlayer
         {
             get { return _isNUSinglePlayer; }
             set { _isNUSinglePlayer = value; }
         }
         [DataMember]
         public bool isNUMultiPlayer
         {
             get { return _isNUMultiPlayer; }
             set { _isNUMultiPlayer = value; }
         }
         [DataMember]
         public bool isNUProgramMenu
         {
             get { return _isNUProgramMenu; }
             set { _isNUProgramMenu = value; }
         }
         [DataMember]
         public bool isNUProgram
         {
             get { return _isNUProgram; }
             set { _isNUProgram = value; }
         }
         [DataMember]
         public bool isNUAssignPlayer
         {
             get { return _isNUAssignPlayer; }
             set { _isNUAssignPlayer = value; }
         }
         [DataMember]
         public bool isNUAssessment
         {
             get { return _isNUAssessment; }
             set { _isNUAssessment = value; }
         }
         [DataMember]
         public bool isNUQuestionnaire
         {
             get { return _isNUQuestionnaire; }
             set { _isNUQuestionnaire = value; }
         }
         [DataMember]
         public bool isNUHistory
         {
             get { return _isNUHistory; }
             set { _isNUHistory = value; }
         }
         [DataMember]
         public bool isNUFoodDairy
         {
             get { return _isNUFoodDairy; }
             set { _isNUFoodDairy = value; }
         }
         [DataMember]
         public bool isNUMedication
         {
             get { return _isNUMedication; }
             set { _isNUMedication = value; }
         }
         /// <summary>
         /// Independent of every MD-prefixed flag that follows. A true value here does not make any
         /// of them true.
         /// </summary>
         [DataMember]
         public bool isMedical
         {
             get { return _isMedical; }
             set { _isMedical = value; }
         }
         [DataMember]
         public bool isMDMedicalHistory
         {
             get { return _isMDMedicalHistory; }
             set { _isMDMedicalHistory = value; }
         }
         [DataMember]
         public bool isMDAssessment
         {
             get { return _isMDAssessment; }
             set { _isMDAssessment = value; }
         }
         [DataMember]
         public bool isMDQuestionnaire
         {
             get { return _isMDQuestionnaire; }
             set { _isMDQuestionnaire = value; }
         }
         [DataMember]
         public bool isMDHistory
         {
             get { return _isMDHistory; }
             set { _isMDHistory = value; }
         }
         [DataMember]
         public bool isMDProgram
         {
             get { return _isMDProgram; }
             set { _isMDProgram = value; }
         }
         [DataMember]
         public bool isMDAssignPlayer
         {
             get { return _isMDAssignPlayer; }
             set { _isMDAssignPlayer = value; }
         }
         [DataMember]
         public bool isMDSinglePlayer
         {
             get { return _isMDSinglePlayer; }
             set { _isMDSinglePlayer = value; }
         }
         [DataMember]
         public bool isMDMultiPlayer
         {
             get { return _isMDMultiPlayer; }
             set { _isMDMultiPlayer = value; }
         }
         /// <summary>
         /// Declared after the MD entries it groups. As with the other groups, it is not computed
         /// from isMDSinglePlayer or isMDMultiPlayer.
         /// </summary>
         [DataMember]
         public bool isMDReportsMenu
         {
             get { return _isMDReportsMenu; }
             set { _isMDReportsMenu = value; }
         }
         /// <summary>
         /// Together with isPhysioHistory and isSCHistory, this flag is separate from the plain
         /// isHistory flag declared earlier, so each must be set on its own.
         /// </summary>
         [DataMember]
         public bool isCoachHistory
         {
             get { return _isCoachHistory; }
             set { _isCoachHistory = value; }
         }
         [DataMember]
         public bool isPhysioHistory
         {
             get { return _isPhysioHistory; }
             set { _isPhysioHistory = value; }
         }
         [DataMember]
         public bool isSCHistory
         {
             get { return _isSCHistory; }
             set { _isSCHistory = value; }
         }
         [DataMember]
         public bool isInjuryHistory
         {
             get { return _isInjuryHistory; }
             set { _isInjuryHistory = value; }
         }
         [DataMember]
         public bool isIllnessHistory
         {
             get { return _isIllnessHistory; }
             set { _isIllnessHistory = value; }
         }
         /// <summary>
         /// Independent of isIllness and isIllnessHistory. A caller that grants one of them must
         /// set the others explicitly if it wants them too.
         /// </summary>
         [DataMember]
         public bool isIllnessMenu
         {
             get { return _isIllnessMenu; }
             set { _isIllnessMenu = value; }
         }
         [DataMember]
         public bool isInjuryMenu
         {
             get { return _isInjuryMenu; }
             set { _isInjuryMenu = value; }
         }
         /// <summary>
         /// The workload single-player and multi-player groups each have their own menu, report and
         /// chart flags. Setting a menu flag leaves its report and chart flags untouched.
         /// </summary>
         [DataMember]
         public bool isWorkloadSPMenu
         {
             get { return _isWorkloadSPMenu; }
             set { _isWorkloadSPMenu = value; }
         }
         [DataMember]
         public bool isWLSinglePlayerReport
         {
             get { return _isWLSinglePlayerReport; }
             set { _isWLSinglePlayerReport = value; }
         }
         [DataMember]
         public bool isWLSinglePlayerChart
         {
             get { return _isWLSinglePlayerChart; }
             set { _isWLSinglePlayerChart = value; }
         }

         [DataMember]
         public bool isWorkloadMPMenu
         {
             get { return _isWorkloadMPMenu; }
             set { _isWorkloadMPMenu = value; }
         }
         [DataMember]
         public bool isWLMultiPlayerReport
         {
             get { return _isWLMultiPlayerReport; }
             set { _isWLMultiPlayerReport = value; }
         }
         [DataMember]
         public bool isWLMultiPlayerChart
         {
             get { return _isWLMultiPlayerChart; }
             set { _isWLMultiPlayerChart = value; }
         }

        /// <summary>
        /// The document flags (isDocumentUpload, isDocumentView, isDocumentMenu, isMiscDoc, and the
        /// earlier isDocumentNotification and isDocumentMessageTemplate) are all stored
        /// independently of one another.
        /// </summary>
        [DataMember]
         public bool isDocumentUpload
         {
             get { return _isDocumentUpload; }
             set { _isDocumentUpload = value; }
         }
        [DataMember]
        public bool isDocumentView
        {
            get { return _isDocumentView; }
            set { _isDocumentView = value; }
        }
        [DataMember]
        public bool isDocumentMenu
        {
            get { return _isDocumentMenu; }
            set { _isDocumentMenu = value; }
        }
        [DataMember]
         public bool isMiscDoc
         {
             get { return _isMiscDoc; }
             set { _isMiscDoc = value; }
         }

         [DataMember]
         public bool isSection
         {
             get { return _isSection; }
             set { _isSection = value; }
         }
         /// <summary>
         /// A separate member from isFormTemplate and isDocumentMessageTemplate, serialized under
         /// its own name exactly as written here.
         /// </summary>
         [DataMember]
         public bool isAssTemplate
         {
             get { return _isAssTemplate; }
             set { _isAssTemplate = value; }
         }
         /// <summary>
         /// isTrainings, isTrainingSchedule and isTrainingScheduleHistory are three separate flags.
         /// Setting the schedule flag does not grant the history flag.
         /// </summary>
         [DataMember]
         public bool isTrainings
         {
             get { return _isTrainings; }
             set { _isTrainings = value; }
         }
         [DataMember]
         public bool isTrainingSchedule
         {
             get { return _isTrainingSchedule; }
             set { _isTrainingSchedule = value; }
         }
         [DataMember]
         public bool isTrainingScheduleHistory
         {
             get { return _isTrainingScheduleHistory; }
             set { _isTrainingScheduleHistory = value; }
         }
         /// <summary>
         /// The uppercase "XML" is part of the wire name, so a client must send "isXMLFileUpload"
         /// with that exact casing.
         /// </summary>
         [DataMember]
         public bool isXMLFileUpload
         {
             get { return _isXMLFileUpload; }
             set { _isXMLFileUpload = value; }
         }
         /// <summary>
         /// This property only records a value. The class performs no synchronization or network
         /// work of its own.
         /// </summary>
         [DataMember]
         public bool isFitbitSynchronization
         {
             get { return _isFitbitSynchronization; }
             set { _isFitbitSynchronization = value; }
         }

         [DataMember]
         public bool isWorkloadReports
         {
             get { return _isWorkloadReports; }
             set { _isWorkloadReports = value; }
         }

         /// <summary>
         /// To add another flag, declare a backing field and a property marked DataMember; a
         /// property without the attribute is skipped by the serializer, so the other side would
         /// never see it. IsRequired defaults to false, so older messages that lack the new member
         /// still deserialize, with the flag set to false.
         /// </summary>
         [DataMember]
         public bool isAllPrograms
         {
             get { return _isAllPrograms; }
             // The setter raises no change notification and returns nothing, so code that needs to
             // react to a flag changing must track that itself.
             set { _isAllPrograms = value; }
         }

    }
 }
