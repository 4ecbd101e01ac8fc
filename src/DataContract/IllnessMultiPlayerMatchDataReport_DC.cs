/*
 * Data contracts for an illness report across several players. The outer class holds four lists
 * and six object-typed scalar members. IllnessMultiPlayerMatchDataReport repeats those six members
 * as a row type, and IllnessMultiPlayerMatchDataReport1 holds an event name with start and end
 * dates. The lists alternate between the two row types: View4 and View6 hold illness rows, while
 * View3 and View7 hold event rows. Nothing is initialized or validated, so every member starts
 * null.
 */
#region Using Directives

using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

using System.ServiceModel;
using System.ServiceModel.Web;



#endregion

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Wire names equal the property names, including the lowercase lst prefix, so client code must
    /// use those exact keys.
    /// </summary>
    [DataContract]
    public class IllnessMultiPlayerMatchDataReport_DC
    {
        #region Global Variable

        List<IllnessMultiPlayerMatchDataReport> _lstSinglePlayerDailyView4;
        List<IllnessMultiPlayerMatchDataReport1> _lstSinglePlayerDailyView3;
        /// <summary>
        /// These members are typed as object, so the contract fixes no type and any value may be
        /// assigned. Readers must check the runtime type before use. A value of a custom class
        /// needs a known-type declaration before the data contract serializer will write it.
        /// </summary>
        object _clientcode;
        object _playercode1;
        object _illnessCode1;
        object _date1;
        object _dateofrecovery1;
        object _monthYear;
        /// <summary>
        /// View7 takes the same element type as View3, and View6 the same as View4, so swapping one
        /// of these lists for its neighbour changes the serialized shape.
        /// </summary>
        List<IllnessMultiPlayerMatchDataReport1> _lstSinglePlayerDailyView7;
        List<IllnessMultiPlayerMatchDataReport> _lstSinglePlayerDailyView6;

         #endregion Global Variable


         #region Property

        [DataMember(Name = "lstSinglePlayerDailyView4")]
        public List<IllnessMultiPlayerMatchDataReport> lstSinglePlayerDailyView4
        {
            get { return this._lstSinglePlayerDailyView4; }
            set { _lstSinglePlayerDailyView4 = value; }
        }
        [DataMember(Name = "lstSinglePlayerDailyView3")]
        public List<IllnessMultiPlayerMatchDataReport1> lstSinglePlayerDailyView3
        {
            get { return this._lstSinglePlayerDailyView3; }
            set { _lstSinglePlayerDailyView3 = value; }
        }
        [DataMember(Name = "Clientcode")]
        public object Clientcode
        {
            get { return this._clientcode; }
            set { _clientcode = value; }
        }
        [DataMember(Name = "Playercode1")]
        public object Playercode1
        {
            get { return this._playercode1; }
            set { _playercode1 = value; }
        }
        [DataMember(Name = "IllnessCode1")]
        public object IllnessCode1
        {
            get { return this._illnessCode1; }
            set { _illnessCode1 = value; }
        }
        [DataMember(Name = "Date1")]
        public object Date1
        {
            get { return this._date1; }
            set { _date1 = value; }
        }
        [DataMember(Name = "Dateofrecovery1")]
        public object Dateofrecovery1
        {
            get { return this._dateofrecovery1; }
            set { _dateofrecovery1 = value; }
        }
        [DataMember(Name = "MonthYear")]
        public object MonthYear
        {
            get { return this._monthYear; }
            set { _monthYear = value; }
        }
        [DataMember(Name = "lstSinglePlayerDailyView7")]
        public List<IllnessMultiPlayerMatchDataReport1> lstSinglePlayerDailyView7
        {
            get { return this._lstSinglePlayerDailyView7; }
            set { _lstSinglePlayerDailyView7 = value; }
        }
        [DataMember(Name = "lstSinglePlayerDailyView6")]
        public List<IllnessMultiPlayerMatchDataReport>  lstSinglePlayerDailyView6
        {
            get { return this._lstSinglePlayerDailyView6; }
            set { _lstSinglePlayerDailyView6 = value; }
        }

        #endregion Property
    }

    /// <summary>
    /// One illness row. Its six members and wire names match the outer class's scalar members one
    /// for one, so a row and the outer object serialize those keys the same way.
    /// </summary>
    [DataContract]
    public class IllnessMultiPlayerMatchDataReport
    {
        #region Global Variable

        object _clientcode;
        object _playercode1;
        object _illnessCode1;
        /// <summary>
        /// Date1 and Dateofrecovery1 are object-typed, so a DateTime and a string assigned here
        /// would serialize differently. The contract itself does not pick one.
        /// </summary>
        object _date1;
        object _dateofrecovery1;
         object _monthYear;

        #endregion Global Variable

        #region Property

        [DataMember(Name = "Clientcode")]
        public object Clientcode
        {
            get { return this._clientcode; }
            set { _clientcode = value; }
        }
        [DataMember(Name = "Playercode1")]
        public object Playercode1
        {
            get { return this._playercode1; }
            set { _playercode1 = value; }
        }
        [DataMember(Name = "IllnessCode1")]
        public object IllnessCode1
        {
            get { return this._illnessCode1; }
            set { _illnessCode1 = value; }
        }
        [DataMember(Name = "Date1")]
        public object Date1
        {
            get { return this._date1; }
            set { _date1 = value; }
        }
        [DataMember(Name = "Dateofrecovery1")]
        public object Dateofrecovery1
        {
            get { return this._dateofrecovery1; }
            set { _dateofrecovery1 = value; }
        }
        [DataMember(Name = "MonthYear")]
        public object MonthYear
        {
            get { return this._monthYear; }
            set { _monthYear = value; }
        }
        #endregion Property

    }

    /// <summary>
    /// One event row. Its dates are strings, unlike the object-typed dates in the illness rows, so
    /// no conversion or format check happens here.
    /// </summary>
    [DataContract]
    public class IllnessMultiPlayerMatchDataReport1
    {
        #region Global Variable

        string _eventName;
        string _startDate;
        string _endDate;

        #endregion Global Variable

        #region Property

        [DataMember(Name = "EventName")]
        public string EventName
        {
            get { return this._eventName; }
            set { _eventName = value; }
        }
        [DataMember(Name = "StartDate")]
        public string StartDate
        {
            get { return this._startDate; }
            set { _startDate = value; }
        }
        [DataMember(Name = "EndDate")]
        public string EndDate
        {
            get { return this._endDate; }
            set { _endDate = value; }
        }

        #endregion Property
    }


}
