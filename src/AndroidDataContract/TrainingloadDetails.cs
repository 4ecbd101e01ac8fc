/*
 * Defines serializable data contracts for training load data. TrainingloadDetails bundles a Status
 * flag and Message with lookup lists of teams, players, activity types and RPE entries, plus three
 * lists of WorkloadTrainingDetails. TrainingLoad carries the same flag and message with one such
 * list. Team, Player, ActivityType and RPE are flat string records held in those lists. Each
 * serialized member is a property marked [DataMember] with no Name, so the wire key is the
 * property's own spelling and renaming one changes the contract. With no Order set,
 * DataContractSerializer writes members alphabetically rather than in declaration order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class TrainingloadDetails
    {
        /// <summary>
        /// Status is false on a new instance until it is set, so an unset result reads as a
        /// failure.
        /// </summary>
        bool _Status;
        string _Message;

        [DataMember]
        public bool Status
        {
            get { return _Status; }
            set { this._Status = value; }
        }
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { this._Message = value; }
        }
        [DataMember]
        public List<Team> Teams { get; set; }
        [DataMember]
        public List<Player> Players { get; set; }
        [DataMember]
        public List<ActivityType> ActivityTypes { get; set; }
        [DataMember]
        public List<RPE> Rpes { get; set; }

        [DataMember]
        public List<WorkloadTrainingDetails> WorkloadTrainingDetails { get; set; }
        /// <summary>
        /// WorkloadTrainingDetails1 and WorkloadTrainingDetails2 share the element type of
        /// WorkloadTrainingDetails. Nothing in the class says how the three lists differ, and each
        /// is written under its own property name.
        /// </summary>
        [DataMember]
        public List<WorkloadTrainingDetails> WorkloadTrainingDetails1 { get; set; }
        [DataMember]
        public List<WorkloadTrainingDetails> WorkloadTrainingDetails2 { get; set; }
    }

    [DataContract]
    public class Team
    {
        string _TeamName;
        string _TeamCode;

        [DataMember]
        public string TeamName
        {
            get { return _TeamName; }
            set { this._TeamName = value; }
        }

        [DataMember]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { this._TeamCode = value; }
        }
    }

    [DataContract]
    public class Player
        {
        string _PlayerName;
        string _PlayerCode;
        string _TeamCode;

        [DataMember]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { this._PlayerName = value; }
        }

        [DataMember]
        public string PlayerCode
        {
            get { return _PlayerCode; }
            set { this._PlayerCode = value; }
        }

        [DataMember]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { this._TeamCode = value; }
        }
    }

    [DataContract]
    public class ActivityType
    {
        string _MetaSubCode;
        string _MetaSubcodeDescription;
        string _MetaDataTypeCode;

        [DataMember]
        public string MetaSubCode
        {
            get { return _MetaSubCode; }
            set { this._MetaSubCode = value; }
        }

        [DataMember]
        public string MetaSubcodeDescription
        {
            get { return _MetaSubcodeDescription; }
            set { this._MetaSubcodeDescription = value; }
        }

        [DataMember]
        public string MetaDataTypeCode
        {
            get { return _MetaDataTypeCode; }
            set { this._MetaDataTypeCode = value; }
        }
    }

    [DataContract]
    public class RPE
    {
        string _MetaSubCode;
        string _MetaSubcodeDescription;
        /// <summary>
        /// MetaSubCodeValue is held as a string, so any numeric use needs parsing by whoever reads
        /// it.
        /// </summary>
        string _MetaSubCodeValue;

        [DataMember]
        public string MetaSubCode
        {
            get { return _MetaSubCode; }
            set { this._MetaSubCode = value; }
        }

        [DataMember]
        public string MetaSubcodeDescription
        {
            get { return _MetaSubcodeDescription; }
            set { this._MetaSubcodeDescription = value; }
        }

        [DataMember]
        public string MetaSubCodeValue
        {
            get { return _MetaSubCodeValue; }
            set { this._MetaSubCodeValue = value; }
        }
    }

    [DataContract]
    public class TrainingLoad
    {
        bool _Status;
        string _Message;

        [DataMember]
        public bool Status
        {
            get { return _Status; }
            set { this._Status = value; }
        }
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { this._Message = value; }
        }
        [DataMember]
        public List<WorkloadTrainingDetails> WorkloadTraingDetails { get; set; }
    }
}
