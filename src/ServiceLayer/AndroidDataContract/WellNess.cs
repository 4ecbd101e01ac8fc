namespace ALRILIX.AndroidDataContract
{
    using System.Collections.Generic;

    using System.Runtime.Serialization;
   
    [DataContract]
    public  class WLMWellNess
    {

        [DataMember]
        public  List<Team> Teams { get; set; }
        public  List<Player> Players { get; set; }
        public  List<Sleep> Sleeps { get; set; }
        public  List<Fatigue> Fatigues { get; set; }
        public  List<MuscleSoreNess> MuscleSoreNesses { get; set; }
        public  List<Stress> Stresses { get; set; }

        public  List<WellnesByPlayer> WellnessChart { get; set; }
    }

    [DataContract]
    public class Sleep
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        public string MetaSubcodeDescription { get; set; }
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class Fatigue
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        public string MetaSubcodeDescription { get; set; }
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class MuscleSoreNess
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        public string MetaSubcodeDescription { get; set; }
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class Stress
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        public string MetaSubcodeDescription { get; set; }
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class WellnessRating
    {
        [DataMember]
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    [DataContract]
    public class WellnesByPlayer
    {
        [DataMember]
        public string ClientCode { get; set; }
        public string WorkLoadCode { get; set; }
        public string WorkLoadDate { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        public string SleepRating { get; set; }
        public string SleepRatingDescription { get; set; }
        public string SleepHours { get; set; }
        public string BodyWeight { get; set; }
        public string Fat { get; set; }
        public string RestingGHR { get; set; }
        public string RestingBPMAX { get; set; }
        public string RestingBPMIN { get; set; }
        public string URINECOLOUR { get; set; }
        public string FatigueRating { get; set; }
        public string FatigueRatingDescription { get; set; }
        public string SoreNessRating { get; set; }
        public string SoreNessRatingDescription { get; set; }
        public string StreeRating { get; set; }
        public string StressRatingDescription { get; set; }
        public int TotalCount { get; set; }
    }
}
