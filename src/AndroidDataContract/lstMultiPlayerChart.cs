/*
 * Defines the data-contract shapes for multi-player charts. The lstMultiPlayerChart envelope
 * bundles several kinds of data: chart series, lists of tests, teams, games, players and chart
 * kinds, axis tick and label lists, and a Status/Message pair. The smaller classes are the
 * elements of those lists. MultiPlayer carries both an x/y point and player, client, date-range,
 * test-type and module fields. Each class keeps its data in private fields behind properties, and
 * the code here computes, validates and fills no value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Web.Configuration;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// None of the envelope's lists are initialized, so any collection the producer does not assign
    /// stays null rather than empty, and consumers must handle that.
    /// </summary>
    public class lstMultiPlayerChart
    {
        /// <summary>
        /// lstPlayerCharts is a public field rather than a property; its explicit wire name is the
        /// same as the field name.
        /// </summary>
        [DataMember(Name = "lstPlayerCharts")]
        public List<PlayerMultiPlayerChart> lstPlayerCharts;
        /// <summary>
        /// The three line lists and the bar list share the MultiPlayer element type, so a point's
        /// series is known only from the list holding it, not from the point itself.
        /// </summary>
        List<MultiPlayer> _MultiPlayerLineNormal;
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineNormal { get { return _MultiPlayerLineNormal; } set { _MultiPlayerLineNormal = value; } }

        List<MultiPlayer> _MultiPlayerLineAVG;
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineAVG { get { return _MultiPlayerLineAVG; } set { _MultiPlayerLineAVG = value; } }
        List<MultiPlayer> _MultiPlayerLineLow;
        [DataMember]
        public List<MultiPlayer> MultiPlayerLineLow { get { return _MultiPlayerLineLow; } set { _MultiPlayerLineLow = value; } }

        List<MultiPlayer> _MultiPlayerBar;
        [DataMember]
        public List<MultiPlayer> MultiPlayerBar { get { return _MultiPlayerBar; } set { _MultiPlayerBar = value; } }

        List<AssessmentTestMultiPlayer> _AssessmentTests;
        [DataMember]
        public List<AssessmentTestMultiPlayer> AssessmentTests { get { return _AssessmentTests; } set { _AssessmentTests = value; } }

        List<TeamMultiPlayer> _TeamMultiPlayers;
        [DataMember]
        public List<TeamMultiPlayer> TeamMultiPlayers { get { return _TeamMultiPlayers; } set { _TeamMultiPlayers = value; } }

        List<GameMultiPlayer> _GameMultiPlayer;
        [DataMember]
        public List<GameMultiPlayer> GameMultiPlayer { get { return _GameMultiPlayer; } set { _GameMultiPlayer = value; } }

        List<PlayerMultiPlayer> _PlayerMultiPlayers;
        [DataMember]
        public List<PlayerMultiPlayer> PlayerMultiPlayers { get { return _PlayerMultiPlayers; } set { _PlayerMultiPlayers = value; } }

        List<MultiPlayerListChartBar> _lstMultiPlayerChart1;
        [DataMember]
        public List<MultiPlayerListChartBar> lstMultiPlayerChart1 { get { return _lstMultiPlayerChart1; } set { _lstMultiPlayerChart1 = value; } }

        List<MultiPlayerListChartLine> _lstMultiPlayerChart2;
        [DataMember]
        public List<MultiPlayerListChartLine> lstMultiPlayerChart2 { get { return _lstMultiPlayerChart2; } set { _lstMultiPlayerChart2 = value; } }

        /// <summary>
        /// Tickskey and Tickvalue are separate lists and nothing here keeps their lengths equal, so
        /// pairing a key with a label by index relies on whoever fills both.
        /// </summary>
        List<int> _Tickskey;
        [DataMember]
        public List<int> Tickskey { get { return _Tickskey; } set { _Tickskey = value; } }

        List<string> _Tickvalue;
        [DataMember]
        public List<string> Tickvalue { get { return _Tickvalue; } set { _Tickvalue = value; } }

        /// <summary>
        /// Status and Message are independent; a fresh instance has Status false and Message null
        /// until set.
        /// </summary>
        bool _Status;
        [DataMember]
        public bool Status { get { return _Status; } set { _Status = value; } }

        string _Message;
        [DataMember]
        public string Message { get { return _Message; } set { _Message = value; } }

        /// <summary>
        /// Each Object[] holds whatever values the producer puts in, and the serializer must
        /// resolve every element's runtime type: primitives such as strings and numbers work, but
        /// other classes need to be declared as known types.
        /// </summary>
        List<Object[]> _BarValue;
        [DataMember]
        public List<Object[]> BarValue { get { return _BarValue; } set { _BarValue = value; } }

        List<Object[]> _LineValue;
        [DataMember]
        public List<Object[]> LineValue { get { return _LineValue; } set { _LineValue = value; } }

        /// <summary>
        /// BarValuelst and LineValuelst are string lists set separately from BarValue and
        /// LineValue, so nothing keeps the two forms in step.
        /// </summary>
        List<string> _BarValuelst;
        [DataMember]
        public List<string> BarValuelst { get { return _BarValuelst; } set { _BarValuelst = value; } }

        List<string> _LineValuelst;
        [DataMember]
        public List<string> LineValuelst { get { return _LineValuelst; } set { _LineValuelst = value; } }

        /// <summary>
        /// xAxisBars and xAxisLines hold axis labels per chart kind; their counts are not checked
        /// against any value list.
        /// </summary>
        List<string> _xAxisBars;
        [DataMember]
        public List<string> xAxisBars { get { return _xAxisBars; } set { _xAxisBars = value; } }

        List<string> _xAxisLines;
        [DataMember]
        public List<string> xAxisLines { get { return _xAxisLines; } set { _xAxisLines = value; } }

    }
    /// <summary>
    /// x and y are strings, so numeric values travel as text and the consumer must parse them.
    /// </summary>
    [DataContract]
    public class MultiPlayerListChartBar
    {
        string _x;
        [DataMember]
        public string x { get { return _x; } set { _x = value; } }
        string _y;
        [DataMember]
        public string y { get { return _y; } set { _y = value; } }
        /// <summary>
        /// This is the only collection in the file created empty, so a newly constructed bar never
        /// has a null list; DataContractSerializer does not run field initializers when
        /// deserializing, so an incoming bar without this member leaves it null.
        /// </summary>
        [DataMember]
        public List<string[]> lstMultiplayerBarlist = new List<string[]>();
    }
    [DataContract]
    public class MultiPlayerListChartLine
    {
        string _x;
        [DataMember]
        public string x { get { return _x; } set { _x = value; } }
        string _y;
        [DataMember]
        public string y { get { return _y; } set { _y = value; } }
        /// <summary>
        /// Like the bar list, it is empty on construction but null after deserializing a payload
        /// that omits it.
        /// </summary>
        [DataMember]
        public List<string[]> lstMultiplayerlistline = new List<string[]>();
    }
    /// <summary>
    /// Any field may be null when an instance is used only as a point or only for its player and
    /// query fields.
    /// </summary>
    [DataContract]
    public class MultiPlayer
    {
        string _x;
        [DataMember]
        public string x { get { return _x; } set { _x = value; } }
        string _y;
        [DataMember]
        public string y { get { return _y; } set { _y = value; } }
        string _PlayerCode;
        [DataMember]
        public string PlayerCode { get { return _PlayerCode; } set { _PlayerCode = value; } }
        string _PlayerName;
        [DataMember]
        public string PlayerName { get { return _PlayerName; } set { _PlayerName = value; } }

        string _ClientCode;
        [DataMember]
        public string ClientCode { get { return _ClientCode; } set { _ClientCode = value; } }
        /// <summary>
        /// FromDate and ToDate are plain strings, so their format comes from the writer and no
        /// check makes FromDate precede ToDate.
        /// </summary>
        string _FromDate;
        [DataMember]
        public string FromDate { get { return _FromDate; } set { _FromDate = value; } }
        string _ToDate;
        [DataMember]
        public string ToDate { get { return _ToDate; } set { _ToDate = value; } }

        string _AssessmentTestTypeBarCode;
        [DataMember]
        public string AssessmentTestTypeBarCode { get { return _AssessmentTestTypeBarCode; } set { _AssessmentTestTypeBarCode = value; } }
        string _AssessmentTestTypeLineCode;
        [DataMember]
        public string AssessmentTestTypeLineCode { get { return _AssessmentTestTypeLineCode; } set { _AssessmentTestTypeLineCode = value; } }

        /// <summary>
        /// The backing field is _Player, but the wire name comes from the property, so this member
        /// is serialized as PlayerCodes; it is one string, so several codes would have to be packed
        /// into it by the producer.
        /// </summary>
        string _Player;
        [DataMember]
        public string PlayerCodes { get { return _Player; } set { _Player = value; } }

        /// <summary>
        /// ModuleCode is a list while ModuleId is a single string, and no code here relates the
        /// two.
        /// </summary>
        List<string> _ModuleCode;
        [DataMember]
        public List<string> ModuleCode { get { return _ModuleCode; } set { _ModuleCode = value; } }

        string _ModuleId;
        [DataMember]
        public string ModuleId { get { return _ModuleId; } set { _ModuleId = value; } }

        /// <summary>
        /// The explicit Name equals the property name and so leaves the wire format unchanged.
        /// </summary>
        string _Userreferencecode;
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get { return _Userreferencecode; } set { _Userreferencecode = value; } }


    }
    [DataContract]
    public class MultiPlayerlist
    {
        string _x;
        [DataMember]
        public string x { get { return _x; } set { _x = value; } }
        string _y;
        [DataMember]
        public string y { get { return _y; } set { _y = value; } }


    }
    [DataContract]
    public class AssessmentTestMultiPlayer
    {
        string _TestCode;
        [DataMember]
        public string TestCode { get { return _TestCode; } set { _TestCode = value; } }
        string _TestName;
        [DataMember]
        public string TestName { get { return _TestName; } set { _TestName = value; } }
    }

    /// <summary>
    /// GameCode links a team to a GameMultiPlayer entry by code only; nothing here checks that such
    /// a game exists.
    /// </summary>
    [DataContract]
    public class TeamMultiPlayer
    {
        string _TeamCode;
        [DataMember]
        public string TeamCode { get { return _TeamCode; } set { _TeamCode = value; } }
        string _TeamName;
        [DataMember]
        public string TeamName { get { return _TeamName; } set { _TeamName = value; } }

        string _GameCode;
        [DataMember]
        public string GameCode { get { return _GameCode; } set { _GameCode = value; } }

        /// <summary>
        /// Team is a separate string from TeamCode and TeamName, with no relation enforced between
        /// them.
        /// </summary>
        string _Team;
        [DataMember]
        public string Team { get { return _Team; } set { _Team = value; } }
    }
    [DataContract]
    public class GameMultiPlayer
    {
        string _GameCode;
        [DataMember]
        public string GameCode { get { return _GameCode; } set { _GameCode = value; } }
        string _GameName;
        [DataMember]
        public string GameName { get { return _GameName; } set { _GameName = value; } }
    }
    /// <summary>
    /// GameCode and TeamCode link a player to game and team entries by code, unchecked here.
    /// </summary>
    [DataContract]
    public class PlayerMultiPlayer
    {
        string _PlayerCode;
        [DataMember]
        public string PlayerCode { get { return _PlayerCode; } set { _PlayerCode = value; } }
        string _PlayerName;
        [DataMember]
        public string PlayerName { get { return _PlayerName; } set { _PlayerName = value; } }

        string _GameCode;
        [DataMember]
        public string GameCode { get { return _GameCode; } set { _GameCode = value; } }

        string _TeamCode;
        [DataMember]
        public string TeamCode { get { return _TeamCode; } set { _TeamCode = value; } }

        string _playerPhoto;
        [DataMember]
        public string playerPhoto { get { return _playerPhoto; } set { _playerPhoto = value; } }

        /// <summary>
        /// RecoveryStatus and StatusColor are independent strings; no mapping from status to colour
        /// lives in this class.
        /// </summary>
        string _RecoveryStatus;
        [DataMember]
        public string RecoveryStatus { get { return _RecoveryStatus; } set { _RecoveryStatus = value; } }

        string _StatusColor;
        [DataMember]
        public string StatusColor { get { return _StatusColor; } set { _StatusColor = value; } }

        string _Player;
        [DataMember]
        public string Player { get { return _Player; } set { _Player = value; } }
    }
    
    /// <summary>
    /// Elements of lstPlayerCharts pair a chart code with its display name.
    /// </summary>
    [DataContract]
    public class PlayerMultiPlayerChart
    {
        string _Chartcode;
        [DataMember]
        public string Chartcode { get { return _Chartcode; } set { _Chartcode = value; } }
        string _Chartname;
        [DataMember]
        public string Chartname { get { return _Chartname; } set { _Chartname = value; } }
    }
}
