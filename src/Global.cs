/*
 * Adds cross-origin headers to every response in the web application and answers browser preflight
 * OPTIONS requests directly, ending them before later pipeline stages run. It also declares data
 * contract classes for workload reports and per-player bowling statistics. Global runs inside the
 * ASP.NET pipeline for each request. The contract classes hold no logic: other code fills them,
 * and the data contract serializer writes them out under the names given in their DataMember
 * attributes. No contract class initializes its lists, so any list left unset is serialized as
 * null and any int left unset as 0.
 */
using HttpMultipartParser;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web;

namespace HttpMultipartParser
{
    /// <summary>
    /// Declares no fields and has only a parameterless constructor, so an instance carries no data;
    /// being internal, it is visible only inside this assembly.
    /// </summary>
    internal class MultipartStreamPart
    {
        public MultipartStreamPart()
        {
        }
    }
}

namespace ALRILIX
{
    /// <summary>
    /// ASP.NET binds the protected Application_* and Session_* methods below to their events by
    /// name, so renaming one silently detaches it from its event.
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// ASP.NET may create several instances of this class to serve concurrent requests, so any
        /// state kept in instance fields would not be shared across requests.
        /// </summary>
        public Global()
        {
        }

        /// <summary>
        /// The body is empty, so authentication proceeds with whatever the configured modules do
        /// and this handler adds nothing.
        /// </summary>
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs at the start of every request, before authentication and before the request reaches
        /// its handler, so the CORS headers are in place however the request later ends.
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Added before the OPTIONS check so that preflight responses carry it too; browsers
            // reject a preflight whose response lacks Access-Control-Allow-Origin.
            HttpContext.Current.Response.AddHeader("Access-Control-Allow-Origin", "*");

            // Plain string equality is case-sensitive, so only an exact uppercase "OPTIONS" method
            // takes this branch; every other method continues through the pipeline with just the
            // origin header.
            if (HttpContext.Current.Request.HttpMethod == "OPTIONS")
            {
                // Lists the methods a browser may use in the real request that follows the
                // preflight; a cross-origin request with any other method fails the preflight
                // check.
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE");
                // Requests sending headers outside this list, beyond the ones browsers allow by
                // default, fail the preflight.
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept, Authorization");
                // The value is in seconds: 1728000 / 86400 = 20 days, during which a browser may
                // reuse this preflight answer instead of sending OPTIONS again.
                HttpContext.Current.Response.AddHeader("Access-Control-Max-Age", "1728000");
                // Sends the response and stops processing, so no handler runs for a preflight; in
                // classic ASP.NET this works by aborting the thread, and code after this call in
                // the same request does not run.
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// The body is empty and the error is not cleared, so unhandled exceptions fall through to
        /// ASP.NET's default error handling.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once when the application domain starts; the body is empty, so no startup work is
        /// done here.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The body is empty, so nothing is released or saved at shutdown.
        /// </summary>
        protected void Application_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Session events fire only when session state is enabled; Session_End also fires only for
        /// in-process session state.
        /// </summary>
        protected void Session_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The body is empty, so a new session gets no initial values from here.
        /// </summary>
        protected void Session_Start(object sender, EventArgs e)
        {
        }
    }
}

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Groups every list a workload report returns into one response object. Members have no Order
    /// values, so the serializer writes them in alphabetical order of their serialized names rather
    /// than in declaration order. No namespace is given, so the contract namespace comes from the
    /// CLR namespace, and moving the class changes the XML contract.
    /// </summary>
    [DataContractAttribute]
    public class WorkLoadReport_DC
    {
        /// <summary>
        /// Public fields marked DataMember are serialized just like the properties below; the Name
        /// string fixes the serialized key, so renaming the C# field leaves the wire format
        /// unchanged but editing Name does not.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<WorkLoadReport> lstGame;

        [DataMember(Name = "lstTeam")]
        public List<WorkLoadReport> lstTeam;

        [DataMember(Name = "lstPlayer")]
        public List<WorkLoadReport> lstPlayer;

        [DataMember(Name = "lstEvent")]
        public List<WorkLoadReport> lstEvent;

        [DataMember(Name = "lstRange")]
        public List<WorkLoadReport> lstRange;

        [DataMember(Name = "lstDates")]
        public List<WorkLoadReport> lstDates;

        /// <summary>
        /// All these view lists share the WorkLoadReport row type; which of its fields hold values
        /// depends on the code that builds each list.
        /// </summary>
        [DataMember(Name = "lstSinglePlayerDailyView")]
        public List<WorkLoadReport> lstSinglePlayerDailyView;

        [DataMember(Name = "lstMultiPlayerDailyView")]
        public List<WorkLoadReport> lstMultiPlayerDailyView;

        [DataMember(Name = "lstSinglePlayerWeeklyView")]
        public List<WorkLoadReport> lstSinglePlayerWeeklyView;

        [DataMember(Name = "lstMultiPlayerWeeklyView")]
        public List<WorkLoadReport> lstMultiPlayerWeeklyView;

        /// <summary>
        /// These backing fields have no DataMember, so the serializer reaches their values only
        /// through the matching properties; the fields themselves never appear in the output.
        /// </summary>
        private List<object[]> _singlePlayerDailyTLChart;
        private List<object[]> _singlePlayerWeeklyTLChart;
        private List<object[]> _multiPlayerDailyTLChart;
        private List<object[]> _multiPlayerWeeklyTLChart;
        private List<string> _dateValues;
        private List<string> _barValues;
        private List<string> _lineValues;

        /// <summary>
        /// Each row is an untyped object array, so every element's runtime type must be one the
        /// serializer already knows, such as a string or a number; other element types would have
        /// to be declared as known types or serialization fails.
        /// </summary>
        [DataMember(Name = "lstSinglePlayerDailyTLChart")]
        public List<object[]> lstSinglePlayerDailyTLChart
        {
            get
            {
                return _singlePlayerDailyTLChart;
            }
            set
            {
                _singlePlayerDailyTLChart = value;
            }
        }

        [DataMember(Name = "lstSinglePlayerWeeklyTLChart")]
        public List<object[]> lstSinglePlayerWeeklyTLChart
        {
            get
            {
                return _singlePlayerWeeklyTLChart;
            }
            set
            {
                _singlePlayerWeeklyTLChart = value;
            }
        }

        [DataMember(Name = "lstMultiPlayerDailyTLChart")]
        public List<object[]> lstMultiPlayerDailyTLChart
        {
            get
            {
                return _multiPlayerDailyTLChart;
            }
            set
            {
                _multiPlayerDailyTLChart = value;
            }
        }

        [DataMember(Name = "lstMultiPlayerWeeklyTLChart")]
        public List<object[]> lstMultiPlayerWeeklyTLChart
        {
            get
            {
                return _multiPlayerWeeklyTLChart;
            }
            set
            {
                _multiPlayerWeeklyTLChart = value;
            }
        }

        /// <summary>
        /// Has no Name, so the serialized key is the property name "DateValuelst", unlike the
        /// "lst"-prefixed keys above.
        /// </summary>
        [DataMember]
        public List<string> DateValuelst
        {
            get
            {
                return _dateValues;
            }
            set
            {
                _dateValues = value;
            }
        }

        /// <summary>
        /// Kept as strings, so numbers placed here are sent as text and clients must parse them.
        /// </summary>
        [DataMember]
        public List<string> BarValuelst
        {
            get
            {
                return _barValues;
            }
            set
            {
                _barValues = value;
            }
        }

        [DataMember]
        public List<string> LineValuelst
        {
            get
            {
                return _lineValues;
            }
            set
            {
                _lineValues = value;
            }
        }
    }

    /// <summary>
    /// Serves as the one row type for every workload list and for filter values. Every member
    /// except PlayerCodes is a string, so dates, counts and ratings pass through unparsed, and no
    /// setter checks format or range.
    /// </summary>
    [DataContractAttribute]
    public class WorkLoadReport
    {
        /// <summary>
        /// None of these fields is marked DataMember; each is serialized through the property of
        /// the same name below.
        /// </summary>
        private string _clientcode;
        private string _userreferencecode;
        private string _gameCode;
        private string _gameName;
        private string _teamCode;
        private string _teamName;
        private string _playerCode;
        private string _playerName;
        private string _rangeCode;
        /// <summary>
        /// The only list member in the class, and its default is null rather than empty, so
        /// consumers must handle a missing list.
        /// </summary>
        private List<string> _playerCodes;
        private string _rangeName;
        private string _eventCode;
        private string _eventName;
        private string _event;
        private string _fromDate;
        private string _toDate;
        private string _monthYear;
        private string _week;
        private string _date;
        private string _day;
        private string _wellnessRating;
        private string _totalWellness;
        private string _fatigue;
        private string _sleep;
        private string _muscleSoreness;
        private string _stress;
        private string _ballsCount;
        private string _noOfTraing;
        private string _totalTraingLoad;
        private string _sevendayAvg;
        private string _atlvsCtl;
        private string _weeklyAvgTL;
        private string _monotony;
        private string _strain;

        /// <summary>
        /// Name equals the property name, so it changes nothing today but keeps the key fixed if
        /// the property is ever renamed.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return _clientcode;
            }
            set
            {
                _clientcode = value;
            }
        }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get
            {
                return _userreferencecode;
            }
            set
            {
                _userreferencecode = value;
            }
        }

        [DataMember(Name = "GameCode")]
        public string GameCode
        {
            get
            {
                return _gameCode;
            }
            set
            {
                _gameCode = value;
            }
        }

        [DataMember(Name = "GameName")]
        public string GameName
        {
            get
            {
                return _gameName;
            }
            set
            {
                _gameName = value;
            }
        }

        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get
            {
                return _teamCode;
            }
            set
            {
                _teamCode = value;
            }
        }

        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get
            {
                return _teamName;
            }
            set
            {
                _teamName = value;
            }
        }

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get
            {
                return _playerCode;
            }
            set
            {
                _playerCode = value;
            }
        }

        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get
            {
                return _playerName;
            }
            set
            {
                _playerName = value;
            }
        }

        [DataMember(Name = "RangeCode")]
        public string RangeCode
        {
            get
            {
                return _rangeCode;
            }
            set
            {
                _rangeCode = value;
            }
        }

        /// <summary>
        /// The serialized key is "PlayerCodes". When this is unset it is written as null, not as an
        /// empty array.
        /// </summary>
        [DataMember(Name = "PlayerCodes")]
        public List<string> PlayerCodes
        {
            get
            {
                return _playerCodes;
            }
            set
            {
                _playerCodes = value;
            }
        }

        [DataMember(Name = "RangeName")]
        public string RangeName
        {
            get
            {
                return _rangeName;
            }
            set
            {
                _rangeName = value;
            }
        }

        [DataMember(Name = "EventCode")]
        public string EventCode
        {
            get
            {
                return _eventCode;
            }
            set
            {
                _eventCode = value;
            }
        }

        [DataMember(Name = "EventName")]
        public string EventName
        {
            get
            {
                return _eventName;
            }
            set
            {
                _eventName = value;
            }
        }

        [DataMember(Name = "Event")]
        public string Event
        {
            get
            {
                return _event;
            }
            set
            {
                _event = value;
            }
        }

        /// <summary>
        /// Stored as text with no parsing, so neither format nor order against ToDate is enforced
        /// here; any string given is serialized as is.
        /// </summary>
        [DataMember(Name = "FromDate")]
        public string FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                _fromDate = value;
            }
        }

        [DataMember(Name = "ToDate")]
        public string ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                _toDate = value;
            }
        }

        [DataMember(Name = "MonthYear")]
        public string MonthYear
        {
            get
            {
                return _monthYear;
            }
            set
            {
                _monthYear = value;
            }
        }

        [DataMember(Name = "Week")]
        public string Week
        {
            get
            {
                return _week;
            }
            set
            {
                _week = value;
            }
        }

        [DataMember(Name = "Date")]
        public string Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        [DataMember(Name = "Day")]
        public string Day
        {
            get
            {
                return _day;
            }
            set
            {
                _day = value;
            }
        }

        /// <summary>
        /// Wellness values are strings, so a blank string and a number are equally accepted and are
        /// sent exactly as set.
        /// </summary>
        [DataMember(Name = "WellnessRating")]
        public string WellnessRating
        {
            get
            {
                return _wellnessRating;
            }
            set
            {
                _wellnessRating = value;
            }
        }

        [DataMember(Name = "TotalWellness")]
        public string TotalWellness
        {
            get
            {
                return _totalWellness;
            }
            set
            {
                _totalWellness = value;
            }
        }

        [DataMember(Name = "Fatigue")]
        public string Fatigue
        {
            get
            {
                return _fatigue;
            }
            set
            {
                _fatigue = value;
            }
        }

        [DataMember(Name = "Sleep")]
        public string Sleep
        {
            get
            {
                return _sleep;
            }
            set
            {
                _sleep = value;
            }
        }

        [DataMember(Name = "MuscleSoreness")]
        public string MuscleSoreness
        {
            get
            {
                return _muscleSoreness;
            }
            set
            {
                _muscleSoreness = value;
            }
        }

        [DataMember(Name = "Stress")]
        public string Stress
        {
            get
            {
                return _stress;
            }
            set
            {
                _stress = value;
            }
        }

        [DataMember(Name = "BallsCount")]
        public string BallsCount
        {
            get
            {
                return _ballsCount;
            }
            set
            {
                _ballsCount = value;
            }
        }

        [DataMember(Name = "NoOfTraing")]
        public string NoOfTraing
        {
            get
            {
                return _noOfTraing;
            }
            set
            {
                _noOfTraing = value;
            }
        }

        /// <summary>
        /// The serialized key is exactly "TotalTraingLoad", so clients must use that same spelling
        /// to read it.
        /// </summary>
        [DataMember(Name = "TotalTraingLoad")]
        public string TotalTraingLoad
        {
            get
            {
                return _totalTraingLoad;
            }
            set
            {
                _totalTraingLoad = value;
            }
        }

        /// <summary>
        /// Like the other load figures below, the value is computed elsewhere and stored here only
        /// as text; this class performs no arithmetic.
        /// </summary>
        [DataMember(Name = "SevendayAvg")]
        public string SevendayAvg
        {
            get
            {
                return _sevendayAvg;
            }
            set
            {
                _sevendayAvg = value;
            }
        }

        [DataMember(Name = "AtlvsCtl")]
        public string AtlvsCtl
        {
            get
            {
                return _atlvsCtl;
            }
            set
            {
                _atlvsCtl = value;
            }
        }

        [DataMember(Name = "WeeklyAvgTL")]
        public string WeeklyAvgTL
        {
            get
            {
                return _weeklyAvgTL;
            }
            set
            {
                _weeklyAvgTL = value;
            }
        }

        [DataMember(Name = "Monotony")]
        public string Monotony
        {
            get
            {
                return _monotony;
            }
            set
            {
                _monotony = value;
            }
        }

        [DataMember(Name = "Strain")]
        public string Strain
        {
            get
            {
                return _strain;
            }
            set
            {
                _strain = value;
            }
        }
    }

    /// <summary>
    /// Bundles one player's bowling statistics for a competition and season into nested lists of
    /// the contract types declared further down. Members have no Name, so each serialized key is
    /// the property name as written.
    /// </summary>
    [DataContractAttribute]
    public class IndividualStats
    {
        private string _playerCode;
        private string _competitionCode;
        private string _seasonCode;
        private List<WicketTaken> _wicdetails;
        private List<Teamdetails> _teamPlayerdetails;
        private List<BowlingRunComposition> _runCompostion;
        private List<ComportLevelColor> _comfortLevel;
        private List<firstinns> _firstInningsWiseStats;
        private List<Secinns> _secInningsWiseStats;
        private List<Wininns> _wininnsStats;
        private List<Lostinns> _lostinnsStats;
        /// <summary>
        /// These ints default to 0, and when left unset they serialize as 0, which cannot be told
        /// apart from an explicit 0.
        /// </summary>
        private int _inningsWise;
        private int _resultWise;

        [DataMember]
        public string PlayerCode
        {
            get
            {
                return _playerCode;
            }
            set
            {
                _playerCode = value;
            }
        }

        [DataMember]
        public string CompetitionCode
        {
            get
            {
                return _competitionCode;
            }
            set
            {
                _competitionCode = value;
            }
        }

        [DataMember]
        public string SeasonCode
        {
            get
            {
                return _seasonCode;
            }
            set
            {
                _seasonCode = value;
            }
        }

        /// <summary>
        /// Holds the WicketTaken groups; each group carries its own key and a list of WicketValues.
        /// </summary>
        [DataMember]
        public List<WicketTaken> Wicdetails
        {
            get
            {
                return _wicdetails;
            }
            set
            {
                _wicdetails = value;
            }
        }

        [DataMember]
        public List<Teamdetails> TeamPlayerdetails
        {
            get
            {
                return _teamPlayerdetails;
            }
            set
            {
                _teamPlayerdetails = value;
            }
        }

        [DataMember]
        public List<BowlingRunComposition> RunCompostion
        {
            get
            {
                return _runCompostion;
            }
            set
            {
                _runCompostion = value;
            }
        }

        /// <summary>
        /// The element type is ComportLevelColor, which in turn holds BowlingComportLevel rows, so
        /// this member nests two levels deep.
        /// </summary>
        [DataMember]
        public List<ComportLevelColor> ComfortLevel
        {
            get
            {
                return _comfortLevel;
            }
            set
            {
                _comfortLevel = value;
            }
        }

        [DataMember]
        public List<firstinns> FirstInningsWiseStats
        {
            get
            {
                return _firstInningsWiseStats;
            }
            set
            {
                _firstInningsWiseStats = value;
            }
        }

        [DataMember]
        public List<Secinns> SecInningsWiseStats
        {
            get
            {
                return _secInningsWiseStats;
            }
            set
            {
                _secInningsWiseStats = value;
            }
        }

        [DataMember]
        public List<Wininns> WininnsStats
        {
            get
            {
                return _wininnsStats;
            }
            set
            {
                _wininnsStats = value;
            }
        }

        [DataMember]
        public List<Lostinns> LostinnsStats
        {
            get
            {
                return _lostinnsStats;
            }
            set
            {
                _lostinnsStats = value;
            }
        }

        [DataMember]
        public int InningsWise
        {
            get
            {
                return _inningsWise;
            }
            set
            {
                _inningsWise = value;
            }
        }

        [DataMember]
        public int ResultWise
        {
            get
            {
                return _resultWise;
            }
            set
            {
                _resultWise = value;
            }
        }
    }

    /// <summary>
    /// Pairs a key with a list of WicketValues. The member names are lowercase, and because no Name
    /// is given, clients see "key" and "values" in exactly that case.
    /// </summary>
    [DataContractAttribute]
    public class WicketTaken
    {
        private string _key;
        private List<WicketValues> _values;

        [DataMember]
        public string key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        [DataMember]
        public List<WicketValues> values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
            }
        }
    }

    /// <summary>
    /// Uses public fields only; all three are strings, and Playerimage is passed through without
    /// being checked.
    /// </summary>
    [DataContractAttribute]
    public class Teamdetails
    {
        [DataMember]
        public string PlayerCode;

        [DataMember]
        public string PlayerName;

        [DataMember]
        public string Playerimage;
    }

    /// <summary>
    /// Each entry pairs a type code and a display name with a count. Because WicCount is an int, it
    /// serializes as 0 when unset.
    /// </summary>
    [DataContractAttribute]
    public class WicketValues
    {
        [DataMember]
        public string WicType;

        [DataMember]
        public string WicName;

        [DataMember]
        public int WicCount;
    }

    /// <summary>
    /// A key with an int total; the key is free text, so duplicate keys are not prevented here.
    /// </summary>
    [DataContractAttribute]
    public class BowlingRunComposition
    {
        [DataMember]
        public string key;

        [DataMember]
        public int runs;
    }

    /// <summary>
    /// One row per value of BattingStyle, with an int Runs that defaults to 0.
    /// </summary>
    [DataContractAttribute]
    public class BowlingComportLevel
    {
        [DataMember]
        public string BattingStyle;

        [DataMember]
        public string BattingStyleName;

        [DataMember]
        public int Runs;
    }

    /// <summary>
    /// Mixes public fields with a property; both are serialized because both carry DataMember, and
    /// the property's backing field is not serialized on its own.
    /// </summary>
    [DataContractAttribute]
    public class ComportLevelColor
    {
        private List<BowlingComportLevel> _values;

        [DataMember]
        public string color;

        [DataMember]
        public string key;

        [DataMember]
        public List<BowlingComportLevel> values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
            }
        }
    }

    /// <summary>
    /// Holds one row of innings-based figures. The ints default to 0, and Econ and Avg are decimal,
    /// so they keep exact values without binary floating-point rounding.
    /// </summary>
    [DataContractAttribute]
    public class firstinns
    {
        [DataMember]
        public int InningsNo;

        [DataMember]
        public int Matches;
        [DataMember]
        public int Overs;
        [DataMember]
        public int Runs;
        [DataMember]
        public int Wickets;
        [DataMember]
        public int FourWic;
        /// <summary>
        /// No rounding or scale is applied here, so the decimal is serialized with whatever
        /// precision the caller set.
        /// </summary>
        [DataMember]
        public decimal Econ;
        [DataMember]
        public decimal Avg;
    }

    /// <summary>
    /// Has the same members as firstinns, but as a separate type it has its own contract name, so a
    /// client sees the two types as distinct.
    /// </summary>
    [DataContractAttribute]
    public class Secinns
    {
        [DataMember]
        public int InningsNo;

        [DataMember]
        public int Matches;
        [DataMember]
        public int Overs;
        [DataMember]
        public int Runs;
        [DataMember]
        public int Wickets;
        [DataMember]
        public int FourWic;
        [DataMember]
        public decimal Econ;
        [DataMember]
        public decimal Avg;
    }

    /// <summary>
    /// Has the same members as firstinns plus TenWic, so a client parsing these rows must expect
    /// that extra int.
    /// </summary>
    [DataContractAttribute]
    public class Wininns
    {
        [DataMember]
        public int InningsNo;

        [DataMember]
        public int Matches;
        [DataMember]
        public int Overs;
        [DataMember]
        public int Runs;
        [DataMember]
        public int Wickets;
        [DataMember]
        public int FourWic;
        [DataMember]
        public int TenWic;
        [DataMember]
        public decimal Econ;
        [DataMember]
        public decimal Avg;
    }

    /// <summary>
    /// Has the same member set as Wininns, including TenWic, but is serialized under its own
    /// contract name.
    /// </summary>
    [DataContractAttribute]
    public class Lostinns
    {
        [DataMember]
        public int InningsNo;

        [DataMember]
        public int Matches;
        [DataMember]
        public int Overs;
        [DataMember]
        public int Runs;
        [DataMember]
        public int Wickets;
        [DataMember]
        public int FourWic;
        [DataMember]
        public int TenWic;
        [DataMember]
        public decimal Econ;
        [DataMember]
        public decimal Avg;
    }
}
