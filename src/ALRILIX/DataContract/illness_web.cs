using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    public class illnessWeb
    {
        public string ClientCode { get; set; }
        public List<GameTypeWeb> GameTypeWebs { get; set; }
        public List<AffectedSystemWeb> AffectedSystemWebs { get; set; }
        public List<MainSymptomWeb> MainSymptomWebs { get; set; }
        public List<CauseOfIllness> CauseOfIllnesss { get; set; }
        public List<illnessWebCrud> illnessWebCruds { get; set; }
        public List<GameTeamPlayer> Players { get; set; }
        public List<IllnessTeams> Teams { get; set; }
        public string IllnessCode { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; }
        string _Userreferencecode;
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
    }
    public class GameTypeWeb
    {
        public string GameCode { get; set; }
        public string GameName { get; set; }
        public string ClientCode { get; set; }
        public List<GameTeam> Players { get; set; }
        public List<GameTeam> Teams { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; }
    }
    public class IllnessTeams
    {
        public string TeamCode { get; set; }
        public string TeamName { get; set; }
    }
    public class AffectedSystemWeb
    {
        public string AffectedSystemCode { get; set; }
        public string AffectedSystemName { get; set; }
    }

}
