/*
 * Holds one test record for serialization, with each private field exposed through a property
 * whose DataMember Name sets its wire key. Besides the row values, it carries three public list
 * fields. One holds records of this same type, so a record can nest further records of the same
 * shape. The other two are header column and player-name lists, serialized under the same keys
 * that AssessmentTestBasis_TestMMT uses. Every value except the check flag is a string, and the
 * lists stay null until a caller assigns them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Only [DataMember] members are serialized. Because lstTestSpecialPosNeg holds this same type,
    /// the serializer descends into each nested record, and a record graph that loops back on
    /// itself raises a SerializationException unless object references are preserved.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_TestSpecial
    {
        private string playername;
        private string playercode;
        private string clientcode;
        private string columnname;
        private string testcode;
        private string region;
        private string testname;
        private string side;
        private string sideName;
        private string result;
        private string resultName;
        private string left;
        private string right;
        private string center;
        private string inference;
        private string remarks;
        private string recordstatus;
        private string createdby;
        private string createddate;
        private string modifiedby;
        private string modifieddate;
        private string status;
        private bool isCheckedValue;

        /// <summary>
        /// Each element is itself an AssessmentTestBasis_TestSpecial and may carry its own lists,
        /// so the nesting depth is set only by what the caller builds.
        /// </summary>
        [DataMember(Name = "lstTestSpecialPosNeg")]
        public List<AssessmentTestBasis_TestSpecial> lstTestSpecialPosNeg;

        /// <summary>
        /// Serialized under lstTestSROMHeader, the same key AssessmentTestBasis_TestMMT uses for
        /// its header list, so a client can read headers from either type with one key.
        /// </summary>
        [DataMember(Name = "lstTestSROMHeader")]
        public List<AssessmentTestBasis_Column> lstTestSspecialHeader;

        /// <summary>
        /// Serialized as lstTestPlayerName, again matching the other record's key rather than this
        /// field's name.
        /// </summary>
        [DataMember(Name = "lstTestPlayerName")]
        public List<AssessmentTestPlayerDetails_Column> lstTestspecialPlayerName;

        [DataMember(Name="Playername")]
        public string Playername
        {
            get { return playername; }
            set { playername = value; }
        }

        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return playercode; }
            set { playercode = value; }
        }

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }

        /// <summary>
        /// Columnname is declared next to the player fields, but serialized order follows the Name
        /// values alphabetically, not declaration order.
        /// </summary>
        [DataMember(Name = "Columnname")]
        public string Columnname
        {
            get { return columnname; }
            set { columnname = value; }
        }

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return testcode; }
            set { testcode = value; }
        }

        [DataMember(Name = "Region")]
        public string Region
        {
            get { return region; }
            set { region = value; }
        }

        [DataMember(Name = "Testname")]
        public string Testname
        {
            get { return testname; }
            set { testname = value; }
        }

        [DataMember(Name = "Side")]
        public string Side
        {
            get { return side; }
            set { side = value; }
        }

        /// <summary>
        /// SideName and Side are independent strings; nothing here derives one from the other.
        /// </summary>
        [DataMember(Name = "SideName")]
        public string SideName
        {
            get { return sideName; }
            set { sideName = value; }
        }

        [DataMember(Name = "Result")]
        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// ResultName is likewise set separately from Result, so both must be filled by the caller.
        /// </summary>
        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get { return resultName; }
            set { resultName = value; }
        }

        [DataMember(Name = "Left")]
        public string Left
        {
            get { return left; }
            set { left = value; }
        }

        [DataMember(Name = "Right")]
        public string Right
        {
            get { return right; }
            set { right = value; }
        }

        /// <summary>
        /// The key here is Center, as in AssessmentTestBasis_TestROM, not Central as in
        /// AssessmentTestBasis_TestMMT.
        /// </summary>
        [DataMember(Name = "Center")]
        public string Center
        {
            get { return center; }
            set { center = value; }
        }

        [DataMember(Name = "Inference")]
        public string Inference
        {
            get { return inference; }
            set { inference = value; }
        }

        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return recordstatus; }
            set { recordstatus = value; }
        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return createdby; }
            set { createdby = value; }
        }

        /// <summary>
        /// Created and modified dates are strings, so no date format or ordering between them is
        /// enforced.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return createddate; }
            set { createddate = value; }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return modifiedby; }
            set { modifiedby = value; }
        }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return modifieddate; }
            set { modifieddate = value; }
        }
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// The isChecked key maps to the isCheckedValue field, which is false until a caller sets
        /// it.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return isCheckedValue; }
            set { isCheckedValue = value; }
        }
    }
}
