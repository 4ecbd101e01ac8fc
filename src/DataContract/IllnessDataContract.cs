/*
 * Defines the JSON shapes for multi-player illness reports. IllnessMultiDataReport1 combines query
 * filters (client, player codes, date range, month) with the fields of one illness record.
 * IllnessMultiDataReport2 holds the same record fields under names ending in 1. The remaining
 * classes each pair a list of IllnessMultiDataReport2 rows with one heading value, either a count
 * or an athlete name. Both record classes also hold a list of their own type, so rows can nest to
 * any depth.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Serves as both filter and row, because filter members and record members sit on the same
    /// object and one instance can carry either group or both.
    /// </summary>
    [DataContract]
    public class IllnessMultiDataReport1
    {
        /// <summary>
        /// Clientcode, ToDate, MonthYear and FromDate are typed as object, so the contract fixes no
        /// type for them and code reading them must cast or convert.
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
        /// Record fields, including dates and missed counts, are strings, and no parsing or range
        /// checks happen here.
        /// </summary>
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

        [DataMember(Name = "IllnessCode")]
        public string IllnessCode { get; set; }

        [DataMember(Name = "Dateofrecovery")]
        public string Dateofrecovery { get; set; }

        [DataMember(Name = "Noofmatchesmiseed")]
        public string Noofmatchesmiseed { get; set; }

        [DataMember(Name = "Noofrtrainigmiseed")]
        public string Noofrtrainigmiseed { get; set; }

        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "AtheleteName")]
        public string AtheleteName { get; set; }
        /// <summary>
        /// This is a public field rather than a property, and DataMember serializes it the same
        /// way. It nests further IllnessMultiDataReport1 rows under this one.
        /// </summary>
        [DataMember(Name = "lstMultiPlayerDailyView2")]
        public List<IllnessMultiDataReport1> lstMultiPlayerDailyView2;

    }
	
	/// <summary>
	/// The JSON keys end in 1, so a payload written for this type does not bind to
	/// IllnessMultiDataReport1's unsuffixed keys.
	/// </summary>
	[DataContract]
    public class IllnessMultiDataReport2
    {
        [DataMember(Name = "Date1")]
        public string  Date1 { get; set; }

        [DataMember(Name = "Diagnosis1")]
        public string Diagnosis1 { get; set; }

        [DataMember(Name = "AffectedSystem1")]
        public string AffectedSystem1 { get; set; }

        [DataMember(Name = "MainSymptoms1")]
        public string MainSymptoms1 { get; set; }

        [DataMember(Name = "Causeofillness1")]
        public string Causeofillness1 { get; set; }

        [DataMember(Name = "IllnessCode1")]
        public string IllnessCode1 { get; set; }

        [DataMember(Name = "Dateofrecovery1")]
        public string Dateofrecovery1 { get; set; }

        [DataMember(Name = "Noofmatchesmiseed1")]
        public string Noofmatchesmiseed1 { get; set; }

        [DataMember(Name = "Noofrtrainigmiseed1")]
        public string Noofrtrainigmiseed1 { get; set; }

        [DataMember(Name = "Playercode1")]
        public string Playercode1 { get; set; }
        /// <summary>
        /// Child rows of the same type form a tree of rows.
        /// </summary>
        [DataMember(Name = "lstMultiPlayerDailyView3")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView3 { get; set; }
        [DataMember(Name = "noofmatches1")]
        public string noofmatches1 { get; set; }
        [DataMember(Name = "AtheleteName1")]
        public string AtheleteName1 { get; set; }
        /// <summary>
        /// PlayerName has no DataMember attribute, and this class is marked DataContract, so the
        /// serializer neither writes nor reads it.
        /// </summary>
        public string PlayerName { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
    }
    public class IllnessMultiDataReport3
    {
       
        /// <summary>
        /// The count is held as a string, not a number. This class and the wrappers after it each
        /// label one list of IllnessMultiDataReport2 rows with a single heading value.
        /// </summary>
        [DataMember(Name = "NoOfMatches")]
        public string NoOfMatches { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView4")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView4 { get; set; }

    }
    public class IllnessMultiDataReport4
    {
        [DataMember(Name = "NoOfTraining")]
        public string NoOfTraining { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView5")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView5 { get; set; }

    }
    public class IllnessMultiDataReport5
    {
        [DataMember(Name = "NoOfIllness")]
        public string NoOfIllness { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView6")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView6 { get; set; }

    }
    public class IllnessMultiDataReport6
    {
        [DataMember(Name = "NoOfTrainigIllness")]
        public string NoOfTrainigIllness { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView7")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView7 { get; set; }

    }
    public class IllnessMultiDataReport7
    {
        [DataMember(Name = "NoOfCompetitionIllness")]
        public string NoOfCompetitionIllness { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView8")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView8 { get; set; }

    }
    public class IllnessMultiDataReport8
    {
        [DataMember(Name = "NoOfRecurrenIllness")]
        public string NoOfRecurrenIllness { get; set; }

        [DataMember(Name = "lstMultiPlayerDailyView9")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView9 { get; set; }
    }
    public class IllnessMultiDataReport9
    {
        /// <summary>
        /// Groups rows per athlete, with the name and player code labelling the list.
        /// </summary>
        [DataMember(Name = "AtheleteName")]
        public string AtheleteName { get; set; }
        [DataMember(Name = "lstMultiPlayerDailyView10")]
        public List<IllnessMultiDataReport2> lstMultiPlayerDailyView10 { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
    }
}
