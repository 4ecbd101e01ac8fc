/*
 * Defines the pitch-map contracts: PitchMap returns batting and bowling lists of PitchMapValues
 * together with a status, a message and a batting style, while PitchMapRuns and
 * PitchMapInputValues hold player, bowler and competition codes, with run-type flags in
 * PitchMapRuns. Every property is a plain get/set over a private field with no validation, so
 * whatever is assigned, null included, is returned unchanged. Coordinates and run counts are held
 * as strings, so any arithmetic on them needs parsing by the consumer. Each DataMember Name fixes
 * a serialized key, and some keys differ from their property names.
 */
namespace ALRILIX.DataContract
{
    using System.Collections.Generic;

    using System.Runtime.Serialization;
   

    /// <summary>
    /// Both lists start null, so a response that is never filled carries null lists rather than
    /// empty ones.
    /// </summary>
    [DataContract]
    public  class PitchMap
    {
        private List<PitchMapValues> pitchmapvaluesbating = null;
        /// <summary>
        /// The key for the batting list matches its property name.
        /// </summary>
        [DataMember(Name = "PitchMapValuesBatting")]
        public List<PitchMapValues> PitchMapValuesBatting { 
        get
            {
                return pitchmapvaluesbating;
            }
        set
            {
                pitchmapvaluesbating = value;
            }    
        }

        private List<PitchMapValues> pitchmapvaluesbowling = null;
        /// <summary>
        /// The bowling list is written under the key PitchMapValues, not PitchMapValuesBowling.
        /// Renaming the property keeps the wire key, but changing this Name breaks any reader that
        /// expects the current key.
        /// </summary>
        [DataMember(Name = "PitchMapValues")]
        public List<PitchMapValues> PitchMapValuesBowling
        {
            get
            {
                return pitchmapvaluesbowling;
            }
            set
            {
                pitchmapvaluesbowling = value;
            }
        }

        /// <summary>
        /// Status reads false until code sets it to true.
        /// </summary>
        private bool status = false;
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


        private string message;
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

        private string battingStyle;
        /// <summary>
        /// Free text; this class enforces no set of allowed values.
        /// </summary>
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
    /// One entry of a pitch-map list. The four coordinate members, the colour and all counts are
    /// strings, so an empty or non-numeric value passes through unchecked, and a consumer that
    /// plots or sums them must parse each one.
    /// </summary>
    public class PitchMapValues
    {
        private string pmx1;
        /// <summary>
        /// PMX1 and PMX2 pair with PMY1 and PMY2 as two X and two Y values, and no ordering between
        /// them is enforced here.
        /// </summary>
        [DataMember(Name = "PMX1")]
        public string PMX1
        {
            get
            {
                return pmx1;
            }
            set
            {
                pmx1 = value;
            }
        }

        private string pmx2;
        [DataMember(Name = "PMX2")]
        public string PMX2
        {
            get
            {
                return pmx2;
            }
            set
            {
                pmx2 = value;
            }
        }

        private string pmy1;
        [DataMember(Name = "PMY1")]
        public string PMY1
        {
            get
            {
                return pmy1;
            }
            set
            {
                pmy1 = value;
            }
        }

        private string pmy2;
        [DataMember(Name = "PMY2")]
        public string PMY2
        {
            get
            {
                return pmy2;
            }
            set
            {
                pmy2 = value;
            }
        }

        private string colour;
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


        private string runs;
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


        private string competitioncode;
        /// <summary>
        /// COMPETITIONCODE and the keys after it are upper case, unlike the mixed-case keys above.
        /// A serializer that matches names case-sensitively treats a different casing as a
        /// different member, so casing must match what the other side sends.
        /// </summary>
        [DataMember(Name = "COMPETITIONCODE")]
        public string COMPETITIONCODE
        {
            get
            {
                return competitioncode;
            }
            set
            {
                competitioncode = value;
            }
        }



        private string sectorregion;
        [DataMember(Name = "SECTORREGION")]
        public string SECTORREGION
        {
            get
            {
                return sectorregion;
            }
            set
            {
                sectorregion = value;
            }
        }


        private string dots;
        /// <summary>
        /// DOTS through SIX each hold a tally for one run outcome, and WICKETS holds a further
        /// tally, all as text, so a count such as 12 arrives as the string "12".
        /// </summary>
        [DataMember(Name = "DOTS")]
        public string DOTS
        {
            get
            {
                return dots;
            }
            set
            {
                dots = value;
            }
        }




        private string ones;
        [DataMember(Name = "ONES")]
        public string ONES
        {
            get
            {
                return ones;
            }
            set
            {
                ones = value;
            }
        }




        private string twos;
        [DataMember(Name = "TWOS")]
        public string TWOS
        {
            get
            {
                return twos;
            }
            set
            {
                twos = value;
            }
        }





        private string three;
        /// <summary>
        /// The keys here are singular, THREE, FOUR and SIX, while PitchMapRuns uses THREES, FOURS
        /// and SIXES. The two classes cannot be filled from each other's payloads by key.
        /// </summary>
        [DataMember(Name = "THREE")]
        public string THREE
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





        private string four;
        [DataMember(Name = "FOUR")]
        public string FOUR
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




        private string six;
        [DataMember(Name = "SIX")]
        public string SIX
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

        private string wickets;
        [DataMember(Name = "WICKETS")]
        public string WICKETS
        {
            get
            {
                return wickets;
            }
            set
            {
                wickets = value;
            }
        }


    }



    /// <summary>
    /// Six boolean flags, one per run outcome, plus player, bowler and competition codes. Each flag
    /// field starts false, so an instance built without setting any flag has all six cleared.
    /// </summary>
    public class PitchMapRuns
    {
        private bool dotballs = false;
        [DataMember(Name = "DOTBALLS")]
        public bool DOTBALLS
        {
            get
            {
                return dotballs;
            }
            set
            {
                dotballs = value;
            }
        }


        private bool ones = false;
        [DataMember(Name = "ONES")]
        public bool ONES
        {
            get
            {
                return ones;
            }
            set
            {
                ones = value;
            }
        }

        private bool twos = false;
        [DataMember(Name = "TWOS")]
        public bool TWOS
        {
            get
            {
                return twos;
            }
            set
            {
                twos = value;
            }
        }

        private bool threes = false;
        [DataMember(Name = "THREES")]
        public bool THREES
        {
            get
            {
                return threes;
            }
            set
            {
                threes = value;
            }
        }

        private bool fours = false;
        [DataMember(Name = "FOURS")]
        public bool FOURS
        {
            get
            {
                return fours;
            }
            set
            {
                fours = value;
            }
        }


        private bool sixes = false;
        [DataMember(Name = "SIXES")]
        public bool SIXES
        {
            get
            {
                return sixes;
            }
            set
            {
                sixes = value;
            }
        }

        private string playercode;
        /// <summary>
        /// The codes are strings with no format check, and null is kept as null.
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

        private string bowlercode;
        [DataMember(Name = "BOWLERCODE")]
        public string BOWLERCODE
        {
            get
            {
                return bowlercode;
            }
            set
            {
                bowlercode = value;
            }
        }

        private string competitioncode;
        [DataMember(Name = "COMPETITIONCODE")]
        public string COMPETITIONCODE
        {
            get
            {
                return competitioncode;
            }
            set
            {
                competitioncode = value;
            }
        }

    }


    /// <summary>
    /// Four codes under mixed-case keys such as PlayerCode, unlike the upper-case PLAYERCODE in
    /// PitchMapRuns. The two classes carry overlapping codes under different keys, and only this
    /// one has a season code.
    /// </summary>
    public class PitchMapInputValues
    {
        private string playercode;
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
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


        private string bowlercode;
        [DataMember(Name = "BowlerCode")]
        public string BowlerCode
        {
            get
            {
                return bowlercode;
            }
            set
            {
                bowlercode = value;
            }
        }


        private string competitioncode;
        [DataMember(Name = "CompetitionCode")]
        public string CompetitionCode
        {
            get
            {
                return competitioncode;
            }
            set
            {
                competitioncode = value;
            }
        }

        private string seasoncode;
        [DataMember(Name = "SeasonCode")]
        public string SeasonCode
        {
            get
            {
                return seasoncode;
            }
            set
            {
                seasoncode = value;
            }
        }
    }
} 
