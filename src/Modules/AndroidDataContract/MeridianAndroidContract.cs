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
    [DataContract]
    public class WorkLoadChartReport
    {
        [DataMember]
        public List<FirstChart> firstChartList { get; set; }
        public List<SecondChart> secordChartList { get; set; }

        [DataMember]
        public List<string> BarValuelst { get; set; }
        [DataMember]
        public List<string> LineValuelst { get; set; }
        [DataMember]
        public List<string> xAxisValues { get; set; }

        #region Data Member

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }
        [DataMember(Name = "RangeName")]
        public string RangeName { get; set; }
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

    [DataContract]
    public class FirstChart
    {
        [DataMember]
        public string workLoadDay { get; set; }
        public string playerCode { get; set; }
        public string playerName { get; set; }      
        public string trainingLoad { get; set; }
    }

    [DataContract]
    public class SecondChart
    {
        [DataMember]
        public string workLoadDay { get; set; }
        public string playerCode { get; set; }
        public string playerName { get; set; }
        public string trainingLoad { get; set; }
        public string trainingLoadSleep { get; set; }
    }

    #endregion

    #region Medical Injury

    /// <summary>
    /// Injury Details
    /// </summary>
    public class Injury
    {
        [DataMember]
        public List<InjuryRecord> InjuryDetails { get; set; }
    }

    [DataContract]
    public class InjuryRecord
    {
        [DataMember]
        public string INJURYCODE { get; set; }
        public string CLIENTCODE { get; set; }
        public string GAMECODE { get; set; }
        public string TEAMCODE { get; set; }
        public string PLAYERCODE { get; set; }
        public string FIRSTNAME { get; set; }
        public string LASTNAME { get; set; }
        public string DATEOFASSESSMENT { get; set; }
        public string ONSETDATE { get; set; }
        public string ONSETTYPE { get; set; }
        public string INJURYNAME { get; set; }
        public string CHIEFCOMPLIANT { get; set; }
        public string VAS { get; set; }
        public string INJURYOCCURANCECODE { get; set; }
        public string INJURYOCCURANCESUBCODE { get; set; }
        public string INJURYLOCATIONCODE { get; set; }
        public string INJURYLOCATIONSUBCODE { get; set; }
        public string INJURYSITECODE { get; set; }
        public string INJURYSIDECODE { get; set; }
        public string INJURYTYPECODE { get; set; }
        public string INJURYCAUSECODE { get; set; }
        public string EXPERTOPTIONTAKENCODE { get; set; }
        public string XRAYSFILENAME { get; set; }
        public string CTSCANSFILENAME { get; set; }
        public string MRISCANSFILENAME { get; set; }
        public string BLOODTESTFILENAME { get; set; }
        public string EXPECTEDDATEOFRECOVERY { get; set; }

    }

    [DataContract]
    public class InjuryDetails
    {
        public List<InjuryMetaData> InjuryCause { get; set; }
        public List<InjuryMetaData> InjuryType { get; set; }
        public List<InjuryMetaData> LowerExtremity { get; set; }
        public List<InjuryMetaData> UpperExtremity { get; set; }
        public List<InjuryMetaData> HeadAndTrunk { get; set; }
        public List<InjuryMetaData> Competition { get; set; }
        public List<InjuryMetaData> Training { get; set; }
        public List<InjuryMetaData> GameType { get; set; }
    }

    [DataContract]
    public class InjuryMetaData
    {
        [DataMember]
        public string InjuryMetaSubCode { get; set; }
        public string InjuryMetaDataTypeCode { get; set; }
    }

    #endregion

    #region Eorror Mesaage So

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
