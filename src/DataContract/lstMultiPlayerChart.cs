/*
 * Shapes a multi-player chart exchange: lstMultiPlayerChart holds several MultiPlayer series,
 * lookup lists of tests, teams, games and players, and integer tick keys with string tick labels.
 * MultiPlayer mixes integer x and y coordinates with client code, date range, bar and line
 * test-type codes and a list of player codes. TeamMultiPlayer and PlayerMultiPlayer carry GameCode
 * and TeamCode values that match entries in the game and team lookup lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
   public class lstMultiPlayerChart
    {
        /// <summary>
        /// Every series list reuses MultiPlayer, so each point's x and y are whole numbers.
        /// </summary>
        [DataMember]
       public List<MultiPlayer> BarValuelst { get; set; }
        [DataMember]
        public List<MultiPlayer> LineValuelst { get; set; }
        [DataMember]
        public List<MultiPlayer> xAxisValues { get; set; }
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineNormal { get; set; }
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineAVG { get; set; }
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineLow { get; set; }
        [DataMember]
        public List<MultiPlayer> MultiPlayerBar { get; set; }
        [DataMember]
        public List<AssessmentTestMultiPlayer> AssessmentTests { get; set; }
        [DataMember]
        public List<TeamMultiPlayer> TeamMultiPlayers { get; set; }
        [DataMember]
        public List<GameMultiPlayer> GameMultiPlayer { get; set; }
        [DataMember]
        public List<PlayerMultiPlayer> PlayerMultiPlayers { get; set; }
         [DataMember]
        public List<int> Tickskey { get; set; }
        [DataMember]
        public List<string> Tickvalue { get; set; }

        [DataMember]
        public Boolean Status { get; set; }
        [DataMember]
        public string Message { get; set; }
    }

   [DataContract]
   public class MultiPlayer
   {
       [DataMember]
       public int x { get; set; }
       [DataMember]
       public int y { get; set; }
       [DataMember]
       public string PlayerCode { get; set; }
       [DataMember]
       public string PlayerName { get; set; }

       [DataMember]
       public string ClientCode { get; set; }
       [DataMember]
       public string FromDate { get; set; }
       [DataMember]
       public string ToDate { get; set; }
       /// <summary>
       /// Bar and line test-type codes are separate strings, matching the separate bar and line
       /// series lists in lstMultiPlayerChart.
       /// </summary>
       [DataMember]
       public String AssessmentTestTypeBarCode { get; set; }
       [DataMember]
       public String AssessmentTestTypeLineCode { get; set; }
       /// <summary>
       /// PlayerCodes can name many players at once while PlayerCode names one; both are null when
       /// unset.
       /// </summary>
       [DataMember]
       public List<string> PlayerCodes { get; set; }

   }
   [DataContract]
   public class AssessmentTestMultiPlayer
   {
       [DataMember]
       public string TestCode { get; set; }
       [DataMember]
       public string TestName { get; set; }
   }
    [DataContract]
   public class TeamMultiPlayer
   {
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string TeamName { get; set; }
        /// <summary>
        /// GameCode ties a team to the GameMultiPlayer entry with the same code.
        /// </summary>
        [DataMember]
        public string GameCode { get; set; }
   } 
    [DataContract]
    public class GameMultiPlayer
    {
        [DataMember]
        public string GameCode { get; set; }
        [DataMember]
        public string GameName { get; set; }
    }
    [DataContract]
    public class PlayerMultiPlayer
    {
        [DataMember]
        public string PlayerCode { get; set; }
        [DataMember]
        public string PlayerName { get; set; }
        [DataMember]
        public string GameCode { get; set; }
        /// <summary>
        /// GameCode and TeamCode place each player under a game and a team from the lookup lists.
        /// </summary>
        [DataMember]
        public string TeamCode { get; set; }
    }

}
