/*
 * Declares the data contracts for a wellness payload: WLMWellNess groups lists of teams, players,
 * four rating categories and per-player chart rows, and WellnessRating carries a status flag with
 * a message. Sleep, Fatigue, MuscleSoreNess and Stress each have the same three string members, so
 * the four categories are shaped alike and differ only by their type. No DataMember here sets a
 * Name, so each property name is its serialized key, and renaming a property changes the wire
 * format.
 */
namespace ALRILIX.AndroidDataContract
{
    using System.Collections.Generic;

    using System.Runtime.Serialization;
   
    /// <summary>
    /// Each list is an auto-property that stays null until assigned, so code reading an instance
    /// must allow for a list that was never filled or was absent from the payload.
    /// </summary>
    [DataContract]
    public  class WLMWellNess
    {

        [DataMember]
        public  List<Team> Teams { get; set; }
        [DataMember]
        public  List<Player> Players { get; set; }
        [DataMember]
        public  List<Sleep> Sleeps { get; set; }
        [DataMember]
        public  List<Fatigue> Fatigues { get; set; }
        [DataMember]
        public  List<MuscleSoreNess> MuscleSoreNesses { get; set; }
        [DataMember]
        public  List<Stress> Stresses { get; set; }

        [DataMember]
        public  List<WellnesByPlayer> WellnessChart { get; set; }
    }

    [DataContract]
    public class Sleep
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        [DataMember]
        public string MetaSubcodeDescription { get; set; }
        [DataMember]
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class Fatigue
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        [DataMember]
        public string MetaSubcodeDescription { get; set; }
        [DataMember]
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class MuscleSoreNess
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        [DataMember]
        public string MetaSubcodeDescription { get; set; }
        [DataMember]
        public string MetaDataTypeCode { get; set; }
    }

    [DataContract]
    public class Stress
    {
        [DataMember]
        public string MetaSubCode { get; set; }
        [DataMember]
        public string MetaSubcodeDescription { get; set; }
        [DataMember]
        public string MetaDataTypeCode { get; set; }
    }

    /// <summary>
    /// Status reads false unless it is set, and Message stays null unless a text is assigned.
    /// </summary>
    [DataContract]
    public class WellnessRating
    {
        [DataMember]
        public bool Status { get; set; }
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// One chart row per player. Every measurement and rating is kept as text, so a caller that
    /// compares or sums values such as SleepHours or BodyWeight must parse them and handle empty or
    /// non-numeric strings itself.
    /// </summary>
    [DataContract]
    public class WellnesByPlayer
    {
        [DataMember]
        public string ClientCode { get; set; }
        [DataMember]
        public string WorkLoadCode { get; set; }
        [DataMember]
        public string WorkLoadDate { get; set; }
        [DataMember]
        public string PlayerCode { get; set; }
        [DataMember]
        public string PlayerName { get; set; }
        [DataMember]
        public string SleepRating { get; set; }
        [DataMember]
        public string SleepRatingDescription { get; set; }
        [DataMember]
        public string SleepHours { get; set; }
        [DataMember]
        public string BodyWeight { get; set; }
        [DataMember]
        public string Fat { get; set; }
        [DataMember]
        public string RestingGHR { get; set; }
        [DataMember]
        public string RestingBPMAX { get; set; }
        [DataMember]
        public string RestingBPMIN { get; set; }
        [DataMember]
        public string URINECOLOUR { get; set; }
        [DataMember]
        public string FatigueRating { get; set; }
        [DataMember]
        public string FatigueRatingDescription { get; set; }
        [DataMember]
        public string SoreNessRating { get; set; }
        [DataMember]
        public string SoreNessRatingDescription { get; set; }
        [DataMember]
        public string StreeRating { get; set; }
        [DataMember]
        public string StressRatingDescription { get; set; }
        /// <summary>
        /// The only numeric member of the row; it reads 0 when it is never set.
        /// </summary>
        [DataMember]
        public int TotalCount { get; set; }
    }
}
