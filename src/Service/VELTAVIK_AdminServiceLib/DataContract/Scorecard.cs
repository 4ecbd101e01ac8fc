using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Scorecard
    {
        [DataMember]
        public string CompetitionCode { get; set; }

        [DataMember]
        public string MatchCode { get; set; }

        [DataMember]
        public string Teamcode { get; set; }

        [DataMember]
        public string Inningsno { get; set; }

        [DataMember]
        public string TEAMNAMEA { get; set; }

        [DataMember]
        public string TEAMNAMEB { get; set; }

        [DataMember]
        public string MATCHNAME { get; set; }

        [DataMember]
        public List<string> XValueslst { get; set; }

        [DataMember]
        public List<string> YValueslst { get; set; }

        public List<PlayingX1TeamA> lstPlayingX1TeamA;
        public List<PlayingX1TeamB> lstPlayingX1TeamB;
        public List<Bowler> lstBowler;
        public List<Innswiselist> firstlstFallofWickets;
        public List<Innswiselist> secondlstFallofWickets;
        public List<Innswiselist> thirdlstFallofWickets;
        public List<Innswiselist> fouthlstFallofWickets;
        public List<SCInnsDetails> lstSCInnsDetails;
    }

    [DataContract]
    public class Innswiselist
    {
        [DataMember]
        public List<string> SCFallofWickets { get; set; }
        [DataMember]
        public List<string> SCExtras { get; set; }
        [DataMember]
        public List<Bowler> lstSEBowlerDetails;
        [DataMember]
        public List<SCBatsman> lstSCBatsmanDetails;
        [DataMember]
        public List<SCDidNotBat> lstSCDidNotBat;
        [DataMember]
        public List<MatchDetails> lstMatchDetails;

    }

    [DataContract]
    public class MatchDetails
    {
        [DataMember]
        public string Tournament { get; set; }
        public string Format { get; set; }
        public string Toss { get; set; }
        public string ManOfTheMatch { get; set; }
        public string Venue { get; set; }
        public string Umpires { get; set; }
        public string Referee { get; set; }
        public string Scorer { get; set; }
        public string BattingTeamlogo { get; set; }
        public string BowlingTeamlogo { get; set; }
        public string BattingTeamName { get; set; }
        public string BowlingTeamName { get; set; }
        public string TeamAScore { get; set; }
        public string TeamBScore { get; set; }
        public string TeamBOvers { get; set; }
        public string TeamAOvers { get; set; }
        public string MatchResult { get; set; }
    }

    [DataContract]
    public class PlayingX1TeamA
    {

        [DataMember]
        public string TeamA { get; set; }
    }

    [DataContract]
    public class PlayingX1TeamB
    {

        [DataMember]
        public string TeamB { get; set; }
    }

}
