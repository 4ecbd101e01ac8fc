/*
 * Defines a flat serializable record for one gait test entry, plus a list of records of the same
 * type. Every member except isChecked is a string, and only members marked DataMember take part in
 * data contract serialization. Each wire name matches its C# name, so renaming a property changes
 * nothing on the wire unless its Name changes too. The class has no logic: it keeps no invariants,
 * and nothing in it parses or checks the text values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestBasis_TestGait
    {
        /// <summary>
        /// A public field, not a property, typed as a list of this same class, so a record can
        /// carry nested records. It stays null unless assigned, and each nested record may hold its
        /// own list in turn.
        /// </summary>
        [DataMember(Name = "lstTestGaitCmbValues")]
        public List<AssessmentTestBasis_TestGait> lstTestGaitCmbValues;

        [DataMember(Name = "Playername")]
        public string Playername
        {
            get;
            set;
        }
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get;
            set;
        }
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get;
            set;
        }
        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get;
            set;
        }
        [DataMember(Name = "Plane")]
        public string Plane
        {
            get;
            set;
        }
        [DataMember(Name = "Testname")]
        public string Testname
        {
            get;
            set;
        }
        [DataMember(Name = "Side")]
        public string Side
        {
            get;
            set;
        }
        [DataMember(Name = "SideName")]
        public string SideName
        {
            get;
            set;
        }
        [DataMember(Name = "Units")]
        public string Units
        {
            get;
            set;
        }
        [DataMember(Name = "UnitsName")]
        public string UnitsName
        {
            get;
            set;
        }
        [DataMember(Name = "Result")]
        public string Result
        {
            get;
            set;
        }
        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get;
            set;
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get;
            set;
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get;
            set;
        }
        /// <summary>
        /// Dates are plain strings here, so their format depends only on whatever sets them, and no
        /// date conversion happens in this class.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get;
            set;
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get;
            set;
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get;
            set;
        }
        [DataMember(Name = "Status")]
        public string Status
        {
            get;
            set;
        }
        /// <summary>
        /// This is the only non-string member, so a missing value deserializes as false, while
        /// missing string members stay null.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get;
            set;
        }
        [DataMember(Name = "Left")]
        public string Left
        {
            get;
            set;
        }
        [DataMember(Name = "Right")]
        public string Right
        {
            get;
            set;
        }
        [DataMember(Name = "Central")]
        public string Central
        {
            get;
            set;
        }
        [DataMember(Name = "Columnname")]
        public string Columnname
        {
            get;
            set;
        }
        [DataMember(Name = "Value")]
        public string Value
        {
            get;
            set;
        }
    }
}
