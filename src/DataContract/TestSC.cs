/*
 * Defines plain data shapes for serialization: a test record with descriptive text, audit fields,
 * nine left/right/central decimal triples and a list of goal ranges, and a wagon-wheel result
 * holding two lists of coordinate, colour and run entries plus a separate set of run-type flags
 * tied to a player code. Each class keeps its values in private auto-properties and exposes them
 * through public pass-through properties, and the DataMember names on those public properties set
 * the wire names. No getter or setter validates, converts or copies anything, so there is no
 * required call order: callers fill an object and a serializer reads it. The classes connect only
 * by containment: TestSC holds a list of GoalDetails, SpiderWagonWheel holds two lists of
 * SpiderWagonWheelValues, and SpiderWagonWheelRuns stands on its own.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Opt-in data contract, so only the public properties marked DataMember below are serialized;
    /// the private auto-properties that back them carry no attribute and stay off the wire.
    /// </summary>
    [DataContract]
    public class TestSC
    {
        /// <summary>
        /// Backing stores for the public properties, declared as private auto-properties rather
        /// than fields. Nothing initialises them, so a new instance starts with null strings, null
        /// list, false flags and zero numbers until a caller or the deserializer sets them.
        /// </summary>
        private string clientcode { get; set; }
        private string testcode { get; set; }
        private string component { get; set; }
        private string testname { get; set; }
        private string side { get; set; }
        private string sideName { get; set; }
        /// <summary>
        /// Kept as text and never parsed here, so a non-numeric trial count passes through
        /// unchanged.
        /// </summary>
        private string nooftrials { get; set; }
        private string units { get; set; }
        private string unitsName { get; set; }
        private string scoreevaluation { get; set; }
        private string scoreevaluationName { get; set; }
        /// <summary>
        /// Record status and the audit stamps are plain strings, dates included, so any date format
        /// is fixed by whoever fills them and no conversion or time-zone handling happens in this
        /// class.
        /// </summary>
        private string recordstatus { get; set; }
        private string createdby { get; set; }
        private string createddate { get; set; }
        private string modifiedby { get; set; }
        private string modifieddate { get; set; }
        private string status { get; set; }
        /// <summary>
        /// Backs the public isChecked property; the backing name differs from the wire name, so a
        /// search for "isChecked" will not find this line.
        /// </summary>
        private bool checked1 { get; set; }
        /// <summary>
        /// Backs OrderNo; an int defaulting to 0, so an unset order sorts the same as an explicit
        /// 0.
        /// </summary>
        private int order1 { get; set; }
        private string modulecode { get; set; }
        /// <summary>
        /// Nine numbered triples of left, right and central decimals, each stored independently;
        /// nothing here ties how many triples hold data to Nooftrials or to any other field.
        /// </summary>
        private decimal left1 { get; set; }
        private decimal right1 { get; set; }
        private decimal central1 { get; set; }
        private decimal left2 { get; set; }
        private decimal right2 { get; set; }
        private decimal central2 { get; set; }
        private decimal left3 { get; set; }
        private decimal right3 { get; set; }
        private decimal central3 { get; set; }
        private decimal left4 { get; set; }
        private decimal right4 { get; set; }
        private decimal central4 { get; set; }
        private decimal left5 { get; set; }
        private decimal right5 { get; set; }
        private decimal central5 { get; set; }
        private decimal left6 { get; set; }
        private decimal right6 { get; set; }
        private decimal central6 { get; set; }
        private decimal left7 { get; set; }
        private decimal right7 { get; set; }
        private decimal central7 { get; set; }
        private decimal left8 { get; set; }
        private decimal right8 { get; set; }
        private decimal central8 { get; set; }
        private decimal left9 { get; set; }
        private decimal right9 { get; set; }
        private decimal central9 { get; set; }
        private string remarks { get; set; }
        /// <summary>
        /// Null until assigned; the lstGoal getter hands out this same list instance, so changes
        /// made through it alter this object's goals directly.
        /// </summary>
        private List<GoalDetails> goalDetails { get; set; }
        private string inference { get; set; }
        private bool isignored { get; set; }

        /// <summary>
        /// Each public property reads and writes its private backing property with no checks, so
        /// null and empty strings are stored exactly as given.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return clientcode;
            }

            set
            {
                clientcode = value;
            }
        }
        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get
            {
                return testcode;
            }

            set
            {
                testcode = value;
            }
        }
        [DataMember(Name = "Component")]
        public string Component
        {
            get
            {
                return component;
            }

            set
            {
                component = value;
            }
        }
        [DataMember(Name = "Testname")]
        public string Testname
        {
            get
            {
                return testname;
            }

            set
            {
                testname = value;
            }
        }
        [DataMember(Name = "Side")]
        public string Side
        {
            get
            {
                return side;
            }

            set
            {
                side = value;
            }
        }
        /// <summary>
        /// Side and SideName are separate values; setting one never updates the other, so callers
        /// must keep the pair consistent themselves.
        /// </summary>
        [DataMember(Name = "SideName")]
        public string SideName
        {
            get
            {
                return sideName;
            }

            set
            {
                sideName = value;
            }
        }
        /// <summary>
        /// Wire name matches the property name; renaming the property while keeping Name intact
        /// leaves existing payloads readable.
        /// </summary>
        [DataMember(Name = "Nooftrials")]
        public string Nooftrials
        {
            get
            {
                return nooftrials;
            }

            set
            {
                nooftrials = value;
            }
        }
        [DataMember(Name = "Units")]
        public string Units
        {
            get
            {
                return units;
            }

            set
            {
                units = value;
            }
        }
        /// <summary>
        /// Like SideName, this text is stored apart from Units and is not derived from it.
        /// </summary>
        [DataMember(Name = "UnitsName")]
        public string UnitsName
        {
            get
            {
                return unitsName;
            }

            set
            {
                unitsName = value;
            }
        }
        [DataMember(Name = "Scoreevaluation")]
        public string Scoreevaluation
        {
            get
            {
                return scoreevaluation;
            }

            set
            {
                scoreevaluation = value;
            }
        }
        /// <summary>
        /// Held separately from Scoreevaluation; neither value is looked up from the other in this
        /// class.
        /// </summary>
        [DataMember(Name = "ScoreevaluationName")]
        public string ScoreevaluationName
        {
            get
            {
                return scoreevaluationName;
            }

            set
            {
                scoreevaluationName = value;
            }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get
            {
                return recordstatus;
            }

            set
            {
                recordstatus = value;
            }
        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get
            {
                return createdby;
            }

            set
            {
                createdby = value;
            }
        }

        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get
            {
                return createddate;
            }

            set
            {
                createddate = value;
            }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get
            {
                return modifiedby;
            }

            set
            {
                modifiedby = value;
            }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get
            {
                return modifieddate;
            }

            set
            {
                modifieddate = value;
            }
        }

        /// <summary>
        /// A string status here, whereas SpiderWagonWheel uses a bool under the same wire name, so
        /// payloads of the two types are not interchangeable.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Wire name "isChecked" is kept apart from the backing name checked1, so renaming the
        /// backing store does not change the serialized shape.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get
            {
                return checked1;
            }

            set
            {
                checked1 = value;
            }
        }

        /// <summary>
        /// Serialized as "OrderNo" from the backing order1; an absent value deserializes as 0.
        /// </summary>
        [DataMember(Name = "OrderNo")]
        public int OrderNo
        {
            get
            {
                return order1;
            }

            set
            {
                order1 = value;
            }
        }


        /// <summary>
        /// Module code is carried as free text alongside Clientcode and Testcode, with no format
        /// check on any of them.
        /// </summary>
        [DataMember(Name = "ModuleCode")]
        public string ModuleCode
        {
            get
            {
                return modulecode;
            }

            set
            {
                modulecode = value;
            }
        }

        /// <summary>
        /// First of the twenty-seven decimal members; for example Left1 = 2.5, Right1 = 3.0 and
        /// Central1 = 0 are serialized as three separate entries with no total or average computed
        /// here.
        /// </summary>
        [DataMember(Name = "Left1")]
        public decimal Left1
        {
            get
            {
                return left1;
            }

            set
            {
                left1 = value;
            }
        }
        [DataMember(Name = "Right1")]
        public decimal Right1
        {
            get
            {
                return right1;
            }

            set
            {
                right1 = value;
            }
        }
        [DataMember(Name = "Central1")]
        public decimal Central1
        {
            get
            {
                return central1;
            }

            set
            {
                central1 = value;
            }
        }
        [DataMember(Name = "Left2")]
        public decimal Left2
        {
            get
            {
                return left2;
            }

            set
            {
                left2 = value;
            }
        }
        [DataMember(Name = "Right2")]
        public decimal Right2
        {
            get
            {
                return right2;
            }

            set
            {
                right2 = value;
            }
        }
        [DataMember(Name = "Central2")]
        public decimal Central2
        {
            get
            {
                return central2;
            }

            set
            {
                central2 = value;
            }
        }
        [DataMember(Name = "Left3")]
        public decimal Left3
        {
            get
            {
                return left3;
            }

            set
            {
                left3 = value;
            }
        }
        [DataMember(Name = "Right3")]
        public decimal Right3
        {
            get
            {
                return right3;
            }

            set
            {
                right3 = value;
            }
        }
        [DataMember(Name = "Central3")]
        public decimal Central3
        {
            get
            {
                return central3;
            }

            set
            {
                central3 = value;
            }
        }
        [DataMember(Name = "Left4")]
        public decimal Left4
        {
            get
            {
                return left4;
            }

            set
            {
                left4 = value;
            }
        }
        [DataMember(Name = "Right4")]
        public decimal Right4
        {
            get
            {
                return right4;
            }

            set
            {
                right4 = value;
            }
        }
        [DataMember(Name = "Central4")]
        public decimal Central4
        {
            get
            {
                return central4;
            }

            set
            {
                central4 = value;
            }
        }
        [DataMember(Name = "Left5")]
        public decimal Left5
        {
            get
            {
                return left5;
            }

            set
            {
                left5 = value;
            }
        }
        [DataMember(Name = "Right5")]
        public decimal Right5
        {
            get
            {
                return right5;
            }

            set
            {
                right5 = value;
            }
        }
        [DataMember(Name = "Central5")]
        public decimal Central5
        {
            get
            {
                return central5;
            }

            set
            {
                central5 = value;
            }
        }
        [DataMember(Name = "Left6")]
        public decimal Left6
        {
            get
            {
                return left6;
            }

            set
            {
                left6 = value;
            }
        }
        [DataMember(Name = "Right6")]
        public decimal Right6
        {
            get
            {
                return right6;
            }

            set
            {
                right6 = value;
            }
        }
        [DataMember(Name = "Central6")]
        public decimal Central6
        {
            get
            {
                return central6;
            }

            set
            {
                central6 = value;
            }
        }
        [DataMember(Name = "Left7")]
        public decimal Left7
        {
            get
            {
                return left7;
            }

            set
            {
                left7 = value;
            }
        }
        [DataMember(Name = "Right7")]
        public decimal Right7
        {
            get
            {
                return right7;
            }

            set
            {
                right7 = value;
            }
        }
        [DataMember(Name = "Central7")]
        public decimal Central7
        {
            get
            {
                return central7;
            }

            set
            {
                central7 = value;
            }
        }
        [DataMember(Name = "Left8")]
        public decimal Left8
        {
            get
            {
                return left8;
            }

            set
            {
                left8 = value;
            }
        }
        [DataMember(Name = "Right8")]
        public decimal Right8
        {
            get
            {
                return right8;
            }

            set
            {
                right8 = value;
            }
        }
        [DataMember(Name = "Central8")]
        public decimal Central8
        {
            get
            {
                return central8;
            }

            set
            {
                central8 = value;
            }
        }
        /// <summary>
        /// Ninth and last triple; a payload that omits any of these decimals leaves it at 0, so a
        /// missing reading cannot be told apart from a measured zero.
        /// </summary>
        [DataMember(Name = "Left9")]
        public decimal Left9
        {
            get
            {
                return left9;
            }

            set
            {
                left9 = value;
            }
        }
        [DataMember(Name = "Right9")]
        public decimal Right9
        {
            get
            {
                return right9;
            }

            set
            {
                right9 = value;
            }
        }
        [DataMember(Name = "Central9")]
        public decimal Central9
        {
            get
            {
                return central9;
            }

            set
            {
                central9 = value;
            }
        }

        /// <summary>
        /// Remarks and Inference are free text, stored without length limits or trimming.
        /// </summary>
        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get
            {
                return remarks;
            }

            set
            {
                remarks = value;
            }
        }

        /// <summary>
        /// Wire name "lstGoal" maps to the backing goalDetails; a payload that omits it leaves the
        /// list null rather than empty, so readers must check for null before looping.
        /// </summary>
        [DataMember(Name = "lstGoal")]
        public List<GoalDetails> lstGoal
        {
            get
            {
                return goalDetails;
            }

            set
            {
                goalDetails = value;
            }
        }

        [DataMember(Name = "Inference")]
        public string Inference
        {
            get
            {
                return inference;
            }

            set
            {
                inference = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a record whose payload omits the flag counts as not ignored.
        /// </summary>
        [DataMember(Name = "isIgnored")]
        public bool isIgnored
        {
            get
            {
                return isignored;
            }

            set
            {
                isignored = value;
            }
        }
    }

    /// <summary>
    /// One goal range inside TestSC.lstGoal, holding a serial number and a min/max pair.
    /// </summary>
    [DataContract]
    public class GoalDetails
    {
        /// <summary>
        /// All three values are strings, so ordering and range comparisons are left to the reader,
        /// and this class does not check that Min is at most Max.
        /// </summary>
        private string sno { get; set; }
        private string min { get; set; }
        private string max { get; set; }

        [DataMember(Name = "SNo")]
        public string SNo
        {
            get
            {
                return sno;
            }

            set
            {
                sno = value;
            }
        }

        /// <summary>
        /// Text such as "10" is compared as text unless the caller parses it; for example "9" sorts
        /// after "10" as a string.
        /// </summary>
        [DataMember(Name = "Min")]
        public string Min
        {
            get
            {
                return min;
            }

            set
            {
                min = value;
            }
        }

        [DataMember(Name = "Max")]
        public string Max
        {
            get
            {
                return max;
            }

            set
            {
                max = value;
            }
        }
    }

    /// <summary>
    /// Result wrapper for spider/wagon-wheel data: separate bowling and batting value lists plus a
    /// success flag, a message and a batting style string.
    /// </summary>
    [DataContract]
    public class SpiderWagonWheel
    {
        /// <summary>
        /// The prefixes bw and bt map to the Bowling and Batting public properties respectively;
        /// both lists start null.
        /// </summary>
        private List<SpiderWagonWheelValues> bwSpiderWagonwheelValues { get; set; }
        private List<SpiderWagonWheelValues> btSpiderWagonwheelValues { get; set; }
        private bool status { get; set; }
        private string message { get; set; }
        private string battingStyle { get; set; }

        /// <summary>
        /// Getter and setter pass the list reference through, so a caller that keeps it sees later
        /// additions made through this property.
        /// </summary>
        [DataMember(Name = "BowlingSpiderWagonWheelValues")]
        public List<SpiderWagonWheelValues> BowlingSpiderWagonWheelValues
        {
            get
            {
                return bwSpiderWagonwheelValues;
            }

            set
            {
                bwSpiderWagonwheelValues = value;
            }
        }
        /// <summary>
        /// Batting entries use the same SpiderWagonWheelValues shape as bowling entries, so one
        /// type serves both lists.
        /// </summary>
        [DataMember(Name = "BattingSpiderWagonWheelValues")]
        public List<SpiderWagonWheelValues> BattingSpiderWagonWheelValues
        {
            get
            {
                return btSpiderWagonwheelValues;
            }

            set
            {
                btSpiderWagonwheelValues = value;
            }
        }


        /// <summary>
        /// A bool under the wire name "Status", unlike the string Status in TestSC; it defaults to
        /// false when not set.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Message text travels beside Status and is not set automatically from it.
        /// </summary>
        [DataMember(Name = "Message")]
        public string Message
        {
            get
            {
                return message;
            }

            set
            {
                message = value;
            }
        }

        [DataMember(Name = "BattingStyle")]
        public string BattingStyle
        {
            get
            {
                return battingStyle;
            }

            set
            {
                battingStyle = value;
            }
        }
    }

    /// <summary>
    /// One plotted entry: two x and two y coordinates as strings, a colour, a run count and a
    /// sector/region code.
    /// </summary>
    public class SpiderWagonWheelValues
    {
        /// <summary>
        /// The backing names start with ww while the wire names below start with PM, so a payload
        /// key such as PMX1 maps to WWX1 through its DataMember name.
        /// </summary>
        private string wwxx1 { get; set; }
        private string wwxx2 { get; set; }
        private string wwyy1 { get; set; }
        private string wwyy2 { get; set; }
        private string colour { get; set; }
        private string runs { get; set; }
        private string sectorRegioncode { get; set; }

        /// <summary>
        /// Coordinates are strings and never parsed, so units, range and numeric format are set by
        /// the producer and consumer.
        /// </summary>
        [DataMember(Name = "PMX1")]
        public string WWX1
        {
            get
            {
                return wwxx1;
            }

            set
            {
                wwxx1 = value;
            }
        }
        [DataMember(Name = "PMX2")]
        public string WWX2
        {
            get
            {
                return wwxx2;
            }

            set
            {
                wwxx2 = value;
            }
        }
        [DataMember(Name = "PMY1")]
        public string WWY1
        {
            get
            {
                return wwyy1;
            }

            set
            {
                wwyy1 = value;
            }
        }
        [DataMember(Name = "PMY2")]
        public string WWY2
        {
            get
            {
                return wwyy2;
            }

            set
            {
                wwyy2 = value;
            }
        }
        /// <summary>
        /// Colour is free text; no format for it is enforced here.
        /// </summary>
        [DataMember(Name = "Colour")]
        public string Colour
        {
            get
            {
                return colour;
            }

            set
            {
                colour = value;
            }
        }
        /// <summary>
        /// Runs is text as well, so sums or comparisons over entries need parsing by the caller.
        /// </summary>
        [DataMember(Name = "Runs")]
        public string Runs
        {
            get
            {
                return runs;
            }

            set
            {
                runs = value;
            }
        }
        /// <summary>
        /// Unlike the other properties in this class, this one has no DataMember attribute, so no
        /// wire name is set for it here.
        /// </summary>
        public string SectorregionCode
        {
            get
            {
                return sectorRegioncode;
            }

            set
            {
                sectorRegioncode = value;
            }
        }
    }

    /// <summary>
    /// One bool per run outcome (dot, one, two, three, four, six) plus a player code; each flag is
    /// independent, so any mix of them can be true at once.
    /// </summary>
    public class SpiderWagonWheelRuns
    {
        private bool dot { get; set; }
        private bool one { get; set; }
        private bool two { get; set; }
        private bool three { get; set; }
        private bool four { get; set; }
        private bool six { get; set; }
        private string playercode { get; set; }

        /// <summary>
        /// All wire names in this class are upper case and match the property names exactly.
        /// </summary>
        [DataMember(Name = "DOTBALLS")]
        public bool DOTBALLS
        {
            get
            {
                return dot;
            }

            set
            {
                dot = value;
            }
        }

        [DataMember(Name = "ONES")]
        public bool ONES
        {
            get
            {
                return one;
            }

            set
            {
                one = value;
            }
        }

        [DataMember(Name = "TWOS")]
        public bool TWOS
        {
            get
            {
                return two;
            }

            set
            {
                two = value;
            }
        }

        [DataMember(Name = "THREES")]
        public bool THREES
        {
            get
            {
                return three;
            }

            set
            {
                three = value;
            }
        }

        [DataMember(Name = "FOURS")]
        public bool FOURS
        {
            get
            {
                return four;
            }

            set
            {
                four = value;
            }
        }

        [DataMember(Name = "SIXES")]
        public bool SIXES
        {
            get
            {
                return six;
            }

            set
            {
                six = value;
            }
        }

        /// <summary>
        /// Player code is plain text with no format check; all six flags default to false when it
        /// is the only value set.
        /// </summary>
        [DataMember(Name = "PLAYERCODE")]
        public string PLAYERCODE
        {
            get
            {
                return playercode;
            }

            set
            {
                playercode = value;
            }
        }
    }
}
