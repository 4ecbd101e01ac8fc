/*
 * Records scoring figures against one bowler, identified by BowlerCode and BowlerName. It holds
 * ball, run, dot and boundary counts plus the innings and a dismissal type. As in the other
 * contracts, each member is a string property over a private field, so the record is pure data
 * with no parsing or derivation. Several instances can cover the same batting across different
 * bowlers or innings.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class KPIScoreAgainstBowler
    {
        private string save_BowlerCode;

        [DataMember]
        public string BowlerCode { get { return save_BowlerCode; } set { save_BowlerCode = value; } }

        private string save_BowlerName;

        [DataMember]
        public string BowlerName { get { return save_BowlerName; } set { save_BowlerName = value; } }

        private string save_Balls;

        /// <summary>
        /// Balls, Runs and the counts Ones through Sixs are independent strings, and the class does
        /// not check that they add up. A Runs value that disagrees with the boundary counts is kept
        /// as it is.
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

        [DataMember]
        public string SR { get { return save_SR; } set { save_SR = value; } }

        private string save_innsNo;

        /// <summary>
        /// innsNo and wktType start lowercase and are serialized under exactly those names. A
        /// client that matches on InningsNo, as in the summary contract, will not find them here.
        /// </summary>
        [DataMember]
        public string innsNo { get { return save_innsNo; } set { save_innsNo = value; } }

        private string save_wktType;

        [DataMember]
        public string wktType { get { return save_wktType; } set { save_wktType = value; } }
    }
}
