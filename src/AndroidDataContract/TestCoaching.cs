/*
 * Defines the serialized shapes of a coaching record keyed by client and test code. TestCoaching
 * carries one record's audit fields, a Status flag and a Message, plus two lists of
 * TestCoachingDes entries. TestCoachingDes carries per-entry fields and a nested list of its own
 * type. Only members marked DataMember are written or read, each under the Name given in its
 * attribute rather than its C# name. Dates and codes travel as plain strings, and no member checks
 * or converts what it holds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// With no Namespace on the attribute, the XML namespace is derived from the CLR namespace, so
    /// moving this class to another namespace changes its XML contract even if every member stays
    /// the same.
    /// </summary>
    [DataContract()]
    public class TestCoaching
    {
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

        private string _Kpi;

        [DataMember(Name = "Kpi")]
        public string Kpi
        {
            get { return _Kpi; }
            set { _Kpi = value; }
        }

        private string _Description;

        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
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
        /// Createddate and Modifieddate are strings, so their format is whatever the sender writes
        /// and nothing here parses them.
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


        private string _ScreenStatus;

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus
        {
            get { return _ScreenStatus; }
            set { _ScreenStatus = value; }
        }

        /// <summary>
        /// A bool absent from an incoming payload keeps its default false, so an omitted Status
        /// cannot be told apart from an explicit false.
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

       



        /// <summary>
        /// Public fields are serialized too because DataMember applies to fields as well as
        /// properties; if the payload omits the key, the field stays null, so check it before
        /// iterating.
        /// </summary>
        [DataMember(Name = "lstTestCoachingKPI")]
        public List<TestCoachingDes> lstTestCoachingKPI;

        /// <summary>
        /// Same element type as the KPI list; this wire key is also used by TestCoachingDes for its
        /// nested list.
        /// </summary>
        [DataMember(Name = "lstTestCoachingDESCRIPTION")]
        public List<TestCoachingDes> lstTestCoachingDESCRIPTION;

    }

    /// <summary>
    /// Serves as the entry type for both lists on TestCoaching and for its own nested list, so
    /// entries can nest to any depth. Without IsReference on the contract, an instance reached
    /// twice is written twice, and one that contains itself cannot be serialized.
    /// </summary>
    [DataContract()]
    public class TestCoachingDes
    {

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

        private string _Kpi;

        [DataMember(Name = "Kpi")]
        public string Kpi
        {
            get { return _Kpi; }
            set { _Kpi = value; }
        }

        private string _Description;

        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private string _Createdby;

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }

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


        /// <summary>
        /// IUDStatus and Remarks have no counterpart on TestCoaching, so these values exist only at
        /// entry level.
        /// </summary>
        private string _IUDStatus;

        [DataMember(Name = "IUDStatus")]
        public string IUDStatus
        {
            get { return _IUDStatus; }
            set { _IUDStatus = value; }
        }

        private string _Remarks;

        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        /// <summary>
        /// Keeps the lower-case wire key given in its attribute; a missing key leaves false.
        /// </summary>
        private bool _isChecked;

        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        /// <summary>
        /// A field, not a property, that stays null unless the sender includes the key; it holds
        /// the next level of entries of this same type.
        /// </summary>
        [DataMember(Name = "lstTestCoachingDESCRIPTION")]
        public List<TestCoachingDes> lstTestCoachingDESCRIPTION;

        
    }
}
