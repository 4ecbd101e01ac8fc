/*
 * Defines the serialized shapes for gait test data: TestGait_DC groups four TestGait lists with a
 * bool Status and a Message, and TestGait describes one test row. The lookup lists for side, units
 * and result reuse the same TestGait type, so each lookup entry has every row field available.
 * Wire names equal the member names, so only the Name strings fix the contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class TestGait_DC
    {
        [DataMember(Name = "lstTestGaitSide")]
        public List<TestGait> lstTestGaitSide;

        [DataMember(Name = "lstTestGaitUnits")]
        public List<TestGait> lstTestGaitUnits;

        [DataMember(Name = "lstTestGaitResult")]
        public List<TestGait> lstTestGaitResult;

        [DataMember(Name = "lstTestGait")]
        public List<TestGait> lstTestGait;

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }

    [DataContract]
    public class TestGait
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        [DataMember(Name = "Plane")]
        public string Plane { get; set; }

        [DataMember(Name = "Testname")]
        public string Testname { get; set; }

        [DataMember(Name = "Side")]
        public string Side { get; set; }

        [DataMember(Name = "SideName")]
        public string SideName { get; set; }

        [DataMember(Name = "Units")]
        public string Units { get; set; }

        [DataMember(Name = "UnitsName")]
        public string UnitsName { get; set; }

        [DataMember(Name = "Result")]
        public string Result { get; set; }

        [DataMember(Name = "ResultName")]
        public string ResultName { get; set; }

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

        /// <summary>
        /// This Status is a string, unlike the bool Status on TestGait_DC above, though both share
        /// the wire name Status.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }

        /// <summary>
        /// Separate result strings for right, left and center sit beside the single Result and
        /// ResultName pair; none of them is derived from another in this class.
        /// </summary>
        [DataMember(Name = "ResultRight")]
        public string ResultRight { get; set; }

        [DataMember(Name = "ResultLeft")]
        public string ResultLeft { get; set; }

        [DataMember(Name = "ResultCenter")]
        public string ResultCenter { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }

        [DataMember(Name = "Values")]
        public string Values { get; set; }

        /// <summary>
        /// This is a plain bool, so a payload without isIgnored deserializes as false.
        /// </summary>
        [DataMember(Name = "isIgnored")]
        public bool isIgnored { get; set; }

        [DataMember(Name = "Inference")]
        public string Inference { get; set; }

        /// <summary>
        /// Nests TestGait inside TestGait, so each entry may carry its own lstTestGaitCmbValues; a
        /// null list ends the nesting.
        /// </summary>
        [DataMember(Name = "lstTestGaitCmbValues")]
        public List<TestGait> lstTestGaitCmbValues { get; set; }

    }
}
