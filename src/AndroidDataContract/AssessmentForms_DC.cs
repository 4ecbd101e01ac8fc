/*
 * Data contracts for assessment form data. AssessmentForms_DC carries codes, names, audit strings,
 * a status flag and a message for one form. It also holds public lists of per-test records, and it
 * nests four lists of its own type, so entries at any depth share one shape.
 * AssessmentTestTypeGridDetails bundles one test's detail and result lists, and AssessmentForms_DC
 * reaches it through a list property of the same name. AssessmentTemplete wraps a single template
 * string. None of the classes initializes anything, so every list and string starts null and
 * Status starts false.
 */
#region Using Directives

using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System;
using ALRILIX.DataContract;

#endregion

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// The same class describes a single form and also its list entries. Members that a caller
    /// doesn't fill remain null on the serialized object, so readers must expect null in any
    /// member.
    /// </summary>
    [DataContract]
    public class AssessmentForms_DC
    {
        #region Variables

        /// <summary>
        /// These backing fields carry no DataMember attribute, so the serializer reaches their
        /// values only through the matching properties below. A field added here without a property
        /// is not transmitted.
        /// </summary>
        string _assessmentRegisterCode;
        string _clientcode;
        string _module;
        string _moduleName;
        string _assessment;
        string _assessmentName;
        string _test;
        string _testName;
        string _assessmentTestType;
        string _assessmentTestTypeName;
        /// <summary>
        /// The property stores and returns this list reference as assigned, with no copy on get or
        /// set. Changes made to the returned list show up in this object.
        /// </summary>
        List<AssessmentTestTypeGridDetails> _assessmentTestTypeGridDetails;
        string _createdby;
        string _createddate;
        string _modifiedby;
        string _modifieddate;
        /// <summary>
        /// This is a bool, so it defaults to false rather than null, and an unset status reads as
        /// false.
        /// </summary>
        bool _status;
        string _screenStatus;
        string _message;
        string _nameofButton;
        string _version;

        /// <summary>
        /// Public fields marked DataMember with no Name are serialized under the field name itself,
        /// for example lstTestROM. Renaming such a field changes its wire name.
        /// </summary>
        [DataMember]
        public List<TestROM> lstTestROM;
        [DataMember]
        public List<TestSpecial> lstTestSpecial;
        [DataMember]
        public List<TestMMT> lstTestMMT;
        [DataMember]
        public List<TestGait> lstTestGait;
        [DataMember]
        public List<TestPosture> lstTestPosture;
        [DataMember]
        public List<TestSC> lstTestSC;
        [DataMember]
        public List<TestCoachingDes> lstTestCoachingKPI;
        /// <summary>
        /// Each item in these four lists carries every member of this class, including its own
        /// nested lists, so the contract itself puts no limit on nesting depth.
        /// </summary>
        [DataMember]
        public List<AssessmentForms_DC> lstAssessMentModule;
        [DataMember]
        public List<AssessmentForms_DC> lstAssessMent;
        [DataMember]
        public List<AssessmentForms_DC> lstAssessMentTest;
        [DataMember]
        public List<AssessmentForms_DC> lstAssessMentTestType;

        /// <summary>
        /// Each entry is an AssessmentTemplete object holding only a template string.
        /// </summary>
        [DataMember]
        public List<AssessmentTemplete> lstTemplete;

        #endregion

        #region Property

        /// <summary>
        /// An explicit Name fixes the wire name, so renaming the property in code leaves serialized
        /// data unchanged. Here every Name matches its property name.
        /// </summary>
        [DataMember(Name = "AssessmentRegisterCode")]
        public string AssessmentRegisterCode
        {
            get { return this._assessmentRegisterCode; }
            set { _assessmentRegisterCode = value; }
        }

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return this._clientcode; }
            set { _clientcode = value; }
        }

        [DataMember(Name = "Module")]
        public string Module
        {
            get { return this._module; }
            set { _module = value; }
        }

        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get { return this._moduleName; }
            set { _moduleName = value; }
        }


        [DataMember(Name = "Assessment")]
        public string Assessment
        {
            get { return this._assessment; }
            set { _assessment = value; }
        }

        [DataMember(Name = "AssessmentName")]
        public string AssessmentName
        {
            get { return this._assessmentName; }
            set { _assessmentName = value; }
        }

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return this._test; }
            set { _test = value; }
        }

        [DataMember(Name = "TestName")]
        public string TestName
        {
            get { return this._testName; }
            set { _testName = value; }
        }

        [DataMember(Name = "AssessmentTestType")]
        public string AssessmentTestType
        {
            get { return this._assessmentTestType; }
            set { _assessmentTestType = value; }
        }

        [DataMember(Name = "AssessmentTestTypeName")]
        public string AssessmentTestTypeName
        {
            get { return this._assessmentTestTypeName; }
            set { _assessmentTestTypeName = value; }
        }

        [DataMember(Name = "AssessmentTestTypeGridDetails")]
        public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails
        {
            get { return this._assessmentTestTypeGridDetails; }
            set { _assessmentTestTypeGridDetails = value; }
        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return this._createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// Dates travel as plain strings, and this class neither parses them nor checks their
        /// format.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return this._createddate; }
            set { _createddate = value; }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return this._modifiedby; }
            set { _modifiedby = value; }
        }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return this._modifieddate; }
            set { _modifieddate = value; }
        }

        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return this._status; }
            set { _status = value; }
        }

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus
        {
            get { return this._screenStatus; }
            set { _screenStatus = value; }
        }

        [DataMember(Name = "Message")]
        public string Message
        {
            get { return this._message; }
            set { _message = value; }
        }

        [DataMember(Name = "NameofButton")]
        public string NameofButton
        {
            get { return this._nameofButton; }
            set { _nameofButton = value; }
        }

        [DataMember(Name = "Version")]
        public string Version
        {
            get { return this._version; }
            set { _version = value; }
        }
                              
        #endregion
    }

    /// <summary>
    /// Each template string is wrapped in an object, so a list of templates serializes as objects
    /// with a Templete key, not as bare strings.
    /// </summary>
    [DataContract]
    public class AssessmentTemplete
    {
        #region Variables
        string _templete;
        #endregion

        #region Property
        [DataMember(Name = "Templete")]
        public string Templete
        {
            get { return this._templete; }
            set { _templete = value; }
        }
        #endregion
    }

    /// <summary>
    /// Each entry holds one test's identifying codes plus one detail list per test kind. For
    /// special, gait and posture tests it also holds a second list typed
    /// FetchSavedSpecialTestResult, and all three of those lists share that one type.
    /// </summary>
    [DataContract]
    public class AssessmentTestTypeGridDetails
    {
        #region Variables

        string _clientcode;
        string _moduleCode;
        string _test;
        string _testName;
        string _version;
        string _templete;

        /// <summary>
        /// These public fields serialize under their own names. ROM, MMT, SC and coaching have only
        /// a detail list, while special, gait and posture each have a result list as well.
        /// </summary>
        [DataMember]
        public List<TestROM> AssessmentTestTypeROMDetails;
        [DataMember]
        public List<FetchSavedSpecialTestResult> AssessmentSpecialTestResult;
        [DataMember]
        public List<TestSpecial> AssessmentTestTypeSPECIALDetails;
        [DataMember]
        public List<TestMMT> AssessmentTestTypeMMTDetails;
        [DataMember]
        public List<FetchSavedSpecialTestResult> AssessmentTestTypeGAITResult;
        [DataMember]
        public List<TestGait> AssessmentTestTypeGAITDetails;
        [DataMember]
        public List<FetchSavedSpecialTestResult> AssessmentTestTypePOSTUREResult;
        [DataMember]
        public List<TestPosture> AssessmentTestTypePOSTUREDetails;
        [DataMember]
        public List<TestSC> AssessmentTestTypeSCDetails;
        [DataMember]
        public List<TestCoachingDes> AssessmentTestTypeCOACHINGDetails;

        #endregion

        #region Property

        /// <summary>
        /// The wire name Clientcode matches the one in AssessmentForms_DC, but the module code here
        /// is keyed ModuleCode, not Module.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return this._clientcode; }
            set { _clientcode = value; }
        }

        [DataMember(Name = "ModuleCode")]
        public string ModuleCode
        {
            get { return this._moduleCode; }
            set { _moduleCode = value; }
        }    

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return this._test; }
            set { _test = value; }
        }

        [DataMember(Name = "TestName")]
        public string TestName
        {
            get { return this._testName; }
            set { _testName = value; }
        }

        [DataMember(Name = "Version")]
        public string Version
        {
            get { return this._version; }
            set { _version = value; }
        }


         /// <summary>
         /// Templete appears both here and in AssessmentTemplete. They are separate members, and
         /// nothing in this file keeps them in step.
         /// </summary>
         [DataMember(Name = "Templete")]
         public string Templete
         {
             get { return this._templete; }
             set { _templete = value; }
         }
        #endregion
    }
}
