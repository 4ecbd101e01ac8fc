/*
 * Declares the request and response shapes a service exchanges: table names and row values for an
 * XML upload, chart series for single-player analytics, and role, user and screen permission
 * lists. The types hold no logic. A caller fills their members and a serializer writes them under
 * the attribute names, so changing a Name value changes the wire format. Several responses pair
 * result lists with a Status flag and a Message string. SinglePlayer and ScreenPermission each
 * hold a list of their own type, so one object can carry a nested set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    #region Add Quickform
    /// <summary>
    /// Response for an XML upload: table names, three lists of xmlupload values, and raw column and
    /// row arrays. Unlike the analytics and permission classes below, it has no
    /// DataContractAttribute.
    /// </summary>
    public class ResponsexmlUpload
    {

        /// <summary>
        /// These are public fields rather than properties. The wire name "tablevalues" differs from
        /// lsttablevalues, while "lsttablevalues1" matches its field.
        /// </summary>
        [DataMemberAttribute(Name = "tablenames")]
        public List<tables> lsttablenames;

        [DataMemberAttribute(Name = "tablevalues")]
        public List<xmlupload> lsttablevalues;

        [DataMemberAttribute(Name = "lsttablevalues1")]
        public List<xmlupload> lsttablevalues1;

        [DataMemberAttribute(Name = "lsttabledatavalues")]
        public List<xmlupload> lsttabledatavalues;

        [DataMemberAttribute]
        public string spocosy_Id { get; set; }

        [DataMemberAttribute]
        public string version { get; set; }

        [DataMemberAttribute]
        public string TableDetails { get; set; }


        /// <summary>
        /// The explicit backing field behaves like an auto-property, with no checks on get or set.
        /// Here result is a string, while RequestxmlUpload.result is a bool.
        /// </summary>
        private string _result;
        [DataMemberAttribute]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Each entry is an untyped object array, so cells of any type can sit side by side, and a
        /// null list or null array is stored as given.
        /// </summary>
        private List<object[]> _lsttablecolvalues;
        [DataMemberAttribute]
        public List<object[]> lsttablecolvalues
        {
            get { return _lsttablecolvalues; }
            set { _lsttablecolvalues = value; }

        }

        private List<object[]> _lsttablerowvalues;
        [DataMemberAttribute]
        public List<object[]> lsttablerowvalues
        {
            get { return _lsttablerowvalues; }
            set { _lsttablerowvalues = value; }

        }
    }

    #endregion

    #region XML Upload class

    

    /// <summary>
    /// Holds the same two string members as ResponsexmlUpload.spocosy_Id and version, without the
    /// table lists.
    /// </summary>
    public class values
    {
        [DataMemberAttribute]
        public string spocosy_Id { get; set; }

        [DataMemberAttribute]
        public string version { get; set; }
    }

    /// <summary>
    /// Flat record with no serialization attributes. Its string properties fall into groups by
    /// prefix (LIVEEVENTS_, LIVEEVENT_, RESULTS_ and RESULT_), and every value, including dates and
    /// started flags, is held as text.
    /// </summary>
    public class insertdata
    {
        public string file { get; set; }
        /// <summary>
        /// Sits beside the string file as an untyped array, so its contents are not constrained by
        /// type here.
        /// </summary>
        public object[] xmlfile { get; set; }
        public string XMLID { get; set; }
        public string TABLEID { get; set; }
        public string xmlvalue { get; set; }


        public string LIVEEVENTS_id { get; set; }
        public string LIVEEVENTS_ut { get; set; }
        public string LIVEEVENTS_sport { get; set; }
        public string LIVEEVENTS_template { get; set; }
        public string LIVEEVENTS_tournament { get; set; }
        public string LIVEEVENTS_league { get; set; }

        public string LIVEEVENT_id { get; set; }
        public string LIVEEVENT_name { get; set; }
        public string LIVEEVENT_date { get; set; }
        public string LIVEEVENT_round { get; set; }
        public string LIVEEVENT_status { get; set; }
        public string LIVEEVENT_gamestarted { get; set; }
        public string LIVEEVENT_secondhalfstarted { get; set; }


        public string RESULTS_participantid { get; set; }
        public string RESULTS_participantname { get; set; }
        public string RESULT_id { get; set; }
        public string RESULT_type { get; set; }
        public string RESULT_value { get; set; }

    }

    #endregion
    #region XML Upload class

    /// <summary>
    /// Request side of the upload: the chosen table and file name, plus a bool result and
    /// TableDetails, which shares its name with the response member.
    /// </summary>
    public class RequestxmlUpload
    {
        [DataMemberAttribute]
        public string selectedTable { get; set; }

        [DataMemberAttribute]
        public string Filename { get; set; }

        [DataMemberAttribute]
        public bool result { get; set; }

        [DataMemberAttribute]
        public string TableDetails { get; set; }
    }
    public class tables
    {
        [DataMemberAttribute]
        public string Tables { get; set; }
    }

    #endregion

    #region SinglePlayerAnalytics
    /// <summary>
    /// Chart response: three WorkLoad lists whose wire names match their field names, line and bar
    /// series of SinglePlayer points, the available tests, and a Status and Message pair.
    /// </summary>
    [DataContractAttribute]
    public class lstSinglePlayerChart
    {
        [DataMemberAttribute(Name = "lstGame")]
        public List<WorkLoad> lstGame;
        [DataMemberAttribute(Name = "lstTeam")]
        public List<WorkLoad> lstTeam;
        [DataMemberAttribute(Name = "lstPlayer")]
        public List<WorkLoad> lstPlayer;

        [DataMemberAttribute]
        public List<SinglePlayer> SinglePlayerLine { get; set; }
        [DataMemberAttribute]
        public List<SinglePlayer> SinglePlayerBar { get; set; }
        [DataMemberAttribute]
        public List<AssessmentTest> AssessmentTests { get; set; }
        [DataMemberAttribute]
        public bool Status { get; set; }
        [DataMemberAttribute]
        public string Message { get; set; }


    }
    [DataContractAttribute]
    public class SinglePlayer
    {
        /// <summary>
        /// x and y together form one chart point: a DateTime position and an integer value.
        /// </summary>
        [DataMemberAttribute]
        public DateTime x { get; set; }
        [DataMemberAttribute]
        public int y { get; set; }
        [DataMemberAttribute]
        public string ClientCode { get; set; }
        [DataMemberAttribute]
        public string AssessmentTestTypeBarCode { get; set; }
        [DataMemberAttribute]
        public string AssessmentTestTypeLineCode { get; set; }
        /// <summary>
        /// FromDate and ToDate are strings, while Fromdate and Todate are DateTime. Member names
        /// are case-sensitive, so all four are separate members, and setting one does not set its
        /// twin.
        /// </summary>
        [DataMemberAttribute]
        public string FromDate { get; set; }
        [DataMemberAttribute]
        public string ToDate { get; set; }
        [DataMemberAttribute]
        public DateTime Fromdate { get; set; }
        [DataMemberAttribute]
        public DateTime Todate { get; set; }
        [DataMemberAttribute]
        public string Player { get; set; }
        [DataMemberAttribute]
        public string UserCode { get; set; }
        [DataMemberAttribute]
        public string Team { get; set; }
        [DataMemberAttribute]
        public string Game { get; set; }
        [DataMemberAttribute]
        public string ChartCode { get; set; }

        /// <summary>
        /// A nested list of the same type, so one SinglePlayer can carry further SinglePlayer
        /// entries alongside the WorkLoad list below.
        /// </summary>
        [DataMemberAttribute]
        public List<SinglePlayer> lstsingleplayerCharts { get; set; }

        [DataMemberAttribute(Name = "lstPlayerCharts")]
        public List<WorkLoad> lstPlayerCharts;

        [DataMemberAttribute]
        public List<string> PlayerCodes { get; set; }
    }

    [DataContractAttribute]
    public class AssessmentTest
    {
        [DataMemberAttribute]
        public string TestCode { get; set; }
        [DataMemberAttribute]
        public string TestName { get; set; }

    }
    #endregion

    #region Screen Permission
    /// <summary>
    /// Permission lookup response. lstFetchScreenPermission and lstFetchDashbordwizard both hold
    /// ScreenPermission items, next to role and user lists and a Status and Message pair.
    /// </summary>
    [DataContractAttribute]
    public class ScreenPermission_DC
    {
        [DataMemberAttribute(Name = "lstFetchRoleMaster")]
        public List<ScreenPermissionRoleMaster> lstFetchRoleMaster { get; set; }
        [DataMemberAttribute(Name = "lstFetchUserDetails")]
        public List<UserDetails> lstFetchUserDetails { get; set; }
        [DataMemberAttribute(Name = "lstFetchScreenPermission")]
        public List<ScreenPermission> lstFetchScreenPermission { get; set; }
        [DataMemberAttribute(Name = "lstFetchDashbordwizard")]
        public List<ScreenPermission> lstFetchDashbordwizard { get; set; }


        [DataMemberAttribute(Name = "Status")]
        public bool Status { get; set; }
        [DataMemberAttribute(Name = "Message")]
        public string Message { get; set; }

    }
    [DataContractAttribute]

    public class ScreenPermission
    {
        /// <summary>
        /// Each Name here repeats its property name, which keeps the wire name fixed if a property
        /// is later renamed in code.
        /// </summary>
        [DataMemberAttribute(Name = "ID")]
        public string ID { get; set; }
        [DataMemberAttribute(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMemberAttribute(Name = "Screenaccessid")]
        public string Screenaccessid { get; set; }
        [DataMemberAttribute(Name = "Roleid")]
        public string Roleid { get; set; }
        [DataMemberAttribute(Name = "Usercode")]
        public string Usercode { get; set; }
        /// <summary>
        /// View, Save, Edit and Delete are strings, not booleans, so any access flag they carry is
        /// compared as text.
        /// </summary>
        [DataMemberAttribute(Name = "View")]
        public string View { get; set; }
        [DataMemberAttribute(Name = "Save")]
        public string Save { get; set; }
        [DataMemberAttribute(Name = "Edit")]
        public string Edit { get; set; }
        [DataMemberAttribute(Name = "Delete")]
        public string Delete { get; set; }
        [DataMemberAttribute(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMemberAttribute(Name = "Createdby")]
        public string Createdby { get; set; }
        /// <summary>
        /// Created and modified dates are strings, so no date format is enforced by this type.
        /// </summary>
        [DataMemberAttribute(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMemberAttribute(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMemberAttribute(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
        /// <summary>
        /// A self-nested list, so one permission entry can carry further entries, for example child
        /// screens under a menu.
        /// </summary>
        [DataMemberAttribute(Name = "lstFetchScreenPermission")]
        public List<ScreenPermission> lstFetchScreenPermission { get; set; }
        [DataMemberAttribute(Name = "MenuCode")]
        public string MenuCode { get; set; }

        [DataMemberAttribute(Name = "MenuName")]
        public string MenuName { get; set; }

        [DataMemberAttribute(Name = "WindowCode")]
        public string WindowCode { get; set; }

        [DataMemberAttribute(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMemberAttribute(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMemberAttribute(Name = "searchId")]
        public string searchId { get; set; }

    }
    #endregion
}
