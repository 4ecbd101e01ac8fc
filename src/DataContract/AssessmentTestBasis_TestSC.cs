/*
 * Defines a flat serializable record for one test entry, with up to ten trial values held in
 * fixed, separately named slots. Unlike the gait and posture records, it has no nested list, so
 * each instance stands alone. All members are strings except the isChecked flag, each is
 * serialized under the name in its DataMember attribute, and the class holds no logic or checks.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class AssessmentTestBasis_TestSC
    {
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
        [DataMember(Name = "Component")]
        public string Component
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
        /// <summary>
        /// This count is held as text, not a number, and nothing in the class links it to how many
        /// of the Trail1 to Trail10 slots are filled. For example, Nooftrials "3" with Trail4 set
        /// is accepted as is.
        /// </summary>
        [DataMember(Name = "Nooftrials")]
        public string Nooftrials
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
        /// <summary>
        /// Scoreevaluation and ScoreevaluationName are separate strings, and setting one does not
        /// set the other.
        /// </summary>
        [DataMember(Name = "Scoreevaluation")]
        public string Scoreevaluation
        {
            get;
            set;
        }
        [DataMember(Name = "ScoreevaluationName")]
        public string ScoreevaluationName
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
        /// Because this is a bool, an absent value reads as false rather than null, unlike every
        /// other member here.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get;
            set;
        }
        /// <summary>
        /// The ten slots are fixed members rather than a list, so holding more trials means adding
        /// members. The wire names are exactly Trail1 to Trail10, so changing a Name breaks
        /// payloads that use the old one.
        /// </summary>
        [DataMember(Name = "Trail1")]
        public string Trail1
        {
            get;
            set;
        }
        [DataMember(Name = "Trail2")]
        public string Trail2
        {
            get;
            set;
        }
        [DataMember(Name = "Trail3")]
        public string Trail3
        {
            get;
            set;
        }
        [DataMember(Name = "Trail4")]
        public string Trail4
        {
            get;
            set;
        }
        [DataMember(Name = "Trail5")]
        public string Trail5
        {
            get;
            set;
        }
        [DataMember(Name = "Trail6")]
        public string Trail6
        {
            get;
            set;
        }
        [DataMember(Name = "Trail7")]
        public string Trail7
        {
            get;
            set;
        }
        [DataMember(Name = "Trail8")]
        public string Trail8
        {
            get;
            set;
        }
        [DataMember(Name = "Trail9")]
        public string Trail9
        {
            get;
            set;
        }
        /// <summary>
        /// This is the last trial slot, and a trial beyond the tenth has no place in this record.
        /// </summary>
        [DataMember(Name = "Trail10")]
        public string Trail10
        {
            get;
            set;
        }
    }
}
