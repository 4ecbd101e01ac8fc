/*
 * Carries one test record for DataContractSerializer. Each private field is exposed through a
 * property, and the property's DataMember Name sets the key used on the wire. Beside the row
 * values, two public list fields can carry a header column list and a player-name list alongside
 * the record, so one object can hold both. Every value except the check flag is a string, so
 * dates, codes and sides travel as text and any parsing is left to the code that reads them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Because the class is marked [DataContract], only members with [DataMember] are serialized;
    /// the private backing fields carry no attribute and reach the wire only through their
    /// properties.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_TestMMT
    {
        private string playername;
        private string playercode;
        private string clientcode;
        private string testcode;
        private string joint;
        private string motion;
        private string muscle;
        private string side;
        private string sideName;
        private string result;
        private string resultName;
        private string recordstatus;
        private string createdby;
        private string createddate;
        private string modifiedby;
        private string modifieddate;
        private string status;
        private bool isCheckedValue;
        private string left;
        private string right;
        private string central;
        private string columnname;

        /// <summary>
        /// The wire key is lstTestSROMHeader, not the field name, so a client reading this list
        /// must look for that key. It stays null unless a caller assigns it, and a null list is
        /// written as null rather than as an empty array.
        /// </summary>
        [DataMember(Name = "lstTestSROMHeader")]
        public List<AssessmentTestBasis_Column> lstTestGaintlHeader;

        /// <summary>
        /// Serialized under lstTestPlayerName, so renaming the field leaves the wire key unchanged,
        /// while changing this Name breaks callers that read the old key.
        /// </summary>
        [DataMember(Name = "lstTestPlayerName")]
        public List<AssessmentTestPlayerDetails_Column> lstTestGaintPlayerName;

        /// <summary>
        /// Each Name repeats its property name exactly, casing included, so clients must match keys
        /// such as Playername rather than PlayerName.
        /// </summary>
        [DataMember(Name="Playername")]
        public string Playername
        {
            get { return playername; }
            set { playername= value; }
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

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return testcode; }
            set { testcode = value; }
        }

        [DataMember(Name = "Joint")]
        public string Joint
        {
            get { return joint; }
            set { joint = value; }
        }

        [DataMember(Name = "Motion")]
        public string Motion
        {
            get { return motion; }
            set { motion = value; }
        }

        [DataMember(Name = "Muscle")]
        public string Muscle
        {
            get { return muscle; }
            set { muscle = value; }
        }

        [DataMember(Name = "Side")]
        public string Side
        {
            get { return side; }
            set { side = value; }
        }

        /// <summary>
        /// SideName is a separate string from Side and nothing here keeps the two in step, so
        /// whoever fills the record sets both.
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
        /// ResultName is set independently of Result in the same way as SideName and Side.
        /// </summary>
        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get { return resultName; }
            set { resultName = value; }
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
        /// Dates are held as strings, so no format is enforced; the text passes through
        /// serialization exactly as it was set.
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
        /// The wire key isChecked differs from the backing field isCheckedValue; being a bool, the
        /// flag defaults to false when never set and is the only value here that cannot be null.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return isCheckedValue; }
            set { isCheckedValue = value; }
        }

        /// <summary>
        /// Left, Right and Central are independent strings with no link to Side, and this class
        /// does not check which of them is filled.
        /// </summary>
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


        [DataMember(Name = "Central")]
        public string Central
        {
            get { return central; }
            set { central = value; }
        }

        /// <summary>
        /// Columnname is a plain string; nothing here ties it to the entries of the header list
        /// above.
        /// </summary>
        [DataMember(Name = "Columnname")]
        public string Columnname
        {
            get { return columnname; }
            set { columnname = value; }
        }
    }
}
