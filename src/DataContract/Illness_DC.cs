/*
 * Defines the data contracts for illness reporting. IllnessDataReport_DC groups ten lists of
 * IllnessDataReport rows (games, teams, players, events, ranges, dates and several single-player
 * daily views), together with filter values such as client, player, date range, month and illness
 * code. IllnessDataReport serves both as a report row, with diagnosis, symptoms, recovery and
 * missed-session values, and as a carrier of the same filter values. Every member sets an explicit
 * Name, so renaming a C# member leaves its serialized name unchanged unless the Name argument is
 * edited too.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace ALRILIX.DataContract
{
    [DataContract]
    public class IllnessDataReport_DC
    {
        /// <summary>
        /// These are public fields rather than properties, and DataMember serializes them the same
        /// way. Each list is null until assigned.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<IllnessDataReport> lstGame;
        [DataMember(Name = "lstTeam")]
        public List<IllnessDataReport> lstTeam;
        [DataMember(Name = "lstPlayer")]
        public List<IllnessDataReport> lstPlayer;
        [DataMember(Name = "lstEvent")]
        public List<IllnessDataReport> lstEvent;
        [DataMember(Name = "lstRange")]
        public List<IllnessDataReport> lstRange;
        [DataMember(Name = "lstDates")]
        public List<IllnessDataReport> lstDates;
        [DataMember(Name = "lstSinglePlayerDailyView")]
        public List<IllnessDataReport> lstSinglePlayerDailyView;
        [DataMember(Name = "lstSinglePlayerDailyView1")]
        public List<IllnessDataReport> lstSinglePlayerDailyView1;
        [DataMember(Name = "lstSinglePlayerDailyView2")]
        public List<IllnessDataReport> lstSinglePlayerDailyView2;
        [DataMember(Name = "lstSinglePlayerDailyView3")]
        public List<IllnessDataReport> lstSinglePlayerDailyView3;
        /// <summary>
        /// The filter values are typed object, so any value can be passed in. The serializer writes
        /// each one according to its runtime type.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public object Clientcode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public object PlayerCode { get; set; }
        [DataMember(Name = "FromDate")]
        public object FromDate { get; set; }
        [DataMember(Name = "ToDate")]
        public object ToDate { get; set; }
        [DataMember(Name = "MonthYear")]
        public object MonthYear { get; set; }
        [DataMember(Name = "IllnessCode")]
        public object IllnessCode { get; set; }
        [DataMember(Name = "Date")]
        public object Date { get; set; }
        [DataMember(Name = "Dateofrecovery")]
        public object Dateofrecovery { get; set; }
        /// <summary>
        /// Playercode and PlayerCode are separate members because data contract names are
        /// case-sensitive, so both are serialized as distinct elements.
        /// </summary>
        [DataMember(Name = "Playercode")]
        public object Playercode { get; set; }
    }
    [DataContract]
    public class IllnessDataReport
    {
        [DataMember(Name = "EventName")]
        public object EventName { get; set; }
        [DataMember(Name = "StartDate")]
        public object StartDate { get; set; }
        [DataMember(Name = "EndDate")]
        public object EndDate { get; set; }
        [DataMember(Name = "PlayerName")]
        public object PlayerName { get; set; }
        [DataMember(Name = "Date")]
        public string Date { get; set; }
        [DataMember(Name = "Diagnosis")]
        public string Diagnosis { get; set; }
        [DataMember(Name = "AffectedSystem")]
        public string AffectedSystem { get; set; }
        [DataMember(Name = "MainSymptoms")]
        public string MainSymptoms { get; set; }
        [DataMember(Name = "Causeofillness")]
        public string Causeofillness { get; set; }
        [DataMember(Name = "Dateofrecovery")]
        public string Dateofrecovery { get; set; }
        /// <summary>
        /// The match and training counts are kept as strings, so callers must parse them before
        /// doing any arithmetic.
        /// </summary>
        [DataMember(Name = "Noofmatchesmiseed")]
        public string Noofmatchesmiseed { get; set; }
        [DataMember(Name = "Noofrtrainigmiseed")]
        public string Noofrtrainigmiseed { get; set; }
        [DataMember(Name = "Clientcode")]
        public object Clientcode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public object PlayerCode { get; set; }
        [DataMember(Name = "FromDate")]
        public object FromDate { get; set; }
        [DataMember(Name = "ToDate")]
        public object ToDate { get; set; }
        [DataMember(Name = "MonthYear")]
        public object MonthYear { get; set; }
        [DataMember(Name = "IllnessCode")]
        public object IllnessCode { get; set; }
        /// <summary>
        /// RowIndex is an int and defaults to 0 when not set, unlike the string and object members,
        /// which default to null.
        /// </summary>
        [DataMember(Name = "RowIndex")]
        public int RowIndex { get; set; }

        /// <summary>
        /// Here Playercode is a string while PlayerCode above is an object. The two are written as
        /// separate elements on the wire.
        /// </summary>
        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "AtheleteName")]
        public string AtheleteName { get; set; }

        [DataMember(Name = "RecurrentIllness")]
        public string RecurrentIllness { get; set; }
    }
}
