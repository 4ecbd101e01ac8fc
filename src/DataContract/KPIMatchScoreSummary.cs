/*
 * Holds a flat record of player, team, innings, day and session labels plus batting and bowling
 * figures, ready for serialization. Every member is a string kept in a private field behind a
 * plain get/set property. Counts and rates therefore travel as text, and nothing here parses,
 * checks or computes them. The members are independent, and no order of calls matters.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// The class is marked as a data contract, so DataContractSerializer includes only members
    /// tagged [DataMember]. The private save_ fields carry no tag, so only the public properties
    /// are written, under their exact names.
    /// </summary>
    [DataContract]
    public class KPIMatchScoreSummary
    {
        private string save_PlayerCode;

        /// <summary>
        /// No field has an initializer, so an unset property stays null. By default the serializer
        /// still writes it as a nil element rather than leaving it out.
        /// </summary>
        [DataMember]
        public string PlayerCode { get { return save_PlayerCode; } set { save_PlayerCode = value; } }

        private string save_PlayerName;

        [DataMember]
        public string PlayerName { get { return save_PlayerName; } set { save_PlayerName = value; } }

        private string save_TeamName;

        [DataMember]
        public string TeamName { get { return save_TeamName; } set { save_TeamName = value; } }

        private string save_InningsNo;

        /// <summary>
        /// InningsNo, DayNo and SessionNo are free text with no range check, so "0", an empty
        /// string or a non-numeric label are all stored unchanged.
        /// </summary>
        [DataMember]
        public string InningsNo { get { return save_InningsNo; } set { save_InningsNo = value; } }

        private string save_DayNo;

        [DataMember]
        public string DayNo { get { return save_DayNo; } set { save_DayNo = value; } }

        private string save_SessionNo;

        [DataMember]
        public string SessionNo { get { return save_SessionNo; } set { save_SessionNo = value; } }

        private string save_Balls;

        /// <summary>
        /// Numeric values held as text compare ordinally, not by size. Balls values "10" and "9"
        /// sort with "10" first because '1' precedes '9', so callers must parse them before sorting
        /// or summing.
        /// </summary>
        [DataMember]
        public string Balls { get { return save_Balls; } set { save_Balls = value; } }

        private string save_Runs;

        [DataMember]
        public string Runs { get { return save_Runs; } set { save_Runs = value; } }

        private string save_Dots;

        [DataMember]
        public string Dots { get { return save_Dots; } set { save_Dots = value; } }

        private string save_Beaten;

        [DataMember]
        public string Beaten { get { return save_Beaten; } set { save_Beaten = value; } }

        private string save_Unc;

        [DataMember]
        public string Unc { get { return save_Unc; } set { save_Unc = value; } }

        private string save_FF;

        [DataMember]
        public string FF { get { return save_FF; } set { save_FF = value; } }

        private string save_BF;

        [DataMember]
        public string BF { get { return save_BF; } set { save_BF = value; } }

        private string save_Ones;

        [DataMember]
        public string Ones { get { return save_Ones; } set { save_Ones = value; } }

        private string save_Twos;

        [DataMember]
        public string Twos { get { return save_Twos; } set { save_Twos = value; } }

        private string save_Threes;

        [DataMember]
        public string Threes { get { return save_Threes; } set { save_Threes = value; } }

        private string save_Fours;

        [DataMember]
        public string Fours { get { return save_Fours; } set { save_Fours = value; } }

        private string save_Sixs;

        [DataMember]
        public string Sixs { get { return save_Sixs; } set { save_Sixs = value; } }

        private string save_SR;

        /// <summary>
        /// SR and RR are stored as given. Nothing here derives them from Runs, Balls or Overs, so
        /// keeping them consistent rests with whatever sets them.
        /// </summary>
        [DataMember]
        public string SR { get { return save_SR; } set { save_SR = value; } }

        private string save_RR;

        [DataMember]
        public string RR { get { return save_RR; } set { save_RR = value; } }

        private string save_Overs;

        [DataMember]
        public string Overs { get { return save_Overs; } set { save_Overs = value; } }

        private string save_Maiden;

        [DataMember]
        public string Maiden { get { return save_Maiden; } set { save_Maiden = value; } }

        private string save_Wkts;

        [DataMember]
        public string Wkts { get { return save_Wkts; } set { save_Wkts = value; } }

        private string save_Eco;

        [DataMember]
        public string Eco { get { return save_Eco; } set { save_Eco = value; } }

        private string save_Avg;

        [DataMember]
        public string Avg { get { return save_Avg; } set { save_Avg = value; } }

        private string save_Wide;

        [DataMember]
        public string Wide { get { return save_Wide; } set { save_Wide = value; } }

        private string save_NoBall;

        /// <summary>
        /// No member sets an Order, so the serializer writes these members alphabetically rather
        /// than in declaration order. Moving a property within the class does not change the
        /// output.
        /// </summary>
        [DataMember]
        public string NoBall { get { return save_NoBall; } set { save_NoBall = value; } }
    }
}
