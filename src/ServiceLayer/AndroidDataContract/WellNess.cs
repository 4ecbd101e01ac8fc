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
}
