/*
 * Holds the data behind a fixtures view: lists of grid rows, teams, opposing teams, competitions
 * and grounds, plus the selected team category, ground, competition and team codes. Grounds reuse
 * the CompetitionVal type, so both lookups share one entry shape.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class Fixtures
    {
        private List<FixturesGridValues> _lstFixturesGridValues;

        [DataMember(Name = "FixturesGridValues")]
        public List<FixturesGridValues> lstFixturesGridValues
        {
            get { return _lstFixturesGridValues; }
            set { _lstFixturesGridValues = value; }
        }

        private List<FixtureTeam> _lstFixturesTeam;

        [DataMember(Name = "FixturesTeam")]
        public List<FixtureTeam> lstFixturesTeam
        {
            get { return _lstFixturesTeam; }
            set { _lstFixturesTeam = value; }
        }

        private List<FixtureOppoTeam> _lstFixturesOppoTeam;

        [DataMember(Name = "FixturesOppoTeam")]
        public List<FixtureOppoTeam> lstFixturesOppoTeam
        {
            get { return _lstFixturesOppoTeam; }
            set { _lstFixturesOppoTeam = value; }
        }

        private List<CompetitionVal> _lstCompetitionVal;

        [DataMember(Name = "CompetitionVal")]
        public List<CompetitionVal> lstCompetitionVal
        {
            get { return _lstCompetitionVal; }
            set { _lstCompetitionVal = value; }
        }

        private List<CompetitionVal> _lstGROUND;

        [DataMember(Name = "lstGROUND")]
        public List<CompetitionVal> lstGROUND
        {
            get { return _lstGROUND; }
            set { _lstGROUND = value; }
        }


        /// <summary>
        /// These initializers give new instances empty strings, but DataContractSerializer does not
        /// run them when deserializing, so a key absent from the payload leaves null.
        /// </summary>
        [DataMember(Name = "TeamCatagory")]
        public string TeamCatagory = "";

        /// <summary>
        /// Has no DataMember attribute, so the serializer neither writes nor reads it, and its
        /// value never leaves the process that set it.
        /// </summary>
        public string OpponentTeam = "";

        [DataMember(Name = "Ground")]
        public string Ground = "";

        [DataMember(Name = "Competitioncode")]
        public string Competitioncode = "";

        [DataMember(Name = "TeamCode")]
        public string TeamCode = "";



    }
}
