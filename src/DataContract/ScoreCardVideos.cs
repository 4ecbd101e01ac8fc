/*
 * Defines data shapes that are only serialized and read back, with no logic of their own: lists of
 * video entries grouped by category for the batting and bowling side, run breakdowns per side,
 * figures per bowler, and a planner request. Each explicit DataMember Name repeats its property
 * name, so the serialized keys equal the property names, and renaming a property changes the wire
 * format. Every count and flag is a string, so callers must parse and format numbers themselves.
 * PlannerInput nests lists of its own type, so one object can carry participants and event types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
/// <summary>
/// Holds eleven parallel lists of video entries, one per category. The first five lists have no
/// suffix and the last six end in Bowler. A list that is absent from the input stays null after
/// deserialization, so readers must check each list before iterating.
/// </summary>
[DataContract]
public class ScoreCardVideoFilePath
{
    [DataMember(Name = "lstScoreCardVideoFilePathValuesFours")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesFours { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesSixes")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesSixes { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesWickets")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesWickets { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesRuns")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesRuns { get; set; }
    [DataMember(Name = "lstScoreCardVideoFilePathValuesBalls")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesBalls { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesFoursBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesFoursBowler { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesSixesBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesSixesBowler { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesWicketsBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesWicketsBowler { get; set; }

    [DataMember(Name = "lstScoreCardVideoFilePathValuesOversBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesOversBowler { get; set; }
    [DataMember(Name = "lstScoreCardVideoFilePathValuesDotsBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesDotsBowler { get; set; }
    [DataMember(Name = "lstScoreCardVideoFilePathValuesRunsBowler")]
    public List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesRunsBowler { get; set; }

}
	/// <summary>
	/// Pairs a VIDEOFILE string with the BALLNAME string it belongs to. Neither value is checked
	/// for format or emptiness here.
	/// </summary>
	public class ScoreCardVideoFilePathValues
	{
        [DataMember(Name = "VIDEOFILE")]
        public string VIDEOFILE { get; set; }
        [DataMember(Name = "BALLNAME")]
        public string BALLNAME { get; set; }

	}

    /// <summary>
    /// The batting and bowling lists share one value type, so the same six counts describe both
    /// sides. Per-bowler figures use a separate type keyed by name.
    /// </summary>
    [DataContract]
    public class ScoreCardRunsCount
    {
        [DataMember(Name = "lstScoreCardRunsCountsBatting")]
        public List<ScoreCardRunsCountValues> lstScoreCardRunsCountsBatting { get; set; }

        [DataMember(Name = "lstScoreCardRunsCountsBowling")]
        public List<ScoreCardRunsCountValues> lstScoreCardRunsCountsBowling { get; set; }
        
            [DataMember(Name = "lstRunsCountAgainstBowler")]
        public List<ScoreCardRunsAgainstBowler> lstRunsCountAgainstBowler { get; set; }

    }
	/// <summary>
	/// Counts per run value are kept as text, so an empty or non-numeric string passes through
	/// unchanged. Any arithmetic needs parsing first.
	/// </summary>
	public class ScoreCardRunsCountValues
	{
        [DataMember(Name = "DOTS")]
        public string DOTS { get; set; }
        [DataMember(Name = "ONES")]
        public string ONES { get; set; }
        [DataMember(Name = "TWOS")]
        public string TWOS { get; set; }
        [DataMember(Name = "THREE")]
        public string THREE { get; set; }
        [DataMember(Name = "FOUR")]
        public string FOUR { get; set; }
        [DataMember(Name = "SIX")]
        public string SIX { get; set; }
	}

    /// <summary>
    /// One row per bowler, identified only by BOWLERNAME. Two rows with the same name are not
    /// merged here.
    /// </summary>
    public class ScoreCardRunsAgainstBowler
    {
        [DataMember(Name = "BOWLERNAME")]
        public string BOWLERNAME { get; set; }

        [DataMember(Name = "DOTS")]
        public string DOTS { get; set; }


        [DataMember(Name = "BEATEN")]
        public string BEATEN { get; set; }


        [DataMember(Name = "UNCOMFORT")]
        public string UNCOMFORT { get; set; }


        [DataMember(Name = "FF")]
        public string FF { get; set; }


        [DataMember(Name = "BF")]
        public string BF { get; set; }


        [DataMember(Name = "BALLS")]
        public string BALLS { get; set; }


        [DataMember(Name = "RUNS")]
        public string RUNS { get; set; }
    }    


#region new input

  /// <summary>
  /// Uses [DataMember] without a Name, so each key is the property name itself.
  /// </summary>
  [DataContract]
    public class PlannerInput
    {
        [DataMember]
        public string ClientCode { get; set; }
        [DataMember]
        public string Userreferencecode { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string ParticipantType { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string TemplateCode { get; set; }
        [DataMember]
        public string EventCode { get; set; }
        /// <summary>
        /// IntervalDuration and IsDrop are plain strings, so no unit or boolean parsing happens on
        /// deserialization.
        /// </summary>
        [DataMember]
        public string IntervalDuration { get; set; }
        [DataMember]
        public string IsDrop { get; set; }
        [DataMember]
        public string UserCode { get; set; }
        [DataMember]
        public string NewEventType { get; set; }
        [DataMember]
        public string ParticipantTypename { get; set; }
        [DataMember]
        public string NewSubgroupName { get; set; }
        [DataMember]
        public string EventTypeCode { get; set; }
        [DataMember]
        public string EventTypename { get; set; }
        [DataMember]
        public string Result { get; set; }
        /// <summary>
        /// Children are PlannerInput too, so each child can hold its own nested lists. An entry
        /// must not end up inside its own list, or serialization cannot finish a finite tree.
        /// </summary>
        [DataMember]
        public List<PlannerInput> lstEventTemplateParticipants { get; set; }
        [DataMember]
        public List<PlannerInput> lstEventTypes { get; set; }
    }
  #endregion
}
