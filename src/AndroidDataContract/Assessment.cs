/*
 * Bundles six lists into one [DataContract] object, so a single serialized message can carry
 * modules, assessments, games, teams, players and assessment tests together. Each list sits in a
 * private field behind a [DataMember] property, and only the properties are serialized. Because no
 * Name is given, each property name is also its wire key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class Assessment
    {
        /// <summary>
        /// None of these lists is initialised, so reading a property before it is set, or after
        /// deserializing data that lacks it, yields null.
        /// </summary>
        private List<FetchModule> FetchModule_M;
        private List<FetchAssessment> fetchAssessment_m;
        private List<FetchGame> fetchGame_m;
        private List<FetchTeam> fetchTeam_m;
        private List<FetchPlayers> fetchAthlete_m;
        private List<FetchAssessmentTest> fetchAssessmentList_m;

        [DataMember]
        public List<FetchModule> fetchModule
        {
            get { return FetchModule_M; }
            set { FetchModule_M = value; }
        }

        [DataMember]
        public List<FetchAssessment> fetchAssessment
        {
            get { return fetchAssessment_m; }
            set { fetchAssessment_m = value; }
        }

        [DataMember]
        public List<FetchGame> fetchGame
        {
            get { return fetchGame_m; }
            set { fetchGame_m = value; }
        }

        [DataMember]
        public List<FetchTeam> fetchTeam
        {
            get { return fetchTeam_m; }
            set { fetchTeam_m = value; }
        }

        /// <summary>
        /// The wire key is fetchAthlete while the element type is FetchPlayers; renaming the
        /// property changes the key clients read.
        /// </summary>
        [DataMember]
        public List<FetchPlayers> fetchAthlete
        {
            get { return fetchAthlete_m; }
            set { fetchAthlete_m = value; }
        }

        [DataMember]
        public List<FetchAssessmentTest> fetchAssessmentList
        {
            get { return fetchAssessmentList_m; }
            set { fetchAssessmentList_m = value; }
        }
    }
    
}
