/*
 * Holds athlete data as one flat object, mostly strings, with three string lists and one bool. It
 * covers identity and body measures, record status and audit user codes, game and team details,
 * member and association details, allergies and orthotics. Each property simply reads and writes
 * its private backing field with no checks, so null, empty or duplicate values pass through
 * unchanged. Every property is marked [DataMember] with a Name equal to its own spelling, mixed
 * case included. Those exact keys form the contract, and because Name is explicit, renaming a
 * property leaves its key as it was.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    public class AthleteParam
    {
        string _Clientcode;
        string _Athletecode;
        string _Athletename;
        /// <summary>
        /// Height and Weight are strings, so no unit or numeric range is enforced here and parsing
        /// is left to callers.
        /// </summary>
        string _Height;
        string _Weight;
        string _Recordstatus;
        string _Createdby;
        string _Modifiedby;
        /// <summary>
        /// _gameCode, _Attributevaluecode and _Teamcodes start null and nothing here creates them,
        /// so readers must check for null before iterating.
        /// </summary>
        List<string> _gameCode;
        /// <summary>
        /// The single-value Game and GameName sit beside the gameCode list, and the class does not
        /// keep them consistent with it.
        /// </summary>
        string _Game;
        string _GameName;
        string _Teamcode;
        string _Teamname;
        /// <summary>
        /// _ischecked is false on a new instance.
        /// </summary>
        bool _ischecked;
        List<string> _Attributevaluecode;
        List<string> _Teamcodes;
        string _MemberCode;
        string _MemberName;
        string _Associationid;
        string _Associatinname;
        string _Allergies;
        string _Orthotics;
        string _OrthoticsCode;
        string _teams;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { this._Clientcode = value; }
        }

        [DataMember(Name = "Athletecode")]
        public string Athletecode
        {
            get { return _Athletecode; }
            set { this._Athletecode = value; }
        }

        [DataMember(Name = "Athletename")]
        public string Athletename
        {
            get { return _Athletename; }
            set { this._Athletename = value; }
        }

        [DataMember(Name = "Height")]
        public string Height
        {
            get { return _Height; }
            set { this._Height = value; }
        }

        [DataMember(Name = "Weight")]
        public string Weight
        {
            get { return _Weight; }
            set { this._Weight = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { this._Recordstatus = value; }
        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { this._Createdby = value; }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { this._Modifiedby = value; }
        }

        [DataMember(Name = "gameCode")]
        public List<string> gameCode
        {
            get { return _gameCode; }
            set { this._gameCode = value; }
        }

        [DataMember(Name = "Game")]
        public string Game
        {
            get { return _Game; }
            set { this._Game = value; }
        }

        [DataMember(Name = "GameName")]
        public string GameName
        {
            get { return _GameName; }
            set { this._GameName = value; }
        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { this._Teamcode = value; }
        }

        [DataMember(Name = "Teamname")]
        public string Teamname
        {
            get { return _Teamname; }
            set { this._Teamname = value; }
        }

        [DataMember(Name = "ischecked")]
        public bool ischecked
        {
            get { return _ischecked; }
            set { this._ischecked = value; }
        }


        [DataMember(Name = "Attributevaluecode")]
        public List<string> Attributevaluecode
        {
            get { return _Attributevaluecode; }
            set { this._Attributevaluecode = value; }
        }

        /// <summary>
        /// Teamcodes is a list, Teamcode a single string and teams another string. The three are
        /// independent, and this class derives none of them from another.
        /// </summary>
        [DataMember(Name = "Teamcodes")]
        public List<string> Teamcodes
        {
            get { return _Teamcodes; }
            set { this._Teamcodes = value; }
        }

        [DataMember(Name = "MemberCode")]
        public string MemberCode
        {
            get { return _MemberCode; }
            set { this._MemberCode = value; }
        }

        [DataMember(Name = "MemberName")]
        public string MemberName
        {
            get { return _MemberName; }
            set { this._MemberName = value; }
        }

        [DataMember(Name = "Associationid")]
        public string Associationid
        {
            get { return _Associationid; }
            set { this._Associationid = value; }
        }

        /// <summary>
        /// Because the Name is explicit, the key stays Associatinname whatever the property is
        /// called.
        /// </summary>
        [DataMember(Name = "Associatinname")]
        public string Associatinname
        {
            get { return _Associatinname; }
            set { this._Associatinname = value; }
        }
        [DataMember(Name = "Allergies")]
        public string Allergies
        {
            get { return _Allergies; }
            set { this._Allergies = value; }
        }
        [DataMember(Name = "Orthotics")]
        public string Orthotics
        {
            get { return _Orthotics; }
            set { this._Orthotics = value; }
        }
        /// <summary>
        /// Orthotics and OrthoticsCode are stored separately, and setting one does not change the
        /// other.
        /// </summary>
        [DataMember(Name = "OrthoticsCode")]
        public string OrthoticsCode
        {
            get { return _OrthoticsCode; }
            set { this._OrthoticsCode = value; }
        }

        [DataMember(Name = "teams")]
        public string teams
        {
            get { return _teams; }
            set { this._teams = value; }
        }

    }
}
