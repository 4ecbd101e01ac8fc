/*
 * Defines TestMMT, a serializable record for one test entry: client and test codes, joint, motion
 * and muscle, side and result codes each paired with a name, Left, Right, Center and Value,
 * remarks, an inference, and created/modified audit fields. Every property only forwards to its
 * private backing field, so whatever a caller or the serializer sets comes back unchanged, with no
 * validation or conversion. Each property carries an explicit DataMember name equal to the
 * property name, and every member is a string except the boolean isChecked.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Marked as a data contract, so only members carrying DataMember are serialized: all
    /// twenty-two properties are, and the private backing fields themselves are not.
    /// </summary>
    [DataContractAttribute]
    public class TestMMT
    {
        private string _Clientcode;
        private string _Testcode;
        private string _Joint;
        private string _Motion;
        private string _Muscle;
        private string _Side;
        /// <summary>
        /// Side and Result each come as a code plus a separate name field, and nothing here derives
        /// one from the other, so each half of a pair is set independently and can be left out of
        /// step.
        /// </summary>
        private string _SideName;
        private string _Result;
        private string _ResultName;
        private string _Recordstatus;
        private string _Createdby;
        /// <summary>
        /// Createddate and Modifieddate are strings, so no date parsing or format check happens
        /// here and the text round-trips exactly as supplied.
        /// </summary>
        private string _Createddate;
        private string _Modifiedby;
        private string _Modifieddate;
        private string _Status;
        /// <summary>
        /// The only non-string field, so it defaults to false when never set, while every string
        /// field defaults to null.
        /// </summary>
        private bool _isChecked;
        private string _Left;
        private string _Right;
        private string _Center;
        private string _Value;
        private string _Remarks;
        private string _Inference;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return _Testcode; }
            set { _Testcode = value; }
        }
        [DataMember(Name = "Joint")]
        public string Joint
        {
            get { return _Joint; }
            set { _Joint = value; }
        }

        [DataMember(Name = "Motion")]
        public string Motion
        {
            get { return _Motion; }
            set { _Motion = value; }
        }

        [DataMember(Name = "Muscle")]
        public string Muscle
        {
            get { return _Muscle; }
            set { _Muscle = value; }
        }

        [DataMember(Name = "Side")]
        public string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }
        [DataMember(Name = "SideName")]
        public string SideName
        {
            get { return _SideName; }
            set { _SideName = value; }
        }
        [DataMember(Name = "Result")]
        public string Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get { return _ResultName; }
            set { _ResultName = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// The wire key keeps the lower-case spelling isChecked because Name is given explicitly;
        /// renaming the property leaves the key alone, but editing Name changes what every client
        /// must send and read.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }
        [DataMember(Name = "Left")]
        public string Left
        {
            get { return _Left; }
            set { _Left = value; }
        }
        [DataMember(Name = "Right")]
        public string Right
        {
            get { return _Right; }
            set { _Right = value; }
        }
        [DataMember(Name = "Center")]
        public string Center
        {
            get { return _Center; }
            set { _Center = value; }
        }
        [DataMember(Name = "Value")]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        [DataMember(Name = "Inference")]
        public string Inference
        {
            get { return _Inference; }
            set { _Inference = value; }
        }

    }
}
