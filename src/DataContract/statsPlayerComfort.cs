/*
 * Four data contracts for player statistics: bowling-type comfort level, results by batting
 * position, competitions with a role, and teams. Each member is a [DataMember] property over a
 * private field with no checks. With no Name given, the serialized name is the property name
 * exactly, case included.
 */
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class statsPlayerComfort
    {
        private string _bowlType;
        [DataMember]
        public string bowlType
        {
            get { return _bowlType; }
            set { _bowlType = value; }
        }
        /// <summary>
        /// This is the only numeric member in this file; it defaults to 0, and no range is
        /// enforced.
        /// </summary>
        private int _level;
        [DataMember]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
    }


    [DataContract]
    public class statsPlayerPosition
    {
        private string _positionNo;
        [DataMember]
        public string positionNo
        {
            get { return _positionNo; }
            set { _positionNo = value; }
        }
        /// <summary>
        /// Matches, runs, overs and wickets are all strings, so totals or averages need parsing
        /// first, and the caller must handle an empty or null value.
        /// </summary>
        private string _matches;
        [DataMember]
        public string matches
        {
            get { return _matches; }
            set { _matches = value; }
        }
        private string _runs;
        [DataMember]
        public string runs
        {
            get { return _runs; }
            set { _runs = value; }
        }
        private string _overs;
        [DataMember]
        public string overs
        {
            get { return _overs; }
            set { _overs = value; }
        }
        private string _wickets;
        [DataMember]
        public string wickets
        {
            get { return _wickets; }
            set { _wickets = value; }
        }
    }

    [DataContract]
    public class statsPlayerComp
    {
        /// <summary>
        /// This member is lower-camel, while FetchTournaments uses CompetitionCode, so the two
        /// serialize under different names.
        /// </summary>
        private string _competitionCode;
        [DataMember]
        public string competitionCode
        {
            get { return _competitionCode; }
            set { _competitionCode = value; }
        }
        private string _competitionName;
        [DataMember]
        public string competitionName
        {
            get { return _competitionName; }
            set { _competitionName = value; }
        }
        private string _playerRole;
        [DataMember]
        public string playerRole
        {
            get { return _playerRole; }
            set { _playerRole = value; }
        }
     
    }

    [DataContract]
    public class statsPlayerTeam
    {
        /// <summary>
        /// These members start with capitals, unlike the other classes here, so they serialize as
        /// "TeamCode" and "TeamName".
        /// </summary>
        private string _TeamCode;
        [DataMember]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }
        private string _TeamName;
        [DataMember]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }
    }


}
