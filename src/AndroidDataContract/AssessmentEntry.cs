/*
 * Holds one assessment entry as a flat set of string properties, each backed by a private field
 * with no checks or conversion, so every value is stored exactly as assigned, including the entry
 * date and the numeric-looking readings. The members fall into two groups: context and audit
 * values naming the client, module, assessment, game, team and player, then the per-entry values
 * below the Assessmententry marker. Nested detail comes through two lists that start out null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Each property is a plain pass-through, so callers see no defaults: strings are null until
    /// set, and nothing is trimmed, validated or derived from another member.
    /// </summary>
    public class AssessmentEntry
    {
        /// <summary>
        /// Code and display-name pairs (module and moduleName, assessment and assessmentName, game
        /// and gameName, teamcode and teamname, player and playerName) are stored independently,
        /// and nothing here keeps a code and its name in step.
        /// </summary>
        private string clientcode;
        private string module;
        private string moduleName;
        private string assessment;
        private string assessmentName;
        private string game;
        private string gameName;
        private string teamcode;
        private string teamname;
        private string player;
        private string playerName;
        /// <summary>
        /// Record status, creator and modifier are plain strings that nothing in this class sets,
        /// so they hold whatever the caller supplies.
        /// </summary>
        private string recordstatus;
        private string createdby;
        private string modifiedby;
        private string screenStatus;
        private string assessmentRegisterCode;
        /// <summary>
        /// Has no initializer, so it stays null until assigned and callers must check it before
        /// iterating or adding.
        /// </summary>
        private List<AssessmentTestTypeGridDetails> assessmentTestTypeGridDetails;
        private string assessmententrycode;
        private string assessmentcode;
        private string assessmenttestcode;
        private string assessmenttesttypecode;
        private string version;
        /// <summary>
        /// The entry date is kept as text, so its format is whatever the sender used, and no
        /// parsing or range check happens here.
        /// </summary>
        private string assessmententrydate;
        /// <summary>
        /// Left, right and central readings and the single value are strings too, so an empty or
        /// non-numeric reading is stored without error and any arithmetic must parse it first.
        /// </summary>
        private string left;
        private string right;
        private string central;
        private string value;
        private string remarks;
        /// <summary>
        /// Nine separate trial slots instead of a list: a tenth trial has no place to go, and
        /// unused slots simply stay null.
        /// </summary>
        private string trial1;
        private string trial2;
        private string trial3;
        private string trial4;
        private string trial5;
        private string trial6;
        private string trial7;
        private string trial8;
        private string trial9;

       

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }

        [DataMember(Name = "Module")]
        public string Module
        {
            get { return module; }
            set { module = value; }
        }

        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get { return moduleName; }
            set { moduleName = value; }
        }

        [DataMember(Name = "Assessment")]
        public string Assessment
        {
            get { return assessment; }
            set { assessment = value; }
        }

        [DataMember(Name = "AssessmentName")]
        public string AssessmentName
        {
            get { return assessmentName; }
            set { assessmentName = value; }
        }

        [DataMember(Name = "Game")]
        public string Game
        {
            get { return game; }
            set { game = value; }
        }

        [DataMember(Name = "GameName")]
        public string GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return teamcode; }
            set { teamcode = value; }
        }
       [DataMember(Name = "Teamname")]
        public string Teamname
        {
            get { return teamname; }
            set { teamname = value; }
        }
        [DataMember(Name = "Player")]
        public string Player
        {
            get { return player; }
            set { player = value; }
        }
       [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return recordstatus; }
            set { recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return createdby; }
            set { createdby = value; }
        }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return modifiedby; }
            set { modifiedby = value; }
        }

        [DataMember(Name = "ScreenStatus")]
        public string ScreenStatus
        {
            get { return screenStatus; }
            set { screenStatus = value; }
        }
        [DataMember(Name = "AssessmentRegisterCode")]
        public string AssessmentRegisterCode
        {
            get { return assessmentRegisterCode; }
            set { assessmentRegisterCode = value; }
        }
        /// <summary>
        /// The getter returns the stored list object itself, so adding to or clearing it through
        /// this property changes this entry.
        /// </summary>
        [DataMember(Name = "AssessmentTestTypeGridDetails")]
        public List<AssessmentTestTypeGridDetails> AssessmentTestTypeGridDetails
        {
            get { return assessmentTestTypeGridDetails; }
            set { assessmentTestTypeGridDetails = value; }
        }

        //--------Assessmententry-------------------//

        [DataMember(Name = "Assessmententrycode")]
        public string Assessmententrycode
        {
            // Assessmentcode below sits beside Assessment in the first group; both are independent
            // strings and nothing here links them.
            get { return assessmententrycode; }
            set { assessmententrycode = value; }
        }

        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode
        {
            get { return assessmentcode; }
            set { assessmentcode = value; }
        }

        [DataMember(Name = "Assessmenttestcode")]
        public string Assessmenttestcode
        {
            get { return assessmenttestcode; }
            set { assessmenttestcode = value; }
        }

        [DataMember(Name = "Assessmenttesttypecode")]
        public string Assessmenttesttypecode
        {
            get { return assessmenttesttypecode; }
            set { assessmenttesttypecode = value; }
        }

        /// <summary>
        /// Version is stored as text, and nothing here compares or increments it, so any comparison
        /// a caller makes on it is a string comparison.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [DataMember(Name = "Assessmententrydate")]
        public string Assessmententrydate
        {
            get { return assessmententrydate; }
            set { assessmententrydate = value; }
        }

        [DataMember(Name = "Left")]
        public string Left
        {
            get { return left; }
            set { left = value; }
        }

        [DataMember(Name = "Right")]
        public string Right
        {
            get { return right; }
            set { right = value; }
        }

        [DataMember(Name = "Central")]
        public string Central
        {
            get { return central; }
            set { central = value; }
        }

        [DataMember(Name = "Value")]
        public string Value
        {
            // The field is named value, the same as the setter's implicit parameter, so the setter
            // must write this.value; a bare value = value would assign the parameter to itself and
            // leave the field unchanged.
            get { return this.value; }
            set { this.value = value; }
        }

        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        [DataMember(Name = "Trial1")]
        public string Trial1
        {
            get { return trial1; }
            set { trial1 = value; }
        }

        [DataMember(Name = "Trial2")]
        public string Trial2
        {
            get { return trial2; }
            set { trial2 = value; }
        }

        [DataMember(Name = "Trial3")]
        public string Trial3
        {
            get { return trial3; }
            set { trial3 = value; }
        }

        [DataMember(Name = "Trial4")]
        public string Trial4
        {
            get { return trial4; }
            set { trial4 = value; }
        }

        [DataMember(Name = "Trial5")]
        public string Trial5
        {
            get { return trial5; }
            set { trial5 = value; }
        }

        [DataMember(Name = "Trial6")]
        public string Trial6
        {
            get { return trial6; }
            set { trial6 = value; }
        }

        [DataMember(Name = "Trial7")]
        public string Trial7
        {
            get { return trial7; }
            set { trial7 = value; }
        }

        [DataMember(Name = "Trial8")]
        public string Trial8
        {
            get { return trial8; }
            set { trial8 = value; }
        }

        [DataMember(Name = "Trial9")]
        public string Trial9
        {
            get { return trial9; }
            set { trial9 = value; }
        }
        /// <summary>
        /// Unlike the other members, lstTestSC is a public field with no property wrapper and no
        /// initializer, so it is null until set and any caller can replace it.
        /// </summary>
        [DataMember(Name = "lstTestSC")]
        public List<TestSC> lstTestSC;
       

    }
}
