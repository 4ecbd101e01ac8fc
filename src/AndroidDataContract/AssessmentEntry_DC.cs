/*
 * Carries assessment entry data as a serializable record. Every property is a plain get/set over
 * its own private field, with no validation, defaults or logic, so nulls and empty strings pass
 * through unchanged. Unset strings read as null and Status reads as false. Each property has a
 * DataMember whose Name equals the property name, so where a serializer reads these attributes the
 * keys match the C# names. Besides flat text fields, an entry can hold a list of entries of its
 * own type and a list of grid detail rows, so one object can carry a whole tree of entries.
 */
using System;

using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.AndroidDataContract
{
    public class AssessmentEntry_DC
    {
        /// <summary>
        /// A public field, not a property, holding entries of this same type. Nothing limits how
        /// deep entries nest, and it stays null until a caller assigns a list.
        /// </summary>
        [DataMember(Name = "lstAssessMent")]
        public List<AssessmentEntry_DC> lstAssessMent;

        private List<AssessmentTestTypeGridDetails> _AssessmentTestTypeGridDetails;

        /// <summary>
        /// Defaults to false, so an object that was never filled in reads the same as one whose
        /// Status was set to false.
        /// </summary>
        private bool _Status;

        private String _Message;

        private String _AssessmentRegisterCode;

        private String _Assessmententrycode;

        private String _Clientcode;

        private String _Heading;


        /// <summary>
        /// Version, like the dates and Index below, is kept as text, and any parsing or ordering of
        /// these values is left to the code that reads them. String comparison of numbers differs
        /// from numeric order: "10" sorts before "9".
        /// </summary>
        private String _Version;
        private String _Module;
        private String _ModuleName;
        private String _Assessment;

        private String _AssessmentName;
        private String _Test;

        private String _TestName;
        private String _AssessmentTestType;

        private String _AssessmentTestTypeName;
        private String _Createdby;

        private String _Createddate;
        private String _Modifiedby;

        private String _Modifieddate;

        private String _ScreenStatus;
        private String _ChkexistsValue;
        private String _NameofButton;
        private String _Index;

        /// <summary>
        /// Holds rows of the grid details type. Like every list here it is not created in advance,
        /// so readers must handle null as well as empty.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeGridDetails")]
        public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails { get { return _AssessmentTestTypeGridDetails; } set { _AssessmentTestTypeGridDetails = value; } }

        [DataMember(Name = "Status")]
        public bool Status { get { return _Status; } set { _Status = value; } }

        [DataMember(Name = "Message")]
        public String Message { get { return _Message; } set { _Message = value; } }

        [DataMember(Name = "AssessmentRegisterCode")]
        public String AssessmentRegisterCode { get { return _AssessmentRegisterCode; } set { _AssessmentRegisterCode = value; } }

        [DataMember(Name = "Assessmententrycode")]
        public String Assessmententrycode { get { return _Assessmententrycode; } set { _Assessmententrycode = value; } }

        [DataMember(Name = "Clientcode")]
        public String Clientcode { get { return _Clientcode; } set { _Clientcode = value; } }

        [DataMember(Name = "Heading")]
        public String Heading { get { return _Heading; } set { _Heading = value; } }
        [DataMember(Name = "Version")]
        public String Version { get { return _Version; } set { _Version = value; } }
        [DataMember(Name = "Module")]
        public String Module { get { return _Module; } set { _Module = value; } }
        [DataMember(Name = "ModuleName")]
        public String ModuleName { get { return _ModuleName; } set { _ModuleName = value; } }
        [DataMember(Name = "Assessment")]
        public String Assessment { get { return _Assessment; } set { _Assessment = value; } }
        [DataMember(Name = "AssessmentName")]
        public String AssessmentName { get { return _AssessmentName; } set { _AssessmentName = value; } }
        [DataMember(Name = "Test")]
        public String Test { get { return _Test; } set { _Test = value; } }
        [DataMember(Name = "TestName")]
        public String TestName { get { return _TestName; } set { _TestName = value; } }

        /// <summary>
        /// The audit fields keep dates as strings, so their format is whatever the sender wrote; no
        /// conversion to DateTime happens here.
        /// </summary>
        [DataMember(Name = "Createdby")]
        public String Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }

        [DataMember(Name = "Createddate")]
        public String Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }

        [DataMember(Name = "Modifiedby")]
        public String Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }

        [DataMember(Name = "Modifieddate")]
        public String Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }

        [DataMember(Name = "ScreenStatus")]
        public String ScreenStatus
        {
            get { return _ScreenStatus; }
            set { _ScreenStatus = value; }
        }

        [DataMember(Name = "ChkexistsValue")]
        public String ChkexistsValue
        {
            get { return _ChkexistsValue; }
            set { _ChkexistsValue = value; }
        }

        [DataMember(Name = "NameofButton")]
        public String NameofButton
        {
            get { return _NameofButton; }
            set { _NameofButton = value; }
        }

        /// <summary>
        /// Index is a string, so "2" and "02" are different values to any equality check.
        /// </summary>
        [DataMember(Name = "Index")]
        public String Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        [DataMember(Name = "AssessmentTestType")]
        public String AssessmentTestType
        {
            get { return _AssessmentTestType; }
            set { _AssessmentTestType = value; }
        }

        [DataMember(Name = "AssessmentTestTypeName")]
        public String AssessmentTestTypeName
        {
            get { return _AssessmentTestTypeName; }
            set { _AssessmentTestTypeName = value; }
        }
    }
}
