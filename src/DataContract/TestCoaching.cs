/*
 * Describes test-coaching data for serialization: TestCoaching holds one client and test pairing
 * with audit strings and two lists of TestCoachingDes items, and TestCoachingDes holds per-item
 * KPI or description text with checked and ignored flags. TestCoachingDes can nest more
 * TestCoachingDes items through its own lstTestCoachingDESCRIPTION list, so the type forms a tree.
 * Status and Message travel alongside the data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class TestCoaching
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        [DataMember(Name = "Kpi")]
        public string Kpi { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        /// <summary>
        /// Created and modified dates are plain strings, so their format is whatever the sender
        /// writes; nothing here parses them.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }

        /// <summary>
        /// Both lists use TestCoachingDes as their element type and stay null until assigned, since
        /// the fields have no initializer.
        /// </summary>
        [DataMember(Name = "lstTestCoachingKPI")]
        public List<TestCoachingDes> lstTestCoachingKPI;

        [DataMember(Name = "lstTestCoachingDESCRIPTION")]
        public List<TestCoachingDes> lstTestCoachingDESCRIPTION;

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus { get; set; }


        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }

    [DataContract]
    public class TestCoachingDes
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }

        [DataMember(Name = "Kpi")]
        public string Kpi { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }

        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }

        /// <summary>
        /// Each description item may hold child items of its own type, so nesting depth is set only
        /// by the data.
        /// </summary>
        [DataMember(Name = "lstTestCoachingDESCRIPTION")]
        public List<TestCoachingDes> lstTestCoachingDESCRIPTION;

        /// <summary>
        /// OrderNo is an int, so an item read without it keeps the default 0.
        /// </summary>
        [DataMember(Name = "OrderNo")]
        public int OrderNo { get; set; }

        [DataMember(Name = "isIgnored")]
        public bool isIgnored { get; set; }
    }
}
