using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class WorkLoadWellnessDetails
    {
        [DataMember]
        public List<ClientCode> Code { get; set; }
        [DataMember]
        public List<Range> RangeWise { get; set; }
        [DataMember]
        public List<MonthRange> MonthRangeName { get; set; }
        [DataMember]
        public List<Years> YearlyRange { get; set; }
        [DataMember]
        public List<Teams> TeamList { get; set; }
        [DataMember]
        public List<Players> PlayerList { get; set; }
        [DataMember]
        public List<metaData> metaDataList { get; set; }
        [DataMember]
        public List<WorkGame> lstGame { get; set; }
    }
    [DataContract]
    public class ClientCode
    {
        [DataMember]
        public string clientCode { get; set; }
    }

    [DataContract]
    public class Range
    {
        [DataMember]
        public string RangeWise { get; set; }
    }

    [DataContract]
    public class MonthRange
    {
        [DataMember]
        public string monthName { get; set; }
        [DataMember]
        public string monthNo { get; set; }
    }

    [DataContract]
    public class Years
    {
        [DataMember]
        public string years { get; set; }
    }

    [DataContract]
    public class Teams
    {
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string TeamName { get; set; }
        [DataMember]
        public string GameCode { get; set; }

    }

    [DataContract]
    public class Players
    {
        [DataMember]
        public string PlayerCode { get; set; }
        [DataMember]
        public string PlayerName { get; set; }

        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string playerCode { get; set; }
        [DataMember]
        public string playerName { get; set; }
        [DataMember]
        public string teamCode { get; set; }
    }

    [DataContract]
    public class metaData
    {
        [DataMember]
        public string metaSubCode { get; set; }
        [DataMember]
        public string metaSubCodeDescription { get; set; }
    }

    [DataContract]
    public class WorkGame
    {
        [DataMember]
        public string GameCode { get; set; }
        [DataMember]
        public string GameName { get; set; }
    }

#if REPEATED_IN_ALRILIX_ILLNESS // a repeat: src/AlriLix.Illness.cs holds FetchIllness and the fuller Illness (with clientCode)
    [DataContract]
    public class FetchIllness
    {
        [DataMember]
        public List<Illness> IllnessDetails { get; set; }
    }

    [DataContract]
    public class Illness
    {
        [DataMember]
        public string teamCode { get; set; }
        public string teamName { get; set; }
        public string dateOnSet { get; set; }
        public string illnessName { get; set; }
        public string chiefCompliant { get; set; }
        public string affectedSystemCode { get; set; }
        public string affectedSystemName { get; set; }
        public string mainSymptomCode { get; set; }
        public string mainSymptomName { get; set; }
        public string causeOfIllnessCode { get; set; }
        public string causeOfIllnessName { get; set; }
        public string expertOpinionTaken { get; set; }
        public string expertedDateofRecovery { get; set; }
        public string gameCode { get; set; }
        public string gameName { get; set; }
        public string xRay { get; set; }
        public string ctScan { get; set; }
        public string mriScan { get; set; }
        public string bloodTest { get; set; }
        public string playerCode { get; set; }
        public string playerName { get; set; }
        public string illnessCode { get; set; }
	}
#endif
}
