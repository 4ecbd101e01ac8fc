/*
 * Declares data contracts for a dashboard service: a workload chart report that carries request
 * filter fields and the chart data returned for them, injury records with lookup lists used to
 * classify injuries, and an error reply with a status flag and message. Dates, loads and codes
 * travel as strings, so any parsing or format checks are left to the code on either end. The types
 * hold no logic and share no state. They only fix the member names and nesting that
 * DataContractSerializer reads and writes.
 */
using System;
using System.Collections.Generic;


namespace ALRILIX.AndroidDataContract
{
    #region Meridian Dashboard

    #region WorkLoad Charts

    /// <summary>
    /// Workload Chart Details
    /// </summary>

    using System.Runtime.Serialization;
    /// <summary>
    /// Holds the filter fields of a workload chart request and the chart data for it in one object.
    /// None of the lists has an initializer, so each stays null until something assigns it.
    /// </summary>
    [DataContract]
    public class WorkLoadChartReport
    {
        /// <summary>
        /// Without a Name, the serialized element name is the property name exactly as written, so
        /// renaming the property changes the wire format.
        /// </summary>
        [DataMember]
        public List<FirstChart> firstChartList { get; set; }
        /// <summary>
        /// The element name is this exact spelling, secordChartList, and clients must match it.
        /// </summary>
        [DataMember]
        public List<SecondChart> secordChartList { get; set; }

        /// <summary>
        /// BarValuelst, LineValuelst and xAxisValues hold chart values as strings. Nothing here
        /// keeps their lengths in step, so pairing them index by index depends on whoever fills
        /// them.
        /// </summary>
        [DataMember]
        public List<string> BarValuelst { get; set; }
        [DataMember]
        public List<string> LineValuelst { get; set; }
        [DataMember]
        public List<string> xAxisValues { get; set; }

        #region Data Member

        /// <summary>
        /// Each explicit Name equals its property name, which keeps the wire name fixed even if the
        /// property is renamed.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
        [DataMember(Name = "RangeName")]
        public string RangeName { get; set; }
        /// <summary>
        /// FromDate and ToDate are plain strings with no format checked here, so comparing them as
        /// dates requires parsing first.
        /// </summary>
        [DataMember(Name = "FromDate")]
        public string FromDate { get; set; }
        [DataMember(Name = "ToDate")]
        public string ToDate { get; set; }
        [DataMember(Name = "MonthYear")]
        public string MonthYear { get; set; }
        [DataMember(Name = "Axis1")]
        public string Axis1 { get; set; }
        [DataMember(Name = "Axis2")]
        public string Axis2 { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }       
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }
        [DataMember(Name = "Range")]
        public string Range { get; set; }
        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }
        #endregion

    }

    /// <summary>
    /// One point of the first series: a day, a player and that player's training load, all as
    /// strings.
    /// </summary>
    [DataContract]
    public class FirstChart
    {
        [DataMember]
        public string workLoadDay { get; set; }
        [DataMember]
        public string playerCode { get; set; }
        [DataMember]
        public string playerName { get; set; }      
        [DataMember]
        public string trainingLoad { get; set; }
    }

    /// <summary>
    /// Has the same fields as FirstChart plus trainingLoadSleep. The two are separate types, so an
    /// item of one cannot be put in the other's list.
    /// </summary>
    [DataContract]
    public class SecondChart
    {
        [DataMember]
        public string workLoadDay { get; set; }
        [DataMember]
        public string playerCode { get; set; }
        [DataMember]
        public string playerName { get; set; }
        [DataMember]
        public string trainingLoad { get; set; }
        [DataMember]
        public string trainingLoadSleep { get; set; }
    }

    #endregion

    #region Medical Injury

    /// <summary>
    /// Injury Details
    /// </summary>
    public class Injury
    {
        /// <summary>
        /// The list has no initializer, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<InjuryRecord> InjuryDetails { get; set; }
    }

    /// <summary>
    /// One injury assessment for a player. The fields ending in FILENAME are strings that hold
    /// names only, not file data.
    /// </summary>
    [DataContract]
    public class InjuryRecord
    {
        [DataMember]
        public string INJURYCODE { get; set; }
        [DataMember]
        public string CLIENTCODE { get; set; }
        [DataMember]
        public string GAMECODE { get; set; }
        [DataMember]
        public string TEAMCODE { get; set; }
        [DataMember]
        public string PLAYERCODE { get; set; }
        [DataMember]
        public string FIRSTNAME { get; set; }
        [DataMember]
        public string LASTNAME { get; set; }
        [DataMember]
        public string DATEOFASSESSMENT { get; set; }
        [DataMember]
        public string ONSETDATE { get; set; }
        [DataMember]
        public string ONSETTYPE { get; set; }
        [DataMember]
        public string INJURYNAME { get; set; }
        [DataMember]
        public string CHIEFCOMPLIANT { get; set; }
        /// <summary>
        /// VAS is a string, so no numeric range is enforced on it here.
        /// </summary>
        [DataMember]
        public string VAS { get; set; }
        [DataMember]
        public string INJURYOCCURANCECODE { get; set; }
        [DataMember]
        public string INJURYOCCURANCESUBCODE { get; set; }
        [DataMember]
        public string INJURYLOCATIONCODE { get; set; }
        [DataMember]
        public string INJURYLOCATIONSUBCODE { get; set; }
        [DataMember]
        public string INJURYSITECODE { get; set; }
        [DataMember]
        public string INJURYSIDECODE { get; set; }
        [DataMember]
        public string INJURYTYPECODE { get; set; }
        [DataMember]
        public string INJURYCAUSECODE { get; set; }
        [DataMember]
        public string EXPERTOPTIONTAKENCODE { get; set; }
        [DataMember]
        public string XRAYSFILENAME { get; set; }
        [DataMember]
        public string CTSCANSFILENAME { get; set; }
        [DataMember]
        public string MRISCANSFILENAME { get; set; }
        [DataMember]
        public string BLOODTESTFILENAME { get; set; }
        [DataMember]
        public string EXPECTEDDATEOFRECOVERY { get; set; }

    }

    /// <summary>
    /// Groups lookup entries by category. Every list uses the same InjuryMetaData shape, so an
    /// entry's category is known only from the list that holds it.
    /// </summary>
    [DataContract]
    public class InjuryDetails
    {
        [DataMember]
        public List<InjuryMetaData> InjuryCause { get; set; }
        [DataMember]
        public List<InjuryMetaData> InjuryType { get; set; }
        [DataMember]
        public List<InjuryMetaData> LowerExtremity { get; set; }
        [DataMember]
        public List<InjuryMetaData> UpperExtremity { get; set; }
        [DataMember]
        public List<InjuryMetaData> HeadAndTrunk { get; set; }
        [DataMember]
        public List<InjuryMetaData> Competition { get; set; }
        [DataMember]
        public List<InjuryMetaData> Training { get; set; }
        [DataMember]
        public List<InjuryMetaData> GameType { get; set; }
    }

    [DataContract]
    public class InjuryMetaData
    {
        [DataMember]
        public string InjuryMetaSubCode { get; set; }
        /// <summary>
        /// This property has no DataMember attribute, so DataContractSerializer skips it. It is
        /// neither written nor read, and it stays null on a deserialized object.
        /// </summary>
        public string InjuryMetaDataTypeCode { get; set; }
    }

    #endregion

    #region Eorror Mesaage So

    /// <summary>
    /// Generic reply. Status defaults to false and the strings default to null when they are not
    /// set.
    /// </summary>
    [DataContract]
    public class Error
    {
        [DataMember]
        public bool Status { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string AnswerMasterCode { get; set; }
    }

    #endregion

    #endregion
}
