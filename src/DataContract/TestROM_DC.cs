/*
 * Declares serializable contracts built around the TestROM row. TestROM_DC is the top-level
 * container: a bool Status and a Message, three TestROM lists and two WorkLoad lists. Each TestROM
 * row carries client, test, joint, movement and side codes, range bounds and units as strings,
 * bookkeeping fields, two flags, an order number, Left, Right, Center and Value strings, remarks,
 * inference and colour text, plus an optional lstTeamRanges list of TestROMRanges rows. Each
 * TestROMRanges row pairs a game and team with min and max bounds, descriptions, colours and
 * inference texts. None of these types holds logic; they only fix which members are serialized and
 * under which names.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data.SqlTypes;



namespace ALRILIX.DataContract
{
    /// <summary>
    /// One row type backs three different lists in TestROM_DC, so adding, removing or renaming a
    /// member here changes all three payloads at once.
    /// </summary>
    [DataContract]
    public class TestROM
    {
        private string _clientcode;
        private string _testcode;
        private string _joint;
        private string _movement;
        private string _side;
        private string _sideName;
        private string _minimumrange;
        private string _maximumrange;
        private string _ranges;
        private string _unit;
        private string _unitName;
        private string _recordstatus;
        private string _createdby;
        private string _createddate;
        private string _modifiedby;
        private string _modifieddate;
        /// <summary>
        /// _status is a string here, unlike the bool Status on TestROM_DC and TestCal_DC, so the
        /// two Status members cannot be handled alike.
        /// </summary>
        private string _status;
        private bool _isChecked;
        /// <summary>
        /// _orderNo is a non-nullable int, so a row whose data omits OrderNo deserializes with 0
        /// and cannot be told apart from an explicit 0.
        /// </summary>
        private int _orderNo;
        /// <summary>
        /// _isChecked and _isIgnored default to false whenever the data leaves them out.
        /// </summary>
        private bool _isIgnored;
        private string _assessmententrycode;
        /// <summary>
        /// _left, _right, _center and _value are independent strings; nothing in this class
        /// computes one from the others.
        /// </summary>
        private string _left;
        private string _right;
        private string _center;
        private string _value;
        private string _remarks;
        private string _inference;
        /// <summary>
        /// Colour values are free-form strings with no format check, so an empty or malformed
        /// colour passes through unchanged.
        /// </summary>
        private string _bgColor;
        private string _bgColorR;
        private string _userCode;
        private string _userRefCode;
        /// <summary>
        /// lstTeamRanges has no initializer, so it is null until it is assigned or present in
        /// deserialized data. By default DataContractSerializer writes members in alphabetical
        /// order of their names, not in declaration order, so moving this field in the source does
        /// not change the wire order.
        /// </summary>
        [DataMember(Name = "lstTeamRanges")]
        public List<TestROMRanges> lstTeamRanges;


        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return _clientcode;
            }
            set
            {
                this._clientcode = value;
            }
        }

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get
            {
                return _testcode;
            }
            set
            {
                this._testcode = value;
            }
        }

        [DataMember(Name = "Joint")]
        public string Joint
        {
            get
            {
                return _joint;
            }
            set
            {
                this._joint = value;
            }
        }

        [DataMember(Name = "Movement")]
        public string Movement
        {
            get
            {
                return _movement;
            }
            set
            {
                this._movement = value;
            }
        }

        /// <summary>
        /// Side and SideName are separate strings; nothing here keeps the name in step with the
        /// code, and the same holds for Unit and UnitName below.
        /// </summary>
        [DataMember(Name = "Side")]
        public string Side
        {
            get
            {
                return _side;
            }
            set
            {
                this._side = value;
            }
        }

        [DataMember(Name = "SideName")]
        public string SideName
        {
            get
            {
                return _sideName;
            }
            set
            {
                this._sideName = value;
            }
        }

        /// <summary>
        /// Minimumrange, Maximumrange and Ranges are strings, so bounds are neither parsed nor
        /// compared here; a minimum above the maximum, or a non-numeric value, is accepted as it
        /// is.
        /// </summary>
        [DataMember(Name = "Minimumrange")]
        public string Minimumrange
        {
            get
            {
                return _minimumrange;
            }
            set
            {
                this._minimumrange = value;
            }
        }
        [DataMember(Name = "Maximumrange")]
        public string Maximumrange
        {
            get
            {
                return _maximumrange;
            }
            set
            {
                this._maximumrange = value;
            }
        }
        [DataMember(Name = "Ranges")]
        public string Ranges
        {
            get
            {
                return _ranges;
            }
            set
            {
                this._ranges = value;
            }
        }

        [DataMember(Name = "Unit")]
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                this._unit = value;
            }
        }


        [DataMember(Name = "UnitName")]
        public string UnitName
        {
            get
            {
                return _unitName;
            }
            set
            {
                this._unitName = value;
            }
        }


        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get
            {
                return _recordstatus;
            }
            set
            {
                this._recordstatus = value;
            }
        }


        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get
            {
                return _createdby;
            }
            set
            {
                this._createdby = value;
            }
        }

        /// <summary>
        /// Dates are carried as strings, so their format is whatever the sender writes and no
        /// DateTime conversion takes place during serialization.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get
            {
                return _createddate;
            }
            set
            {
                this._createddate = value;
            }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get
            {
                return _modifiedby;
            }
            set
            {
                this._modifiedby = value;
            }
        }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get
            {
                return _modifieddate;
            }
            set
            {
                this._modifieddate = value;
            }
        }

        [DataMember(Name = "Status")]
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// The wire names isChecked and isIgnored begin in lowercase, and data contract member
        /// names are matched case-sensitively, so incoming data keyed IsChecked would not bind and
        /// the flag would stay false.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                this._isChecked = value;
            }
        }

        [DataMember(Name = "OrderNo")]
        public int OrderNo
        {
            get
            {
                return _orderNo;
            }
            set
            {
                this._orderNo = value;
            }
        }


        [DataMember(Name = "isIgnored")]
        public bool isIgnored
        {
            get
            {
                return _isIgnored;
            }
            set
            {
                this._isIgnored = value;
            }
        }


        /// <summary>
        /// Assessmententrycode is an ordinary string with no link enforced to any other row; a null
        /// or empty code is accepted.
        /// </summary>
        [DataMember(Name = "Assessmententrycode")]
        public string Assessmententrycode
        {
            get
            {
                return _assessmententrycode;
            }
            set
            {
                this._assessmententrycode = value;
            }
        }

        [DataMember(Name = "Left")]
        public string Left
        {
            get
            {
                return _left;
            }
            set
            {
                this._left = value;
            }
        }

        [DataMember(Name = "Right")]
        public string Right
        {
            get
            {
                return _right;
            }
            set
            {
                this._right = value;
            }
        }

        [DataMember(Name = "Center")]
        public string Center
        {
            get
            {
                return _center;
            }
            set
            {
                this._center = value;
            }
        }

        [DataMember(Name = "Value")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                this._value = value;
            }
        }


        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get
            {
                return _remarks;
            }
            set
            {
                this._remarks = value;
            }
        }

        [DataMember(Name = "Inference")]
        public string Inference
        {
            get
            {
                return _inference;
            }
            set
            {
                this._inference = value;
            }
        }

        /// <summary>
        /// bgColor, bgColorR, UserCode and UserRefCode carry DataMember without a Name, so their
        /// wire name is the C# property name itself. Unlike the members above, renaming one of
        /// these properties changes the serialized key and breaks peers that use the old one.
        /// </summary>
        [DataMember]
        public string bgColor
        {
            get
            {
                return _bgColor;
            }
            set
            {
                this._bgColor = value;
            }
        }

        [DataMember]
        public string bgColorR
        {
            get
            {
                return _bgColorR;
            }
            set
            {
                this._bgColorR = value;
            }
        }

        [DataMember]
        public string UserCode
        {
            get
            {
                return _userCode;
            }
            set
            {
                this._userCode = value;
            }
        }


        [DataMember]
        public string UserRefCode
        {
            get
            {
                return _userRefCode;
            }
            set
            {
                this._userRefCode = value;
            }
        }

    }

    /// <summary>
    /// One row per game and team, attached to a TestROM through lstTeamRanges. Its own Testcode is
    /// repeated on each row, and nothing ties it to the parent row's Testcode.
    /// </summary>
    [DataContract]
    public class TestROMRanges
    {
        private string _gameCode;
        private string _gameName;
        private string _teamcode;
        private string _teamname;
        private string _range;
        /// <summary>
        /// The min side and the max side each carry a bound, a description, a colour and an
        /// inference text as strings. No check ensures that Minrange is below Maxrange or that both
        /// sides are filled.
        /// </summary>
        private string _minrange;
        private string _mindesc;
        private string _mincolor;
        private string _minInference;
        private string _maxrange;
        private string _maxdesc;
        private string _maxcolor;
        private string _maxInference;
        private string _testcode;
        [DataMember(Name = "GameCode")]
        public string GameCode
        {
            get
            {
                return _gameCode;
            }
            set
            {
                this._gameCode = value;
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
                this._gameName = value;
            }
        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get
            {
                return _teamcode;
            }
            set
            {
                this._teamcode = value;
            }
        }

        [DataMember(Name = "Teamname")]
        public string Teamname
        {
            get
            {
                return _teamname;
            }
            set
            {
                this._teamname = value;
            }
        }

        [DataMember(Name = "Range")]
        public string Range
        {
            get
            {
                return _range;
            }
            set
            {
                this._range = value;
            }
        }

        [DataMember(Name = "Minrange")]
        public string Minrange
        {
            get
            {
                return _minrange;
            }
            set
            {
                this._minrange = value;
            }
        }

        [DataMember(Name = "Mindesc")]
        public string Mindesc
        {
            get
            {
                return _mindesc;
            }
            set
            {
                this._mindesc = value;
            }
        }
        [DataMember(Name = "Mincolor")]
        public string Mincolor
        {
            get
            {
                return _mincolor;
            }
            set
            {
                this._mincolor = value;
            }
        }

        /// <summary>
        /// minInference and maxInference use lowercase wire names, unlike their neighbours; data
        /// keyed MinInference or MaxInference would not bind and the member would stay null.
        /// </summary>
        [DataMember(Name = "minInference")]
        public string minInference
        {
            get
            {
                return _minInference;
            }
            set
            {
                this._minInference = value;
            }
        }
        [DataMember(Name = "Maxrange")]
        public string Maxrange
        {
            get
            {
                return _maxrange;
            }
            set
            {
                this._maxrange = value;
            }
        }

        [DataMember(Name = "Maxdesc")]
        public string Maxdesc
        {
            get
            {
                return _maxdesc;
            }
            set
            {
                this._maxdesc = value;
            }
        }

        [DataMember(Name = "Maxcolor")]
        public string Maxcolor
        {
            get
            {
                return _maxcolor;
            }
            set
            {
                this._maxcolor = value;
            }
        }


        [DataMember(Name = "maxInference")]
        public string maxInference
        {
            get
            {
                return _maxInference;
            }
            set
            {
                this._maxInference = value;
            }
        }

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get
            {
                return _testcode;
            }
            set
            {
                this._testcode = value;
            }
        }
    }

    /// <summary>
    /// Three lists share the TestROM row type and two share WorkLoad, told apart only by their key
    /// names, so a reader must pick the right key. Each list starts null unless assigned or present
    /// in the data.
    /// </summary>
    [DataContract]
    public class TestROM_DC
    {
        [DataMember(Name = "lstTestROMSide")]
        public List<TestROM> lstTestROMSide;

        [DataMember(Name = "lstTestROMUnit")]
        public List<TestROM> lstTestROMUnit;

        [DataMember(Name = "lstTestROM")]
        public List<TestROM> lstTestROM;

        /// <summary>
        /// lstGame and lstTeam hold the same element type; swapping their keys would go unnoticed
        /// by the serializer.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<WorkLoad> lstGame;

        [DataMember(Name = "lstTeam")]
        public List<WorkLoad> lstTeam;

        /// <summary>
        /// Status and Message are auto-properties here instead of backed properties, and they
        /// serialize the same way. When absent from the data, Status is false and Message is null.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
