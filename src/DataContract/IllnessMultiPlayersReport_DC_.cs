/*
 * Defines the data passed for an illness report that covers several players. The outer contract
 * carries the filter values (client code, player codes, date range and month-year) and ten
 * separately typed lists of report rows. IllnessMultiDataReport declares the same filter members
 * again, so each row can carry the criteria it was produced under. Almost every scalar member is
 * typed object, so any value can be stored, and readers must cast it back to the type they expect.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class IllnessMultiPlayerDataReport_DC
    {
        #region
        /// <summary>
        /// Under DataContract serialization only members marked DataMember are written. The Name
        /// given here sets the wire key, which does not have to match the C# member name.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public object Clientcode { get; set; }
        [DataMember(Name = "PlayerCodes")]
        public IEnumerable<string> PlayerCodes { get; set; }
        [DataMember(Name = "ToDate")]
        public object ToDate { get; set; }
        [DataMember(Name = "MonthYear")]
        public object MonthYear { get; set; }
        [DataMember(Name = "FromDate")]
        public object FromDate { get; set; }
        /// <summary>
        /// Views 1 and 2 are public fields rather than properties. They are still serialized
        /// because they carry DataMember. Like the other lists, they stay null until a caller
        /// assigns them.
        /// </summary>
        [DataMember(Name = "lstMultiPlayerDailyView1")]
        public List<IllnessMultiDataReport> lstMultiPlayerDailyView1;
        [DataMember(Name = "lstMultiPlayerDailyView2")]
        public List<IllnessMultiDataReport1> lstMultiPlayerDailyView2;
        [DataMember(Name = "lstMultiPlayerDailyView3")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView3 { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView4")]
        public List<IllnessMultiDataReport3> lstMultiPlayerDailyView4 { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView5")]
        public List<IllnessMultiDataReport4> lstMultiPlayerDailyView5 { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView6")]
        public List<IllnessMultiDataReport5> lstMultiPlayerDailyView6 { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView7")]
        public List<IllnessMultiDataReport6> lstMultiPlayerDailyView7 { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView8")]
        public List<IllnessMultiDataReport7> lstMultiPlayerDailyView8 { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView9")]
        public List<IllnessMultiDataReport8> lstMultiPlayerDailyView9 { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView10")]
        public List<IllnessMultiDataReport9> lstMultiPlayerDailyView10 { get; set; }

        /// <summary>
        /// Playercode1 through PlayerName have no DataMember attribute. Because the class is opted
        /// into DataContract, they are left out of the serialized form and exist only in memory.
        /// </summary>
        public object Playercode1 { get; set; }

        public object IllnessCode1 { get; set; }

        public object Date1 { get; set; }

        public object Dateofrecovery1 { get; set; }

        public object PlayerName { get; set; }
        /// <summary>
        /// This member is serialized, unlike the similarly named Playercode1 above. The two hold
        /// separate values, and nothing here keeps them in step.
        /// </summary>
        [DataMember(Name = "PlayerCode")]
        public object PlayerCode { get; set; }
        #endregion
    }


    /// <summary>
    /// One row of the first daily view: an event with its start and end, plus its own copy of the
    /// filter fields from the outer contract.
    /// </summary>
    public class IllnessMultiDataReport
    {
        [DataMember(Name = "EventName")]
        public object EventName { get; set; }
        [DataMember(Name = "StartDate")]
        public object StartDate { get; set; }
        [DataMember(Name = "EndDate")]
        public object EndDate { get; set; }
        #region
        [DataMember(Name = "Clientcode")]
        public object Clientcode { get; set; }
        [DataMember(Name = "PlayerCodes")]
        public IEnumerable<string> PlayerCodes { get; set; }
        [DataMember(Name = "ToDate")]
        public object ToDate { get; set; }
        [DataMember(Name = "MonthYear")]
        public object MonthYear { get; set; }
        [DataMember(Name = "FromDate")]
        public object FromDate { get; set; }
        #endregion
    }
}
