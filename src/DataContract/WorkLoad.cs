/*
 * Defines an empty contract, WorkLoad_DC, and a broad WorkLoad contract. WorkLoad serves both as a
 * single workload or wellness entry and as a container of result lists. Most of its lists hold
 * further WorkLoad instances, so one object can return games, teams, players, chart series and
 * wellness scales together, with Status and Message alongside. Value-type members keep their
 * default of zero or false when a sender omits them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// With no data members, this contract serializes as an empty element and carries no values.
    /// </summary>
    [DataContract]
    public class WorkLoad_DC
    {

    }

    [DataContract]
    public class WorkLoad
    {
        /// <summary>
        /// These lists hold WorkLoad itself, so each element can carry nested lists of its own.
        /// Without reference preservation, a cycle such as an instance placed in its own list
        /// cannot be serialized.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<WorkLoad> lstGame;

        [DataMember(Name = "lstTeam")]
        public List<WorkLoad> lstTeam;

        [DataMember(Name = "lstPlayerCharts")]
        public List<WorkLoad> lstPlayerCharts;

        [DataMember(Name = "lstPlayer")]
        public List<WorkLoad> lstPlayer;

        [DataMember(Name = "lstSleep")]
        public List<WorkLoad> lstSleep;

        [DataMember(Name = "lstFatigue")]
        public List<WorkLoad> lstFatigue;

        [DataMember(Name = "lstMuscle")]
        public List<WorkLoad> lstMuscle;

        [DataMember(Name = "lstStress")]
        public List<WorkLoad> lstStress;

        [DataMember(Name = "lstActivityType")]
        public List<WorkLoad> lstActivityType;

        /// <summary>
        /// Unlike the other lists, this one holds TrainingsLoad elements, so its entries follow
        /// that type's contract rather than this one's.
        /// </summary>
        [DataMember(Name = "lstTrainingsLoad")]
        public List<TrainingsLoad> lstTrainingsLoad;

        [DataMember(Name = "lstRPE")]
        public List<WorkLoad> lstRPE;

        /// <summary>
        /// Status reads false when it is absent from the incoming data, the same as an explicit
        /// false.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Associationcode")]
        public string Associationcode { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus { get; set; }

        [DataMember(Name = "Workloadcode")]
        public string Workloadcode { get; set; }

        [DataMember(Name = "Date")]
        public string Date { get; set; }

        [DataMember(Name = "Game")]
        public string Game { get; set; }

        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }

        [DataMember(Name = "GameName")]
        public string GameName { get; set; }

        [DataMember(Name = "Team")]
        public string Team { get; set; }

        /// <summary>
        /// TeamCode and Teamcode, like TeamName and Teamname, are separate members whose wire names
        /// differ only in letter case. Data contract names are case-sensitive, so each member is
        /// filled only by its exact spelling.
        /// </summary>
        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "Player")]
        public string Player { get; set; }

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "Teamcode")]
        public string Teamcode { get; set; }

        [DataMember(Name = "Teamname")]
        public string Teamname { get; set; }

        [DataMember(Name = "Chartcode")]
        public string Chartcode { get; set; }

        [DataMember(Name = "Chartname")]
        public string Chartname { get; set; }

        [DataMember(Name = "label")]
        public string label { get; set; }

        [DataMember(Name = "legend")]
        public string legend { get; set; }

        /// <summary>
        /// legendvalue is the only decimal member here, so it can hold fractional chart values that
        /// the int members cannot.
        /// </summary>
        [DataMember(Name = "legendvalue")]
        public decimal legendvalue { get; set; }

        [DataMember(Name = "Sleep")]
        public string Sleep { get; set; }

        [DataMember(Name = "Fatigue")]
        public string Fatigue { get; set; }

        [DataMember(Name = "MuscleSoreness")]
        public string MuscleSoreness { get; set; }

        [DataMember(Name = "Stress")]
        public string Stress { get; set; }

        [DataMember(Name = "Activity")]
        public string Activity { get; set; }

        [DataMember(Name = "ActivityName")]
        public string ActivityName { get; set; }

        [DataMember(Name = "Participantname")]
        public string Participantname { get; set; }

        [DataMember(Name = "Participantcode")]
        public string Participantcode { get; set; }

        /// <summary>
        /// These integer scores default to 0 when omitted, and that cannot be told apart from an
        /// explicit zero.
        /// </summary>
        [DataMember(Name = "SleepValue")]
        public int SleepValue { get; set; }

        [DataMember(Name = "FatigueValue")]
        public int FatigueValue { get; set; }

        [DataMember(Name = "MuscleSorenessValue")]
        public int MuscleSorenessValue { get; set; }

        [DataMember(Name = "StressValue")]
        public int StressValue { get; set; }

        [DataMember(Name = "RPEValue")]
        public int RPEValue { get; set; }

        [DataMember(Name = "value")]
        public int value { get; set; }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }


        /// <summary>
        /// Bowltime, like Date, is plain text, so neither side checks a time format.
        /// </summary>
        [DataMember(Name = "Bowltime")]
        public string Bowltime { get; set; }
    }
}
