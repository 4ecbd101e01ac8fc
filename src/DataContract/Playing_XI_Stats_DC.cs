/*
 * Holds the types that carry team statistics. OverAllStatsCounts keeps integer totals. Several row
 * types list individual feats, with OverAllStatsWicket nesting a list of WicketDetails, and Venue
 * and Opponent are code/name pairs. Most per-row figures, such as runs, overs and economy, are
 * strings, so any arithmetic on them needs parsing first. The attribute markings differ from type
 * to type, and the nested list starts out null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    /// <summary>
    /// Plain integer counters with no serialization attributes. A new instance starts with every
    /// count at 0, and nothing here checks that Won, Loss and Drawn add up to Matches.
    /// </summary>
    public class OverAllStatsCounts
    {
        public int Matches { get; set; }
        public int Innings { get; set; }
        public int Won { get; set; }
        public int Loss { get; set; }
        public int Drawn { get; set; }
        public int RunScored { get; set; }
        public int RunConceded { get; set; }
        public int WichetTaken { get; set; }
        public int WicketLoss { get; set; }

        public int Hundreds { get; set; }

        public int fifty { get; set; }
        public int HundredsPlusPShip { get; set; }
        public int FourWicketHaul { get; set; }
    }


    /// <summary>
    /// Groups the details under one wicket number, type and name. lstWicketDetails has no
    /// initializer and stays null until a caller assigns it.
    /// </summary>
    [DataContract]
    public class OverAllStatsWicket
    {
        [DataMember]
        public int WicketNumber { get; set; }
        [DataMember]
        public string WicketType { get; set; }

        [DataMember]
        public string WicketName { get; set; }

        [DataMember]
        public List<WicketDetails> lstWicketDetails { get; set; }
    }


    /// <summary>
    /// Participants in one wicket entry: bowler, batsman, fielding and the opposing team.
    /// WicketType is the only member marked [DataMember].
    /// </summary>
    public class WicketDetails
    {
        [DataMember]
        public string WicketType { get; set; }
        public string WicketName { get; set; }
        public string BowlerName { get; set; }
        public string BatsmanName { get; set; }
        public string Fielding { get; set; }
        public string AgainstTeam { get; set; }
    }
    /// <summary>
    /// Runs and TotalRuns are both strings, so comparing or summing them needs a numeric parse
    /// first.
    /// </summary>
    [DataContract]
    public class HundredsAndFiftys
    {
        [DataMember]
        public string PlayerName { get; set; }
        [DataMember]
        public string TotalRuns { get; set; }
        [DataMember]
        public string Runs { get; set; }
        [DataMember]
        public string AgainstTeam { get; set; }
    } 

    [DataContract]
    public class PartnerShip100
    {
        [DataMember]
        public string Player1 { get; set; }
        [DataMember]
        public string Player2 { get; set; }
        
        
        [DataMember]
        public string Ball { get; set; }
        [DataMember]
        public string Runs { get; set; }
        [DataMember]
        public string AgainstTeam { get; set; }
    }

    /// <summary>
    /// Wicket, Runs, Over and Economy are all strings. Economy is stored as given and is not
    /// derived here from Runs and Over.
    /// </summary>
    [DataContract]
    public class FourWicketHAUL
    {
        [DataMember]
        public string BowlerName { get; set; }

        [DataMember]
        public string AgainstTeam { get; set; }
        [DataMember]
        public string Wicket { get; set; }
        [DataMember]
        public string Runs { get; set; }
        [DataMember]
        public string Over { get; set; }
        [DataMember]
        public string Economy { get; set; }
    }

    /// <summary>
    /// Venue and Opponent are code/name pairs kept in backing fields, with no serialization
    /// attributes.
    /// </summary>
    public class Venue
    {
        string _GroundCode;

        public string GroundCode
        {
            get { return _GroundCode; }
            set { _GroundCode = value; }
        }
        string _GroundCity;

        public string GroundCity
        {
            get { return _GroundCity; }
            set { _GroundCity = value; }
        }
    }
    public class Opponent
    {
        string _TeamCode;

        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }
        string _TeamName;

        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }
    }
}
