/*
 * Declares two shapes for data contract serialization. AssessMent is a flat record of client,
 * module, assessment and test codes with audit fields, and it can nest a list of further
 * AssessMent records. AssessmentTestBasisView_DC is a larger view that carries a bool flag and a
 * message, the codes and names of one assessment entry, seven Maxtrials strings, and seven
 * per-test-type groups of lists. Neither class holds logic: each property reads and writes a plain
 * backing field, so all validation, parsing and defaulting is left to the code that fills or reads
 * them. Every list starts out null and stays null until a caller assigns one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Web;


namespace ALRILIX.DataContract
{
    /// <summary>
    /// Under this attribute only members marked DataMember are serialized, and each goes on the
    /// wire under the key given in Name. Renaming a C# property leaves its wire key unchanged, but
    /// changing a Name string breaks any client that reads or sends the old key.
    /// </summary>
    [DataContract]
    public class AssessMent
    {
        /// <summary>
        /// The backing field starts null, and the property neither trims nor checks it. If
        /// Clientcode is absent from incoming data, the field stays null rather than becoming an
        /// empty string.
        /// </summary>
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return _Clientcode;
            }
            set
            {
                _Clientcode = value;
            }
        }


        string _Modulecode;
        [DataMember(Name = "Modulecode")]
        public string Modulecode
        {
            get
            {
                return _Modulecode;
            }
            set
            {
                _Modulecode = value;
            }
        }


        /// <summary>
        /// ModuleName is a separate string beside Modulecode, and nothing here keeps the two in
        /// step. A caller that changes the code must also set the name, and the same holds for the
        /// assessment and test pairs below.
        /// </summary>
        string _ModuleName;
        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get
            {
                return _ModuleName;
            }
            set
            {
                _ModuleName = value;
            }
        }

        string _Assessmentcode;
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode
        {
            get
            {
                return _Assessmentcode;
            }
            set
            {
                _Assessmentcode = value;
            }
        }


        string _Assessmentname;
        [DataMember(Name = "Assessmentname")]
        public string Assessmentname
        {
            get
            {
                return _Assessmentname;
            }
            set
            {
                _Assessmentname = value;
            }
        }

        string _Testcode;
        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get
            {
                return _Testcode;
            }
            set
            {
                _Testcode = value;
            }
        }


        string _Testname;
        [DataMember(Name = "Testname")]
        public string Testname
        {
            get
            {
                return _Testname;
            }
            set
            {
                _Testname = value;
            }
        }


        /// <summary>
        /// Recordstatus is free text, distinct from Status further down. Both are serialized under
        /// their own keys, and the class gives neither of them a meaning or a set of allowed
        /// values.
        /// </summary>
        string _Recordstatus;
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get
            {
                return _Recordstatus;
            }
            set
            {
                _Recordstatus = value;
            }
        }


        string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get
            {
                return _Createdby;
            }
            set
            {
                _Createdby = value;
            }
        }


        /// <summary>
        /// The created and modified dates travel as strings, not DateTime, so their format is
        /// whatever the filling code writes. Any sorting or comparison must parse them first,
        /// because string order matches date order only for formats that put the year first with
        /// fixed-width parts.
        /// </summary>
        string _Createddate;
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get
            {
                return _Createddate;
            }
            set
            {
                _Createddate = value;
            }
        }


        string _Modifiedby;
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get
            {
                return _Modifiedby;
            }
            set
            {
                _Modifiedby = value;
            }
        }


        string _Modifieddate;
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get
            {
                return _Modifieddate;
            }
            set
            {
                _Modifieddate = value;
            }
        }


        /// <summary>
        /// Status here is a string, while AssessmentTestBasisView_DC uses a bool under the same
        /// Status key. A client reading both shapes cannot expect one fixed type for that key.
        /// </summary>
        string _Status;
        [DataMember(Name = "Status")]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }

        /// <summary>
        /// This is a public field rather than a property, typed as a list of this same class, so
        /// one AssessMent can carry nested AssessMent records to any depth. It is null until
        /// assigned. A record whose list holds that same record forms a cycle, which the default
        /// data contract serializer rejects.
        /// </summary>
        [DataMember(Name = "lstAssessMentTest")]
        public List<AssessMent> lstAssessMentTest;
    }



    /// <summary>
    /// Unlike AssessMent, this class carries no DataContract attribute of its own. Its members
    /// still carry DataMember names, so the shape a client sees depends on how the serializer in
    /// use treats a type without that attribute.
    /// </summary>
    public class AssessmentTestBasisView_DC
    {
        #region Model properties


        /// <summary>
        /// Status is a bool and defaults to false, so a view whose Status is never set reads as
        /// false rather than missing. Message is a separate string with no tie to Status.
        /// </summary>
        bool _Status;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }


        string _Message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }


        /// <summary>
        /// Assessmententrycode is kept apart from Assessmentcode below. Both are plain strings, and
        /// no link between them is enforced.
        /// </summary>
        string _Assessmententrycode;
        [DataMember(Name = "Assessmententrycode")]
        public string Assessmententrycode
        {
            get
            {
                return _Assessmententrycode;
            }
            set
            {
                _Assessmententrycode = value;
            }
        }


        string _Assessmentcode;
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode
        {
            get
            {
                return _Assessmentcode;
            }
            set
            {
                _Assessmentcode = value;
            }
        }


        /// <summary>
        /// Like the dates in AssessMent, Entrydate is a string, so its format is set by whoever
        /// fills it and must be parsed before any date arithmetic.
        /// </summary>
        string _Entrydate;
        [DataMember(Name = "Entrydate")]
        public string Entrydate
        {
            get
            {
                return _Entrydate;
            }
            set
            {
                _Entrydate = value;
            }
        }


        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return _Clientcode;
            }
            set
            {
                _Clientcode = value;
            }
        }


        string _ScreenId;
        [DataMember(Name = "ScreenId")]
        public string ScreenId
        {
            get
            {
                return _ScreenId;
            }
            set
            {
                _ScreenId = value;
            }
        }


        string _Module;
        [DataMember(Name = "Module")]
        public string Module
        {
            get
            {
                return _Module;
            }
            set
            {
                _Module = value;
            }
        }


        string _ModuleName;
        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get
            {
                return _ModuleName;
            }
            set
            {
                _ModuleName = value;
            }
        }


        string _Assessment;
        [DataMember(Name = "Assessment")]
        public string Assessment
        {
            get
            {
                return _Assessment;
            }
            set
            {
                _Assessment = value;
            }
        }


        string _AssessmentName;
        [DataMember(Name = "AssessmentName")]
        public string AssessmentName
        {
            get
            {
                return _AssessmentName;
            }
            set
            {
                _AssessmentName = value;
            }
        }


        string _Test;
        [DataMember(Name = "Test")]
        public string Test
        {
            get
            {
                return _Test;
            }
            set
            {
                _Test = value;
            }
        }


        string _TestName;
        [DataMember(Name = "TestName")]
        public string TestName
        {
            get
            {
                return _TestName;
            }
            set
            {
                _TestName = value;
            }
        }

        /// <summary>
        /// Seven Maxtrials strings follow, one for each suffix: ROM, ST, MMT, GAINT, POSTURE, SC
        /// and COACHING. They are strings, not numbers, so an empty or non-numeric value passes
        /// through serialization unchanged and only fails where it is parsed. For example,
        /// int.Parse on a null value throws ArgumentNullException, while int.TryParse returns false
        /// and yields 0.
        /// </summary>
        string _MaxtrialsROM;
        [DataMember(Name = "MaxtrialsROM")]
        public string MaxtrialsROM
        {
            get
            {
                return _MaxtrialsROM;
            }
            set
            {
                _MaxtrialsROM = value;
            }
        }

        /// <summary>
        /// The ST suffix here does not match SPECIAL, the name used for the list region below. Code
        /// that pairs a Maxtrials value with its region has to map the two names by hand.
        /// </summary>
        string _MaxtrialsST;
        [DataMember(Name = "MaxtrialsST")]
        public string MaxtrialsST
        {
            get
            {
                return _MaxtrialsST;
            }
            set
            {
                _MaxtrialsST = value;
            }
        }


        string _MaxtrialsMMT;
        [DataMember(Name = "MaxtrialsMMT")]
        public string MaxtrialsMMT
        {
            get
            {
                return _MaxtrialsMMT;
            }
            set
            {
                _MaxtrialsMMT = value;
            }
        }

        string _MaxtrialsGAINT;
        [DataMember(Name = "MaxtrialsGAINT")]
        public string MaxtrialsGAINT
        {
            get
            {
                return _MaxtrialsGAINT;
            }
            set
            {
                _MaxtrialsGAINT = value;
            }
        }

        string _MaxtrialsPOSTURE;
        [DataMember(Name = "MaxtrialsPOSTURE")]
        public string MaxtrialsPOSTURE
        {
            get
            {
                return _MaxtrialsPOSTURE;
            }
            set
            {
                _MaxtrialsPOSTURE = value;
            }
        }

        string _MaxtrialsSC;
        [DataMember(Name = "MaxtrialsSC")]
        public string MaxtrialsSC
        {
            get
            {
                return _MaxtrialsSC;
            }
            set
            {
                _MaxtrialsSC = value;
            }
        }

        string _MaxtrialsCOACHING;
        [DataMember(Name = "MaxtrialsCOACHING")]
        public string MaxtrialsCOACHING
        {
            get
            {
                return _MaxtrialsCOACHING;
            }
            set
            {
                _MaxtrialsCOACHING = value;
            }
        }

        /// <summary>
        /// AssessmentTestType, Assessmenttesttypecode and AssessmenttesttypeName are three separate
        /// strings. Nothing ties them together, so a caller updating one must keep the others
        /// consistent.
        /// </summary>
        string _AssessmentTestType;
        [DataMember(Name = "AssessmentTestType")]
        public string AssessmentTestType
        {
            get
            {
                return _AssessmentTestType;
            }
            set
            {
                _AssessmentTestType = value;
            }
        }


        string _Assessmenttesttypecode;
        [DataMember(Name = "Assessmenttesttypecode")]
        public string Assessmenttesttypecode
        {
            get
            {
                return _Assessmenttesttypecode;
            }
            set
            {
                _Assessmenttesttypecode = value;
            }
        }

        string _Assessmenttestcode;
        /// <summary>
        /// This DataMember has no Name, so its wire key defaults to the member name,
        /// Assessmenttestcode. Unlike the members that set Name, renaming this property changes its
        /// key on the wire.
        /// </summary>
        [DataMember]
        public string Assessmenttestcode
        {
            get
            {
                return _Assessmenttestcode;
            }
            set
            {
                _Assessmenttestcode = value;
            }
        }


        string _Assessmenttestname;
        [DataMember(Name = "Assessmenttestname")]
        public string Assessmenttestname
        {
            get
            {
                return _Assessmenttestname;
            }
            set
            {
                _Assessmenttestname = value;
            }
        }


        string _AssessmenttesttypeName;
        [DataMember(Name = "AssessmenttesttypeName")]
        public string AssessmenttesttypeName
        {
            get
            {
                return _AssessmenttesttypeName;
            }
            set
            {
                _AssessmenttesttypeName = value;
            }
        }


        /// <summary>
        /// Unlike AssessMent, this view carries Createdby with no Createddate, Modifiedby or
        /// Modifieddate members.
        /// </summary>
        string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get
            {
                return _Createdby;
            }
            set
            {
                _Createdby = value;
            }
        }


        #endregion



        //Assessment Entry Module details with user Name 
        [DataMember(Name = "lstAssessmentEntryModule")]
        public List<AssessmentTestBasis_AssessmentEntry> lstAssessmentEntryModule;

        //Assessment Entry Assessment details with user Name 
        [DataMember(Name = "lstAssessmentEntryAssessment")]
        public List<AssessmentTestBasis_AssessmentEntry> lstAssessmentEntryAssessment;

        //Get All ASSESSMENT ENTRY TEST TYPE details
        [DataMember(Name = "AssessmentTestTypeGridDetails")]
        public List<AssessmentTestBasis_AssessmentEntryTestTypeGridDetails> AssessmentTestTypeGridDetails { get; set; }


        #region ROM
        //ROM Test List
        [DataMember(Name = "ROMTestname")]
        public string ROMTestname { get; set; }

        /// <summary>
        /// Each of the seven regions repeats one pattern: a Testname auto-property, a details list
        /// whose element type belongs to that test type, a column list and a player details list.
        /// The column and player lists use the same two element types in every region, so only the
        /// details list differs in shape from region to region.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeROMDetails")]
        public List<AssessmentTestBasis_TestROM> AssessmentTestTypeROMDetails;


        //Get All ASSESSMENT ENTRY TEST column details
        [DataMember(Name = "lstAssessmentTestBasisROM_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisROM_Column;


        /// <summary>
        /// Player rows and column definitions are two independent lists, and the class keeps no
        /// link between them. Any pairing by position or by key is up to the code that builds and
        /// reads them.
        /// </summary>
        [DataMember(Name = "lstAssessmentTestBasisROM_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisROM_PlayerDetails;
        #endregion


        #region SPECIAL
        //SPECIAL Test List
        [DataMember(Name = "SPECIALTestname")]
        public string SPECIALTestname { get; set; }

        /// <summary>
        /// SPECIAL details use their own element type, while the two lists below reuse the column
        /// and player element types seen in ROM.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeSPECIALDetails")]
        public List<AssessmentTestBasis_TestSpecial> AssessmentTestTypeSPECIALDetails;

        [DataMember(Name = "lstAssessmentTestBasisSPECIAL_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisSPECIAL_Column;

        [DataMember(Name = "lstAssessmentTestBasisSPECIAL_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisSPECIAL_PlayerDetails;
        #endregion


        #region MMT
        //MMT Test List
        [DataMember(Name = "MMTTestname")]
        public string MMTTestname { get; set; }

        /// <summary>
        /// MMT follows the same three-list pattern. Each list is a public field that is null until
        /// assigned, so a reader must check each one before iterating, because a region the builder
        /// skipped stays null.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeMMTDetails")]
        public List<AssessmentTestBasis_TestMMT> AssessmentTestTypeMMTDetails;

        [DataMember(Name = "lstAssessmentTestBasisMMT_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisMMT_Column;

        [DataMember(Name = "lstAssessmentTestBasisMMT_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisMMT_PlayerDetails;
        #endregion


        #region GAIT
        //GAIT Test List
        [DataMember(Name = "GAITTestname")]
        public string GAITTestname { get; set; }

        /// <summary>
        /// The GAIT region's wire keys all use GAIT, while the matching Maxtrials key above ends in
        /// GAINT. A client that looks up both must use each spelling as it stands.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeGAITDetails")]
        public List<AssessmentTestBasis_TestGait> AssessmentTestTypeGAITDetails;

        [DataMember(Name = "lstAssessmentTestBasisGAIT_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisGAIT_Column;

        [DataMember(Name = "lstAssessmentTestBasisGAIT_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisGAIT_PlayerDetails;
        #endregion


        #region POSTURE
        //POSTURE Test List
        [DataMember(Name = "POSTURETestname")]
        public string POSTURETestname { get; set; }

        /// <summary>
        /// Each region embeds its name in capitals inside its keys, for example
        /// lstAssessmentTestBasisPOSTURE_Column. A further test type therefore needs four new
        /// members with keys built the same way, since nothing here lets a type be added as data.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypePOSTUREDetails")]
        public List<AssessmentTestBasis_TestPosture> AssessmentTestTypePOSTUREDetails;

        [DataMember(Name = "lstAssessmentTestBasisPOSTURE_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisPOSTURE_Column;

        [DataMember(Name = "lstAssessmentTestBasisPOSTURE_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisPOSTURE_PlayerDetails;
        #endregion


        #region SC
        //SC Test List
        [DataMember(Name = "SCTestname")]
        public string SCTestname { get; set; }

        /// <summary>
        /// The SC region shares its suffix with MaxtrialsSC above, so the Maxtrials key and the
        /// region keys match here, unlike the ST and GAINT cases.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeSCDetails")]
        public List<AssessmentTestBasis_TestSC> AssessmentTestTypeSCDetails;

        [DataMember(Name = "lstAssessmentTestBasisSC_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisSC_Column;

        [DataMember(Name = "lstAssessmentTestBasisSC_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisSC_PlayerDetails;
        #endregion


        #region COACHING
        //COACHING Test List
        [DataMember(Name = "COACHINGTestname")]
        public string COACHINGTestname { get; set; }

        /// <summary>
        /// COACHING details use an element type whose name ends in CoachingDes, while the other six
        /// details types end in the test type alone.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeCOACHINGDetails")]
        public List<AssessmentTestBasis_TestCoachingDes> AssessmentTestTypeCOACHINGDetails;

        [DataMember(Name = "lstAssessmentTestBasisCOACHING_Column")]
        public List<AssessmentTestBasis_Column> lstAssessmentTestBasisCOACHING_Column;

        /// <summary>
        /// This is the last list in the view. Like every list field here it defaults to null, and
        /// with the default EmitDefaultValue a null list is written as a null member on the wire
        /// rather than an empty array.
        /// </summary>
        [DataMember(Name = "lstAssessmentTestBasisCOACHING_PlayerDetails")]
        public List<AssessmentTestPlayerDetails_Column> lstAssessmentTestBasisCOACHING_PlayerDetails;
        #endregion
    }
}
