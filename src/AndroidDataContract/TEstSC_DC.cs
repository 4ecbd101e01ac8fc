/*
 * Defines the serialized shapes for TestSC results: TestSC_DC wraps four lists plus a Status flag
 * and a Message, and TestSC holds one row with its trial values. The four lists are typed as
 * DataContract.TestSC, which from this namespace binds to the TestSC in ALRILIX.DataContract, not
 * to the TestSC declared further down here. All wire names are set explicitly and equal the member
 * names. Renaming a member therefore leaves the serialized form unchanged, while editing a Name
 * string breaks existing clients.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class TestSC_DC
    {
        /// <summary>
        /// These are public fields rather than properties, but DataMember still serializes them; a
        /// list absent from the payload stays null after deserialization.
        /// </summary>
        [DataMember(Name = "lstTestSCSide")]
        public List<DataContract.TestSC> lstTestSCSide;

        [DataMember(Name = "lstTestSCUnit")]
        public List<DataContract.TestSC> lstTestSCUnit;

        [DataMember(Name = "lstTestSCScoreEvalution")]
        public List<DataContract.TestSC> lstTestSCScoreEvalution;

        [DataMember(Name = "lstTestSC")]
        public List<DataContract.TestSC> lstTestSC;

        /// <summary>
        /// This Status is a bool, while the Status member on TestSC below is a string, so the same
        /// wire name carries different types at the two levels.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }


    }

    [DataContract]
    public class TestSC
    {

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        [DataMember(Name = "Component")]
        public string Component { get; set; }

        [DataMember(Name = "Testname")]
        public string Testname { get; set; }

        [DataMember(Name = "Side")]
        public string Side { get; set; }

        [DataMember(Name = "SideName")]
        public string SideName { get; set; }

        [DataMember(Name = "Nooftrials")]
        public string Nooftrials { get; set; }

        [DataMember(Name = "Units")]
        public string Units { get; set; }

        [DataMember(Name = "UnitsName")]
        public string UnitsName { get; set; }

        [DataMember(Name = "Scoreevaluation")]
        public string Scoreevaluation { get; set; }

        [DataMember(Name = "ScoreevaluationName")]
        public string ScoreevaluationName { get; set; }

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

        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }

        /// <summary>
        /// Nine fixed decimal slots hold trial values; a trial missing from the payload reads as 0,
        /// which cannot be told apart from a recorded zero.
        /// </summary>
        [DataMember(Name = "Trails1")]
        public decimal Trails1 { get; set; }

        [DataMember(Name = "Trails2")]
        public decimal Trails2 { get; set; }

        [DataMember(Name = "Trails3")]
        public decimal Trails3 { get; set; }

        [DataMember(Name = "Trails4")]
        public decimal Trails4 { get; set; }

        [DataMember(Name = "Trails5")]
        public decimal Trails5 { get; set; }

        [DataMember(Name = "Trails6")]
        public decimal Trails6 { get; set; }

        [DataMember(Name = "Trails7")]
        public decimal Trails7 { get; set; }

        [DataMember(Name = "Trails8")]
        public decimal Trails8 { get; set; }

        [DataMember(Name = "Trails9")]
        public decimal Trails9 { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }
    }
}
