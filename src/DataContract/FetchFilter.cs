/*
 * Plain data holders for tournament listings and for the option lists a statistics filter offers.
 * FetchTournaments is one competition's summary. FetchTournamentFilter bundles lists of the
 * smaller option types declared below: tournaments, innings, over ranges, batting and bowling
 * styles, batting orders, positions and countries. None of these classes carries serialization
 * attributes and none has behaviour, so whatever fills them decides their content.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every member is a string, including the year, months and match count, so numeric use needs
    /// parsing first; compared as text, "10" sorts before "9".
    /// </summary>
    public class FetchTournaments
    {
        public string CompetitionCode { get; set; }
        public string CompetitionName { get; set; }
        public string CompetitionGroupName { get; set; }
        public string CompetitionLogo { get; set; }
        public string CompetitionYear { get; set; }
        public string CompetitionMonths { get; set; }
        public string CompetitionBestBat { get; set; }
        public string CompetitionBestBatPhoto { get; set; }
        public string CompetitionBestBowl { get; set; }
        public string CompetitionBestBowlPhoto { get; set; }
        public string CompetitionType { get; set; }
        public string CompetitionMatchCount { get; set; }
        public string CompetitionWinner { get; set; }
        public string CompetitionWinnerLogo { get; set; }
    }

    /// <summary>
    /// These are public fields rather than properties and have no initializers, so each list is
    /// null until a caller assigns it and must be checked before enumerating.
    /// </summary>
    public class FetchTournamentFilter
    {
        public List<TournamentFilter> TournamentFilter;
        /// <summary>
        /// Uses the same element type as TournamentFilter, so both lists carry the same fields.
        /// </summary>
        public List<TournamentFilter> TournamentDatewiseFilter;
        public List<Innings> Innings;
        public List<OverSlab> OverSlab;
        public List<BatStyle> BatStyle;
        public List<BowlStyle> BowlStyle;
        public List<BattingOrder> battingOrder;
        public List<string> lstBattingPosition;
        public List<country> lstcountryDetails;
    }
    public class TournamentFilter
    {
        public string CompetitionCode { get; set; }
        public string CompetitionName { get; set; }
        public string CompetitionGroupName { get; set; }
        public string MatchType { get; set; }
        public string StartDate { get; set; }
        public string GroundCode { get; set; }
        public string GroundName { get; set; }
        public string Country { get; set; }

    }
    
    public class Innings
    {
        public string InningsNo { get; set; }
        public string InningsName { get; set; }
    }
    public class BatStyle
    {
        public string BatstyleCode { get; set; }
        public string BatstyleName { get; set; }
    }

    public class OverSlab
    {
        /// <summary>
        /// The over bounds are text, and nothing here checks that fromOver is not greater than
        /// toOver.
        /// </summary>
        public string fromOver { get; set; }
        public string toOver { get; set; }
        public string overSlab { get; set; }
    }
    public class BowlStyle
    {
        public string BowlTypeCode { get; set; }
        public string BowlTypeName { get; set; }
        public string BowlStyleCode { get; set; }
        public string BowlStyleName { get; set; }
        public string BowlSpecializationCode { get; set; }
    }
    public class BattingOrder
    {
        public string battingOrderCode { get; set; }
        public string battingOrderName { get; set; }
    }
    public class country
    {
        public string countryCode { get; set; }
        public string countryName { get; set; }
        public string conditionType { get; set; }
        public string conditionCode { get; set; }
    }
}
