/*
 * Defines the serializable shapes for test posture data. TestPosture_DC wraps four lists of
 * TestPosture rows together with a boolean Status and a Message, and each TestPosture holds one
 * row of codes, display names, results and audit fields. Only members marked [DataMember] go into
 * the payload, under the Name given, so the private backing fields stay out, and renaming a
 * property in C# leaves its wire name unchanged. No member does more than store its value, so any
 * rule about content rests with the code that fills these objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class TestPosture_DC
    {
        /// <summary>
        /// Four separate lists let one response carry different sets of TestPosture rows. Each list
        /// stays null unless assigned, and a null list is written as null rather than as an empty
        /// array.
        /// </summary>
        [DataMember(Name = "lstTestPostureSide")]
        public List<TestPosture> lstTestPostureSide;
        [DataMember(Name = "lstTestPostureUnits")]
        public List<TestPosture> lstTestPostureUnits;
        [DataMember(Name = "lstTestPostureResult")]
        public List<TestPosture> lstTestPostureResult;
        [DataMember(Name = "lstTestPosture")]
        public List<TestPosture> lstTestPosture;

        /// <summary>
        /// Status here is a bool, while TestPosture.Status is a string under the same wire name, so
        /// a client reading "Status" must know which of the two objects it holds.
        /// </summary>
        private bool _Status;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private string _Message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }

    [DataContract]
    public class TestPosture
    {

        /// <summary>
        /// Each TestPosture can hold a list of further TestPosture objects, so a payload may nest
        /// rows inside rows to any depth.
        /// </summary>
        [DataMember(Name = "lstTestPostureCmbValues")]
        public List<TestPosture> lstTestPostureCmbValues;

        private string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        private string _Testcode;
        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return _Testcode; }
            set { _Testcode = value; }
        }
        private string _View;
        [DataMember(Name = "View")]
        public string View
        {
            get { return _View; }
            set { _View = value; }
        }
        private string _Region;
        [DataMember(Name = "Region")]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }
        /// <summary>
        /// Side, Units and Result each have a matching ...Name property. Each pair is two
        /// independent strings, so setting the code does not fill in the name, and the two can
        /// disagree.
        /// </summary>
        private string _Side;
        [DataMember(Name = "Side")]
        public string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }
        private string _SideName;
        [DataMember(Name = "SideName")]
        public string SideName
        {
            get { return _SideName; }
            set { _SideName = value; }
        }
        private string _Units;
        [DataMember(Name = "Units")]
        public string Units
        {
            get { return _Units; }
            set { _Units = value; }
        }
        private string _UnitsName;
        [DataMember(Name = "UnitsName")]
        public string UnitsName
        {
            get { return _UnitsName; }
            set { _UnitsName = value; }
        }

        private string _Result;
        [DataMember(Name = "Result")]
        public string Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private string _ResultName;
        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get { return _ResultName; }
            set { _ResultName = value; }
        }
        private string _Recordstatus;
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        private string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        /// <summary>
        /// The created and modified dates are plain strings, so no date format or parse check
        /// applies here, and whatever text is set is sent as is.
        /// </summary>
        private string _Createddate;
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        private string _Modifiedby;
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        private string _Modifieddate;
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
        private string _Status;
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// isChecked and isIgnored default to false and OrderNo to 0 when not set, and those
        /// defaults are still written out. The receiving side therefore cannot tell an unset value
        /// from an explicit false or 0.
        /// </summary>
        private bool _isChecked;
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }
        private int _OrderNo;
        [DataMember(Name = "OrderNo")]
        public int OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }

        /// <summary>
        /// ResultRight, ResultLeft and ResultCenter hold three results side by side as separate
        /// strings, next to the single Result code above. Nothing here links them or keeps them in
        /// step.
        /// </summary>
        private string _ResultRight;
        [DataMember(Name = "ResultRight")]
        public string ResultRight
        {
            get { return _ResultRight; }
            set { _ResultRight = value; }
        }
        private string _ResultLeft;
        [DataMember(Name = "ResultLeft")]
        public string ResultLeft
        {
            get { return _ResultLeft; }
            set { _ResultLeft = value; }
        }
        private string _ResultCenter;
        [DataMember(Name = "ResultCenter")]
        public string ResultCenter
        {
            get { return _ResultCenter; }
            set { _ResultCenter = value; }
        }

        private string _Remarks;
        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        private string _Values;
        [DataMember(Name = "Values")]
        public string Values
        {
            get { return _Values; }
            set { _Values = value; }
        }
        private string _Inference;
        [DataMember(Name = "Inference")]
        public string Inference
        {
            get { return _Inference; }
            set { _Inference = value; }
        }
        private bool _isIgnored;
        [DataMember(Name = "isIgnored")]
        public bool isIgnored
        {
            get { return _isIgnored; }
            set { _isIgnored = value; }
        }
    }
}
