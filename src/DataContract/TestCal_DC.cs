/*
 * Declares serializable containers: TestCal_DC holds a bool Status, a Message and seven lists of
 * AssessmentEntryTestCal rows, one list per key name. Each AssessmentEntryTestCal row holds a
 * client code, module code, test code, nine Trail strings and a Value, all plain strings with no
 * checking or conversion. Only members marked DataMember are serialized, under the Name given in
 * the attribute, so the wire names stay fixed even if the C# names change.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// None of the lists is initialized when an instance is created in code, and
    /// DataContractSerializer runs no constructor on deserialization, so any list absent from the
    /// incoming data stays null; check or assign a list before adding to it.
    /// </summary>
    [DataContract]
    public class TestCal_DC
    {
        /// <summary>
        /// _status defaults to false, so an instance whose Status is never set, or whose data omits
        /// it, reports false.
        /// </summary>
        private bool _status;
        private string _message;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get
            {
                return _status;
            }
            set
            {
                this._status = value;
            }
        }

        [DataMember(Name = "Message")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                this._message = value;
            }
        }
        /// <summary>
        /// The lists are public fields rather than properties, which DataMember serializes the same
        /// way; all seven share one element type and are told apart only by their key names.
        /// </summary>
        [DataMember(Name = "lstTestROM")]
        public List<AssessmentEntryTestCal> lstTestROM;


        [DataMember(Name = "lstTestSpecial")]
        public List<AssessmentEntryTestCal> lstTestSpecial;

        [DataMember(Name = "lstTestMMT")]
        public List<AssessmentEntryTestCal> lstTestMMT;

        [DataMember(Name = "lstTestGait")]
        public List<AssessmentEntryTestCal> lstTestGait;

        [DataMember(Name = "lstTestPosture")]
        public List<AssessmentEntryTestCal> lstTestPosture;

        [DataMember(Name = "lstTestSC")]
        public List<AssessmentEntryTestCal> lstTestSC;

        [DataMember(Name = "lstTestCoachingKPI")]
        public List<AssessmentEntryTestCal> lstTestCoachingKPI;


    }

    /// <summary>
    /// Every member is a string, so Trail values and Value travel as text; any parsing or range
    /// check must be done by whoever reads them.
    /// </summary>
    [DataContract]
    public class AssessmentEntryTestCal
    {
        private string _clientcode;
        private string _moduleCode;
        private string _testcode;
        private string _trail1;
        private string _trail2;
        private string _trail3;
        private string _trail4;
        private string _trail5;
        private string _trail6;
        private string _trail7;
        private string _trail8;
        private string _trail9;
        private string _value;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return _clientcode;
            }
            set
            {
                this._clientcode = value;
            }
        }

        [DataMember(Name = "ModuleCode")]
        public string ModuleCode
        {
            get
            {
                return _moduleCode;
            }
            set
            {
                this._moduleCode = value;
            }
        }

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get
            {
                return _testcode;
            }
            set
            {
                this._testcode = value;
            }
        }
        /// <summary>
        /// Trail1 through Trail9 are nine fixed slots rather than a collection, so a tenth needs a
        /// new field, property and DataMember name. Unset slots stay null and, with default
        /// settings, are still written out as null.
        /// </summary>
        [DataMember(Name = "Trail1")]
        public string Trail1
        {
            get
            {
                return _trail1;
            }
            set
            {
                this._trail1 = value;
            }
        }
        [DataMember(Name = "Trail2")]
        public string Trail2
        {
            get
            {
                return _trail2;
            }
            set
            {
                this._trail2 = value;
            }
        }

        [DataMember(Name = "Trail3")]
        public string Trail3
        {
            get
            {
                return _trail3;
            }
            set
            {
                this._trail3 = value;
            }
        }
        [DataMember(Name = "Trail4")]
        public string Trail4
        {
            get
            {
                return _trail4;
            }
            set
            {
                this._trail4 = value;
            }
        }

        [DataMember(Name = "Trail5")]
        public string Trail5
        {
            get
            {
                return _trail5;
            }
            set
            {
                this._trail5 = value;
            }
        }

        [DataMember(Name = "Trail6")]
        public string Trail6
        {
            get
            {
                return _trail6;
            }
            set
            {
                this._trail6 = value;
            }
        }

        [DataMember(Name = "Trail7")]
        public string Trail7
        {
            get
            {
                return _trail7;
            }
            set
            {
                this._trail7 = value;
            }
        }

        [DataMember(Name = "Trail8")]
        public string Trail8
        {
            get
            {
                return _trail8;
            }
            set
            {
                this._trail8 = value;
            }
        }

        [DataMember(Name = "Trail9")]
        public string Trail9
        {
            get
            {
                return _trail9;
            }
            set
            {
                this._trail9 = value;
            }
        }

        /// <summary>
        /// Value is kept apart from the Trail slots; nothing here derives it from them, so it holds
        /// whatever the sender set.
        /// </summary>
        [DataMember(Name = "Value")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                this._value = value;
            }
        }
    }

}
