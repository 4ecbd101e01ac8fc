/*
 * Declares serializable data holders for training workload entries, posture test records and
 * player chart results; every class here only stores values and has no logic. Properties marked
 * DataMember are what the data contract serializer reads and writes, and the private backing
 * fields behind them are not serialized on their own. WorkloadTrainingDetails nests a list of
 * WorkloadTrainingUpdate, while TestPosture_DC and lstSinglePlayerChart wrap lists of other
 * contracts together with a bool Status and a Message string. Most values, including dates,
 * durations and codes, are carried as strings, so parsing and validation fall to the code that
 * fills or reads these objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// No DataMember here gives a Name, so each property is serialized under its own C# name;
    /// renaming a property such as CLIENTCODE changes the field name on the wire and breaks any
    /// client still sending or expecting the old one.
    /// </summary>
    [DataContract]
    public class WorkloadTrainingDetails
    {
        /// <summary>
        /// Backing fields like this one carry no DataMember, so the names ending in 1 never appear
        /// in the payload; only the public property does.
        /// </summary>
        private string CLIENTCODE1;

        [DataMember]
        public string CLIENTCODE
        {
            get { return CLIENTCODE1; }
            set { CLIENTCODE1 = value; }
        }

        private string WORKLOADCODE1;

        [DataMember]
        public string WORKLOADCODE
        {
            get { return WORKLOADCODE1; }
            set { WORKLOADCODE1 = value; }
        }

        /// <summary>
        /// WORKLOADDATE is a string here but a DateTime in WorkloadTrainingUpdate, so moving a date
        /// between the two classes needs parsing or formatting by the caller, and nothing here
        /// checks the text.
        /// </summary>
        private string WORKLOADDATE1;

        [DataMember]
        public string WORKLOADDATE
        {
            get { return WORKLOADDATE1; }
            set { WORKLOADDATE1 = value; }
        }

        private string PLAYERCODE1;

        [DataMember]
        public string PLAYERCODE
        {
            get { return PLAYERCODE1; }
            set { PLAYERCODE1 = value; }
        }

        private string PLAYERNAME1;

        [DataMember]
        public string PLAYERNAME
        {
            get { return PLAYERNAME1; }
            set { PLAYERNAME1 = value; }
        }

        private string ACTIVITYTYPECODE1;

        [DataMember]
        public string ACTIVITYTYPECODE
        {
            get { return ACTIVITYTYPECODE1; }
            set { ACTIVITYTYPECODE1 = value; }
        }

        private string RATEPERCEIVEDEXERTION1;

        [DataMember]
        public string RATEPERCEIVEDEXERTION
        {
            get { return RATEPERCEIVEDEXERTION1; }
            set { RATEPERCEIVEDEXERTION1 = value; }
        }

        /// <summary>
        /// DURATION is free text with no unit or format enforced; for example "90" and "1:30" are
        /// both stored as given.
        /// </summary>
        private string DURATION1;

        [DataMember]
        public string DURATION
        {
            get { return DURATION1; }
            set { DURATION1 = value; }
        }

        /// <summary>
        /// RECORDSTATUS, PLAYERNAME and ACTIVITYTYPENAME exist only on this class, so
        /// WorkloadTrainingUpdate has nowhere to hold them when entries are copied across.
        /// </summary>
        private string RECORDSTATUS1;
        [DataMember]
        public string RECORDSTATUS
        {
            get { return RECORDSTATUS1; }
            set { RECORDSTATUS1 = value; }
        }

        private string BALL1;

        [DataMember]
        public string BALL
        {
            get { return BALL1; }
            set { BALL1 = value; }
        }

        /// <summary>
        /// RPE and RATEPERCEIVEDEXERTION are separate members with no link between them; setting
        /// one leaves the other unchanged.
        /// </summary>
        private string RPE1;

        [DataMember]
        public string RPE
        {
            get { return RPE1; }
            set { RPE1 = value; }
        }

        private string ACTIVITYTYPENAME1;

        [DataMember]
        public string ACTIVITYTYPENAME
        {
            get { return ACTIVITYTYPENAME1; }
            set { ACTIVITYTYPENAME1 = value; }
        }

        private string USERCODE1;
        [DataMember]
        public string USERCODE
        {
            get { return USERCODE1; }
            set { USERCODE1 = value; }
        }

        /// <summary>
        /// The list is not created here, so it is null until a caller assigns one or a deserialized
        /// payload supplies it; code that adds entries must create the list first.
        /// </summary>
        private List<WorkloadTrainingUpdate> Trainingloadlist1;

        [DataMember]
        public List<WorkloadTrainingUpdate> Trainingloadlist
        {
            get { return Trainingloadlist1; }
            set { Trainingloadlist1 = value; }
        }

    }


    /// <summary>
    /// Shares member names with WorkloadTrainingDetails, so the common fields serialize under
    /// identical names, but it is a smaller set and holds the date as a DateTime.
    /// </summary>
    [DataContract]
    public class WorkloadTrainingUpdate
    {
        private string USERCODE1;

        [DataMember]
        public string USERCODE
        {
            get { return USERCODE1; }
            set { USERCODE1 = value; }
        }

        private string WORKLOADCODE1;

        [DataMember]
        public string WORKLOADCODE
        {
            get { return WORKLOADCODE1; }
            set { WORKLOADCODE1 = value; }
        }

        /// <summary>
        /// DateTime is a value type and cannot be null; a new instance, or a payload without
        /// WORKLOADDATE, leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime WORKLOADDATE1;

        [DataMember]
        public DateTime WORKLOADDATE
        {
            get { return WORKLOADDATE1; }
            set { WORKLOADDATE1 = value; }
        }

        private string PLAYERCODE1;

        [DataMember]
        public string PLAYERCODE
        {
            get { return PLAYERCODE1; }
            set { PLAYERCODE1 = value; }
        }

        private string ACTIVITYTYPECODE1;

        [DataMember]
        public string ACTIVITYTYPECODE
        {
            get { return ACTIVITYTYPECODE1; }
            set { ACTIVITYTYPECODE1 = value; }
        }

        private string RATEPERCEIVEDEXERTION1;

        [DataMember]
        public string RATEPERCEIVEDEXERTION
        {
            get { return RATEPERCEIVEDEXERTION1; }
            set { RATEPERCEIVEDEXERTION1 = value; }
        }

        private string DURATION1;

        [DataMember]
        public string DURATION
        {
            get { return DURATION1; }
            set { DURATION1 = value; }
        }

        private string BALL1;

        [DataMember]
        public string BALL
        {
            get { return BALL1; }
            set { BALL1 = value; }
        }
    }

    /// <summary>
    /// Unlike the surrounding classes this one has no DataContract attribute and Training has no
    /// DataMember, so the data contract serializer does not treat it as an explicit contract and
    /// applies its rules for unattributed types instead.
    /// </summary>
    public class TrainingLoadUpdate
    {
        /// <summary>
        /// Null until assigned, like the other lists in this file.
        /// </summary>
        private List<WorkloadTrainingUpdate> Training1;

        public List<WorkloadTrainingUpdate> Training
        {
            get { return Training1; }
            set { Training1 = value; }
        }

    }
    /// <summary>
    /// The four lists share the element type TestPosture, so which list an entry sits in is the
    /// only thing in this type that separates side, unit, result and posture entries.
    /// </summary>
    [DataContract]
    public class TestPosture_DC
    {
       
        /// <summary>
        /// These are public fields rather than properties; DataMember works on fields too, and the
        /// explicit Name fixes the wire name so the C# field can be renamed without changing the
        /// payload.
        /// </summary>
        [DataMember(Name = "lstTestPostureSide")]
        public List<TestPosture> lstTestPostureSide;

        [DataMember(Name = "lstTestPostureUnits")]
        public List<TestPosture> lstTestPostureUnits;

        [DataMember(Name = "lstTestPostureResult")]
        public List<TestPosture> lstTestPostureResult;

        [DataMember(Name = "lstTestPosture")]
        public List<TestPosture> lstTestPosture;

        /// <summary>
        /// Defaults to false, and a payload that omits Status also leaves it false, so code
        /// reporting success must set it to true explicitly.
        /// </summary>
        private bool _Status;

        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private string _Message;

        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }

    /// <summary>
    /// Every member gives an explicit Name equal to its property name, so renaming a property is
    /// safe for the wire format only if the Name string is left unchanged.
    /// </summary>
    [DataContract]
    public class TestPosture
    {
        private string _Clientcode;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }


        private string _Testcode;

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return _Testcode; }
            set { _Testcode = value; }
        }

        private string _View;

        [DataMember(Name = "View")]
        public string View
        {
            get { return _View; }
            set { _View = value; }
        }

        private string _Region;

        [DataMember(Name = "Region")]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        private string _Side;

        [DataMember(Name = "Side")]
        public string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }

        private string _SideName;

        [DataMember(Name = "SideName")]
        public string SideName
        {
            get { return _SideName; }
            set { _SideName = value; }
        }

        private string _Units;

        [DataMember(Name = "Units")]
        public string Units
        {
            get { return _Units; }
            set { _Units = value; }
        }

        private string _UnitsName;

        [DataMember(Name = "UnitsName")]
        public string UnitsName
        {
            get { return _UnitsName; }
            set { _UnitsName = value; }
        }

        private string _Result;

        [DataMember(Name = "Result")]
        public string Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private string _ResultName;

        [DataMember(Name = "ResultName")]
        public string ResultName
        {
            get { return _ResultName; }
            set { _ResultName = value; }
        }

        private string _Recordstatus;

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }

        private string _Createdby;

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }

        /// <summary>
        /// Created and modified dates are plain strings; no format is enforced and nothing compares
        /// them.
        /// </summary>
        private string _Createddate;

        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }

        private string _Modifiedby;

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }

        private string _Modifieddate;

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }

        /// <summary>
        /// Status is a string here but a bool on TestPosture_DC, so the same wire name carries
        /// different types in the two contracts and clients cannot read them alike.
        /// </summary>
        private string _Status;

        [DataMember(Name = "Status")]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// A bool defaulting to false; a payload without isChecked yields an unchecked entry.
        /// </summary>
        private bool _isChecked;
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        /// <summary>
        /// ResultRight, ResultLeft and ResultCenter are independent of Result; nothing keeps the
        /// four consistent with each other.
        /// </summary>
        private string _ResultRight;

        [DataMember(Name = "ResultRight")]
        public string ResultRight
        {
            get { return _ResultRight; }
            set { _ResultRight = value; }
        }

        private string _ResultLeft;

        [DataMember(Name = "ResultLeft")]
        public string ResultLeft
        {
            get { return _ResultLeft; }
            set { _ResultLeft = value; }
        }

        private string _ResultCenter;

        [DataMember(Name = "ResultCenter")]
        public string ResultCenter
        {
            get { return _ResultCenter; }
            set { _ResultCenter = value; }
        }

        private string _Remarks;

        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        private string _Values;

        [DataMember(Name = "Values")]
        public string Values
        {
            get { return _Values; }
            set { _Values = value; }
        }
    }

    /// <summary>
    /// Mixes public fields with explicit Names and properties that use their default names, so both
    /// naming styles appear in one payload alongside the Status and Message pair.
    /// </summary>
    [DataContract]
    public class lstSinglePlayerChart
    {

        /// <summary>
        /// The element type comes from the ALRILIX.DataContract namespace, and serializing this
        /// class succeeds only if that type can itself be handled by the same serializer.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<ALRILIX.DataContract.WorkLoad> lstGame;

        [DataMember(Name = "lstTeam")]
        public List<ALRILIX.DataContract.WorkLoad> lstTeam;

        [DataMember(Name = "lstPlayerCharts")]
        public List<ALRILIX.DataContract.WorkLoad> lstPlayerCharts;

        private List<SinglePlayer> _SinglePlayerLine;

        [DataMember]
        public List<SinglePlayer> SinglePlayerLine
        {
            get { return _SinglePlayerLine; }
            set { _SinglePlayerLine = value; }
        }

        private List<SinglePlayer> _SinglePlayerBar;

        [DataMember]
        public List<SinglePlayer> SinglePlayerBar
        {
            get { return _SinglePlayerBar; }
            set { _SinglePlayerBar = value; }
        }

        private List<AssessmentTest> _AssessmentTests;

        [DataMember]
        public List<AssessmentTest> AssessmentTests
        {
            get { return _AssessmentTests; }
            set { _AssessmentTests = value; }
        }

        private List<AssessmentModules> _lstAssessmentModules;

        [DataMember]
        public List<AssessmentModules> lstAssessmentModules
        {
            get { return _lstAssessmentModules; }
            set { _lstAssessmentModules = value; }
        }

        private bool _Status;

        [DataMember]
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private string _Message;

        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private List<PlayerMultiPlayer> _lstPlayer;

        /// <summary>
        /// The explicit Name matches the property name, so the wire name stays fixed if the
        /// property is renamed.
        /// </summary>
        [DataMember(Name = "lstPlayer")]
        public List<PlayerMultiPlayer> lstPlayer
        {
            get { return _lstPlayer; }
            set { _lstPlayer = value; }
        }


        /// <summary>
        /// Bar values are strings, not numbers, and nothing ties their count to xAxisBars; any
        /// pairing of values with axis labels by index is up to the code that fills both lists.
        /// </summary>
        private List<string> _BarValuelst;

        [DataMember]
        public List<string> BarValuelst
        {
            get { return _BarValuelst; }
            set { _BarValuelst = value; }
        }

        /// <summary>
        /// The left and right variants are separate lists with no length or content check against
        /// BarValuelst; each stays null until assigned.
        /// </summary>
        private List<string> _BarValuelstleft;

        [DataMember]
        public List<string> BarValuelstleft
        {
            get { return _BarValuelstleft; }
            set { _BarValuelstleft = value; }
        }

        private List<string> _BarValuelstright;

        [DataMember]
        public List<string> BarValuelstright
        {
            get { return _BarValuelstright; }
            set { _BarValuelstright = value; }
        }

        /// <summary>
        /// The line series lists work the same way as the bar lists and are matched to xAxisLines
        /// only by whatever code fills them.
        /// </summary>
        private List<string> _LineValuelst;

        [DataMember]
        public List<string> LineValuelst
        {
            get { return _LineValuelst; }
            set { _LineValuelst = value; }
        }

        private List<string> _LineValuelstleft;

        [DataMember]
        public List<string> LineValuelstleft
        {
            get { return _LineValuelstleft; }
            set { _LineValuelstleft = value; }
        }

        private List<string> _LineValuelstright;

        [DataMember]
        public List<string> LineValuelstright
        {
            get { return _LineValuelstright; }
            set { _LineValuelstright = value; }
        }

        private List<string> _xAxisBars;

        [DataMember]
        public List<string> xAxisBars
        {
            get { return _xAxisBars; }
            set { _xAxisBars = value; }
        }

        private List<string> _xAxisLines;

        [DataMember]
        public List<string> xAxisLines
        {
            get { return _xAxisLines; }
            set { _xAxisLines = value; }
        }

    }

    /// <summary>
    /// One type holds both an x and y pair and a set of code and date-range strings, so an instance
    /// may carry either set, or both, with the rest left null or default.
    /// </summary>
    [DataContract]
    public class SinglePlayer
    {
        /// <summary>
        /// Defaults to DateTime.MinValue when not set or not present in the payload.
        /// </summary>
        private DateTime _x;

        [DataMember]
        public DateTime x
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// y is text, so sorting or comparing it as a string gives text order: "9" sorts after "12"
        /// because '9' is greater than '1'; parse it before numeric use.
        /// </summary>
        private string _y;

        [DataMember]
        public string y
        {
            get { return _y; }
            set { _y = value; }
        }

        private string _ClientCode;

        [DataMember]
        public string ClientCode
        {
            get { return _ClientCode; }
            set { _ClientCode = value; }
        }

        private string _ModuleCode;

        [DataMember]
        public string ModuleCode
        {
            get { return _ModuleCode; }
            set { _ModuleCode = value; }
        }

        private string _AssessmentTestTypeBarCode;

        [DataMember]
        public string AssessmentTestTypeBarCode
        {
            get { return _AssessmentTestTypeBarCode; }
            set { _AssessmentTestTypeBarCode = value; }
        }

        private string _AssessmentTestTypeLineCode;

        [DataMember]
        public string AssessmentTestTypeLineCode
        {
            get { return _AssessmentTestTypeLineCode; }
            set { _AssessmentTestTypeLineCode = value; }
        }

        /// <summary>
        /// FromDate and ToDate are strings while x is a DateTime, and nothing checks that FromDate
        /// comes before ToDate or that either parses.
        /// </summary>
        private string _FromDate;

        [DataMember]
        public string FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }

        private string _ToDate;

        [DataMember]
        public string ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }

        private string _Player;

        [DataMember]
        public string Player
        {
            get { return _Player; }
            set { _Player = value; }
        }

        /// <summary>
        /// The only member in this class with an explicit Name, which here matches the property
        /// name.
        /// </summary>
        private string _Userreferencecode;

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
    }

    /// <summary>
    /// A code and name pair with no logic; both strings are null until set.
    /// </summary>
    [DataContract]
    public class AssessmentTest
    {
        private string _TestCode;

        [DataMember]
        public string TestCode
        {
            get { return _TestCode; }
            set { _TestCode = value; }
        }

        private string _TestName;

        [DataMember]
        public string TestName
        {
            get { return _TestName; }
            set { _TestName = value; }
        }
    }

    /// <summary>
    /// Same code and name shape as AssessmentTest; nothing here links ModuleCode to the ModuleCode
    /// carried by SinglePlayer.
    /// </summary>
    [DataContract]
    public class AssessmentModules
    {
        private string _ModuleCode;

        [DataMember]
        public string ModuleCode
        {
            get { return _ModuleCode; }
            set { _ModuleCode = value; }
        }

        private string _ModuleName;

        [DataMember]
        public string ModuleName
        {
            get { return _ModuleName; }
            set { _ModuleName = value; }
        }
    }
}
