/*
 * Serializable statistics payload. OverAllStats gathers lists of per-category results, and
 * OverAllStatsPlayerStats groups OverAllStatsData points under a key. Each point is a label and an
 * integer value plus tooltip and context fields. Because each class is marked [DataContract], only
 * members with [DataMember] are written or read, and a Name argument replaces the member name on
 * the wire.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class OverAllStats
    {
        /// <summary>
        /// This is the only list created up front; the others are null until set. The initializer
        /// runs on normal construction, but DataContractSerializer does not run it when
        /// deserializing, so this list can also be null if the input lacks it.
        /// </summary>
        [DataMember]
        public List<OverAllStatsPlayerStats> lstOverAllStatsPlayerStats = new List<OverAllStatsPlayerStats>();
        [DataMember]
        public List<OverAllStatsCounts> lstOverAllStatsCounts { get; set; }
        [DataMember]
        public List<OverAllStatsWicket> lstOverAllStatsWicketLost { get; set; }
        /// <summary>
        /// Same element type as the lost-wickets list; the two are told apart only by which
        /// property holds them.
        /// </summary>
        [DataMember]
        public List<OverAllStatsWicket> lstOverAllStatsWicketTaken { get; set; }
        [DataMember]
        public List<HundredsAndFiftys> lstHundreds { get; set; }
        [DataMember]
        public List<HundredsAndFiftys> lstFiftys { get; set; }
        [DataMember]
        public List<PartnerShip100> lstPartnerShip100 { get; set; }
        [DataMember]
        public List<FourWicketHAUL> lstFourWicketHAUL { get; set; }
        [DataMember]
        public List<Venue> lstVenue { get; set; }
        [DataMember]
        public List<Opponent> lstOpponent { get; set; }

    }

    [DataContract]
    public class OverAllStatsPlayerStats
    {
        private string _key;
        /// <summary>
        /// DisplayName affects only component-model display; the serialized name comes from the
        /// member name "key".
        /// </summary>
        [DisplayName("key")]
        [DataMember]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private List<OverAllStatsData> _values;
        [DataMember(Name = "values")]
        public List<OverAllStatsData> values
        {
            get { return _values; }
            set { _values = value; }
        }

    }
    [DataContract]
    public class OverAllStatsData
    {
        private string _label;
        [DataMember(Name = "label")]
        public string label
        {
            get { return _label; }
            set { _label = value; }
        }
        /// <summary>
        /// An int, so it is 0 when never set or when absent from input.
        /// </summary>
        private int _value;
        [DataMember(Name = "value")]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private string _Result;
        /// <summary>
        /// Written as "tooltipResult", not "Result", so readers of the output must use that name.
        /// </summary>
        [DataMember(Name = "tooltipResult")]
        public string Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private string _MOM;
        [DataMember(Name = "MOM")]
        public string MOM
        {
            get { return _MOM; }
            set { _MOM = value; }
        }

        private string _TopRunScorer;
        [DataMember(Name = "TopRunScorer")]
        public string TopRunScorer
        {
            get { return _TopRunScorer; }
            set { _TopRunScorer = value; }
        }

        private string _TopWicketTaker;
        [DataMember(Name = "TopWicketTaker")]
        public string TopWicketTaker
        {
            get { return _TopWicketTaker; }
            set { _TopWicketTaker = value; }
        }

        private string _Teams;
        [DataMember]
        public string Teams
        {
            get { return _Teams; }
            set { _Teams = value; }
        }
        private bool _isTALTEVIK;
        [DataMember(Name = "isTALTEVIK")]
        public bool isTALTEVIK
        {
            get { return _isTALTEVIK; }
            set { _isTALTEVIK = value; }
        }
        private string _color;
        [DataMember(Name = "color")]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }
        private bool _isTALTEVIKWin;
        [DataMember(Name = "isTALTEVIKWin")]
        public bool isTALTEVIKWin
        {
            get { return _isTALTEVIKWin; }
            set { _isTALTEVIKWin = value; }
        }
        private bool _isTALTEVIKDraw;
        [DataMember(Name = "isTALTEVIKDraw")]
        public bool isTALTEVIKDraw
        {
            get { return _isTALTEVIKDraw; }
            set { _isTALTEVIKDraw = value; }
        }
        /// <summary>
        /// These six members lack [DataMember], so inside this [DataContract] class
        /// DataContractSerializer neither writes nor reads them; they exist only on the in-memory
        /// object.
        /// </summary>
        public bool isTALTEVIKElectedBat { get; set; }
        public bool isTALTEVIKTossWin { get; set; }

        public string GroundCode { get; set; }
        public string GroundCity { get; set; }
        public string AgainstTeamCode { get; set; }
        public string AgainstTeamName { get; set; }
    }
}
