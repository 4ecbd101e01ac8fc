using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using ALRILIX.DataContract;

namespace ALRILIX
{
    /// <summary>
    /// Interface IAlriLix.
    /// </summary>
    [ServiceContract]
    public interface IAlriLix
    {
        #region Match Statistics Webservices

        /// <summary>
        /// Gets the grid information.
        /// get grid competitions based on the Match format and competition Code
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSTATSGRIDDETAILS(BattingMatchStats Parm);

        /// <summary>
        /// Updates the batting stats.
        /// Update the Batting for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEBATTINGSTATS(BattingMatchStats Parm);

        /// <summary>
        /// Updates the bowling stats.
        /// Update the Bowling for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEBOWLINGSTATS(BowlingMatchStats Parm);

        #endregion

        
        [OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "MOBILE_DOCUMENTFILEUPLOADSAVE", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
		Stream MOBILE_DOCUMENTFILEUPLOADSAVE(Stream documentFileUploadSave);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARYSINGLEDAYALLDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PAGEVIEWCOUNTINSERT(ScreenPermissions pageViewCount);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_FETCHSUPPORTSTAFF_MAP(CricketPlayers Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_INSERTSUPPORTSTAFF_MAP(CricketPlayers Pram);
    

        // src/AF2.0_MOBILE_RestServices/WCFService/AlriLix.svc.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIPLAYERCHART(AndroidDataContract.MultiPlayer MultiPlayer);

        // src/AGAPT-PRD/ALRILIX/AlriLix/QuestionnaireService.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream READQUESTIONNAIRE(Questionnaires Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHLOADQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EDITQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTEMPLATEHEADER(Questionnaire _Questionnaire);

        // src/AGAPTDOTNET/ALRILIX/AlriLix.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SANDSREPORTGENERATE(string CLIENTCODDE, string MODULECODE, string PLAYERCODE, string ACCESSMENTCODE, string ACCESSMENTDATE, string ASSESSMENTTESTCODE, string ASSESSMENTTESTTYPECODE, string CREATEDBY, string VERSION);

        // src/AGAPT_SERVICE/ALRILIX/AlriLix.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestPostureIUD(TestPosture InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSCFetch(TestSC InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSCIUD(TestSC InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GridClickTestSCIUD(TestSC InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestCoachingFetch(TestCoaching InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestCoachingIUD(TestCoaching InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentFetch(AssessMent InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentTestFetch(AssessMent InputValues);

        // src/AGAPT_SERVICES/ALRILIX/AlriLix.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingplanEdit(TrainingInput InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream Tablecreate(xmlupload request);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertXML(xmlupload request);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_XMLUPLOAD(xmlupload Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchXMLFile(RequestxmlUpload request);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ViewXMLFile(RequestxmlUpload request);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETPHYSIODASHBORD(DashBoard InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream CREATENEWGROUP(MessagesDC Messages);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETALLEXCERCISES(Excercises_DC Excercise);

        // src/AGAPT_Service_web/AlriLix.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORKLOADWELLNESS_DETAILS(string TEAMCODE, string CLIENTCODE, string TESTGROUPCODE);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORK_LOAD_CHART_REPORT(string CLIENTCODE, string STARTDATE, string ENDDATE, string PLAYERCODES, string YAXISONE, string YAXISTWO);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORK_LOAD_CHART_REPORTWEB(AndroidDataContract.WorkLoadChartReport reports);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIPLE_UPDATE_TRAINING_LOAD_DETAILS(AndroidDataContract.TrainingLoadUpdate workload);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "INSERT_INJURY_DETAILS", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream INSERT_INJURY_DETAILS(Stream injuryDetails);

        // src/ALRILIX-master/ALRILIX-master/AlriLix.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETMODULECHANGEDETAILS(AndroidDataContract.SinglePlayer SinglePlayer);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMULTIPLAYERCHART(AndroidDataContract.MultiPlayer MultiPlayer);

        // src/ALRILIX.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTINJURIES(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHINJURIESDETAILS(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEINJURIES(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEINJURYWEB(InjuryWeb _InjuryWeb);

        // src/ALRILIX/AGAPT_ClosedForm.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DASHBORDPLAYERLISTCHANGE(DashBoard InputValues);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DASHBORDWIZARDSAVE(ScreenPermission Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLEREPORT1(IllnessDataReport_DC Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLEREPORT2(IllnessDataReport_DC Pram);

        // src/ALRILIX/ALRILIX.2.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEINJURYWEB(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIINJURYINSERT(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIINJURYUPDATE(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEROW(InjuryWeb _InjuryWeb);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEGRID(InjuryWeb _InjuryWeb);
    }
}
