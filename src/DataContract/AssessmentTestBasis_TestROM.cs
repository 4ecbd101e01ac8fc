/*
 * Holds one test record, with minimum, maximum and range values, as a serializable data contract.
 * Each private field is exposed through a property whose DataMember Name fixes the key used when
 * the object is written or read. Unlike the other two record classes, it carries no nested lists,
 * so each instance stands alone as one row. All values except the check flag are strings,
 * including the range figures, so numeric checks and arithmetic are left to code outside this
 * class.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Serialization is opt-in: only the properties carry [DataMember], so a property added without
    /// the attribute stays off the wire.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_TestROM
    {
        /// <summary>
        /// The backing fields are declared in a different order from the sibling classes.
        /// DataContractSerializer orders members alphabetically by Name when no Order is given, so
        /// the declaration order here does not change the output.
        /// </summary>
        private string clientcode;
        private string playername;
        private string playercode;
        private string testcode;
        private string joint;
        private string movement;
        private string side;
        private string sideName;
        private string minimumrange;
        private string maximumrange;
        private string ranges;
        private string unit;
        private string unitName;
        private string recordstatus;
        private string createdby;
        private string createddate;
        private string modifiedby;
        private string modifieddate;
        private string status;
        private string left;
        private string right;
        private string center;
        private string inference;
        private string remarks;
        private bool isCheckedValue;
        private string columnname;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }

        [DataMember(Name = "Playername")]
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

        [DataMember(Name = "Movement")]
        public string Movement
        {
            get { return movement; }
            set { movement = value; }
        }

        [DataMember(Name = "Side")]
        public string Side
        {
            get { return side; }
            set { side = value; }
        }

        [DataMember(Name = "SideName")]
        public string SideName
        {
            get { return sideName; }
            set { sideName = value; }
        }

        /// <summary>
        /// Minimumrange, Maximumrange and Ranges are separate strings. The class neither derives
        /// Ranges from the other two nor checks that the minimum is below the maximum, so callers
        /// keep them consistent.
        /// </summary>
        [DataMember(Name = "Minimumrange")]
        public string Minimumrange
        {
            get { return minimumrange; }
            set { minimumrange = value; }
        }

        [DataMember(Name = "Maximumrange")]
        public string Maximumrange
        {
            get { return maximumrange; }
            set { maximumrange = value; }
        }

        [DataMember(Name = "Ranges")]
        public string Ranges
        {
            get { return ranges; }
            set { ranges = value; }
        }

        /// <summary>
        /// Unit pairs with UnitName the way Side pairs with SideName: both strings are set
        /// independently.
        /// </summary>
        [DataMember(Name = "Unit")]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        [DataMember(Name = "UnitName")]
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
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
        /// Dates are plain strings, so whatever text a caller sets is serialized unchanged.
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
        /// This class uses the key Center where AssessmentTestBasis_TestMMT uses Central, so client
        /// code handling both records must read different keys.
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

        /// <summary>
        /// The wire key is isChecked while the field is isCheckedValue; the value is false until
        /// set.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return isCheckedValue; }
            set { isCheckedValue = value; }
        }

        /// <summary>
        /// Although the attribute is written without spaces, the key is still Columnname, matching
        /// the other record classes.
        /// </summary>
        [DataMember(Name="Columnname")]
        public string Columnname
        {
            get { return columnname; }
            set { columnname = value; }
        }
    }
}
