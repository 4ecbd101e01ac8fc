/*
 * Declares the service's web operations as a WCF contract: every operation is a POST returning a
 * Stream, which becomes the response body. Most use the Wrapped style, so the client posts one
 * JSON object whose member names equal the parameter names, for example {"CLIENTCODE":"..."};
 * renaming a parameter therefore stops old clients from binding. The few that take one Stream use
 * the Bare style with a fixed UriTemplate, so the raw body reaches the method unread. Without a
 * UriTemplate the path is the operation name, which is why each overloaded method carries its own
 * Name.
 */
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

        
        /// <summary>
        /// The path is fixed as MOBILE_DOCUMENTFILEUPLOADSAVE, and the whole body arrives unparsed
        /// as documentFileUploadSave, so the method must read and decode the stream itself.
        /// </summary>
        [OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "MOBILE_DOCUMENTFILEUPLOADSAVE", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
		Stream MOBILE_DOCUMENTFILEUPLOADSAVE(Stream documentFileUploadSave);

        /// <summary>
        /// Takes the same four string keys as LOADSESSIONSUMMARYSINGLEDAYDETAILS (MATCHCODE,
        /// MATCHTYPE, SESSIONNO and INNINGSNO), so a body such as
        /// {"MATCHCODE":"...","MATCHTYPE":"...","SESSIONNO":"...","INNINGSNO":"..."} fits both; a
        /// key left out leaves its parameter null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARYSINGLEDAYALLDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO);

        /// <summary>
        /// The body wraps a ScreenPermissions object under the key pageViewCount, as in
        /// {"pageViewCount":{...}}; the type is ScreenPermissions, not the ScreenPermission of
        /// DASHBORDWIZARDSAVE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PAGEVIEWCOUNTINSERT(ScreenPermissions pageViewCount);

        /// <summary>
        /// Takes a CricketPlayers object under the key Pram, the same wrapping that
        /// APT_INSERTSUPPORTSTAFF_MAP expects.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_FETCHSUPPORTSTAFF_MAP(CricketPlayers Pram);

        /// <summary>
        /// Same CricketPlayers input under Pram as APT_FETCHSUPPORTSTAFF_MAP, so one client object
        /// can feed both calls.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_INSERTSUPPORTSTAFF_MAP(CricketPlayers Pram);
    

        // src/AlriLix.MultiPlayerChart.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIPLAYERCHART(AndroidDataContract.MultiPlayer MultiPlayer);

        // src/AlriLix.QuestionTemplates.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream READQUESTIONNAIRE(Questionnaires Pram);

        /// <summary>
        /// The Questionnaire arrives under the key _Questionnaire, leading underscore included, as
        /// for each question template operation that follows.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// Same _Questionnaire key and type as FETCHQUESTIONTEMPLATE; only the path the client
        /// posts to tells the two apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHLOADQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// Posts to EDITQUESTIONTEMPLATE with the Questionnaire wrapped under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EDITQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// Posts to DELETEQUESTIONTEMPLATE with the same Questionnaire shape under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// UPDATEQUESTIONTEMPLATE shares the _Questionnaire input with the insert, edit and delete
        /// operations around it.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// INSERTQUESTIONTEMPLATE takes a Questionnaire under _Questionnaire, the type that its
        /// fetch, update and delete siblings take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTQUESTIONTEMPLATE(Questionnaire _Questionnaire);

        /// <summary>
        /// A header fetch with the same _Questionnaire input; FETCHQUESTIONTEMPLATEHEADERDETAIL
        /// takes the same type and key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTEMPLATEHEADER(Questionnaire _Questionnaire);

        // src/AlriLix.SandsReport.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SANDSREPORTGENERATE(string CLIENTCODDE, string MODULECODE, string PLAYERCODE, string ACCESSMENTCODE, string ACCESSMENTDATE, string ASSESSMENTTESTCODE, string ASSESSMENTTESTTYPECODE, string CREATEDBY, string VERSION);

        // src/AlriLix.TestPostureScCoaching.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestPostureIUD(TestPosture InputValues);

        /// <summary>
        /// A TestSC object is sent under the key InputValues, as it is for TestSCIUD and
        /// GridClickTestSCIUD.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSCFetch(TestSC InputValues);

        /// <summary>
        /// Takes the same TestSC under InputValues as TestSCFetch.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSCIUD(TestSC InputValues);

        /// <summary>
        /// A third operation on TestSC under InputValues, reached at the path GridClickTestSCIUD.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GridClickTestSCIUD(TestSC InputValues);

        /// <summary>
        /// TestCoaching travels under InputValues; TestCoachingIUD takes the same type under the
        /// same key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestCoachingFetch(TestCoaching InputValues);

        /// <summary>
        /// Same TestCoaching input under InputValues as TestCoachingFetch.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestCoachingIUD(TestCoaching InputValues);

        /// <summary>
        /// An AssessMent object under InputValues, the type that AssessMentTestFetch and
        /// AssessmentAndTestIUD also take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentFetch(AssessMent InputValues);

        /// <summary>
        /// Same AssessMent input as AssessMentFetch; only the path differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentTestFetch(AssessMent InputValues);

        // src/AlriLix.XmlUploadAndPhysioDashboard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingplanEdit(TrainingInput InputValues);

        /// <summary>
        /// An xmlupload object under the key request; InsertXML takes the same type under the same
        /// key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream Tablecreate(xmlupload request);

        /// <summary>
        /// Same xmlupload type as Tablecreate, under the same key, request.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertXML(xmlupload request);

        /// <summary>
        /// Also takes xmlupload, but under the key Pram rather than request, so a client reusing a
        /// Tablecreate body must rename the outer key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_XMLUPLOAD(xmlupload Pram);

        /// <summary>
        /// A RequestxmlUpload under the key request, shared with ViewXMLFile.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchXMLFile(RequestxmlUpload request);

        /// <summary>
        /// Same RequestxmlUpload under request as FetchXMLFile.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ViewXMLFile(RequestxmlUpload request);

        /// <summary>
        /// A DashBoard object under InputValues, the input type of the admin, coach and player
        /// dashboard operations as well.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETPHYSIODASHBORD(DashBoard InputValues);

        /// <summary>
        /// A MessagesDC object under the key Messages, as the other wrapped message operations use.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream CREATENEWGROUP(MessagesDC Messages);

        /// <summary>
        /// Takes Excercises_DC under the key Excercise, spelled exactly as the parameter is.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETALLEXCERCISES(Excercises_DC Excercise);

        // src/AlriLix.WorkloadChartReports.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORKLOADWELLNESS_DETAILS(string TEAMCODE, string CLIENTCODE, string TESTGROUPCODE);

        /// <summary>
        /// Six string keys: CLIENTCODE, STARTDATE, ENDDATE, PLAYERCODES, YAXISONE and YAXISTWO;
        /// PLAYERCODES is a single string, so several players must be packed into that one value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORK_LOAD_CHART_REPORT(string CLIENTCODE, string STARTDATE, string ENDDATE, string PLAYERCODES, string YAXISONE, string YAXISTWO);

        /// <summary>
        /// Takes AndroidDataContract.WorkLoadChartReport under the key reports, instead of the six
        /// loose strings of GET_WORK_LOAD_CHART_REPORT.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORK_LOAD_CHART_REPORTWEB(AndroidDataContract.WorkLoadChartReport reports);

        /// <summary>
        /// An AndroidDataContract.TrainingLoadUpdate wrapped under the key workload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIPLE_UPDATE_TRAINING_LOAD_DETAILS(AndroidDataContract.TrainingLoadUpdate workload);

        /// <summary>
        /// Fixed path INSERT_INJURY_DETAILS; the injuryDetails body stream is handed over raw, with
        /// the same setup as UPDATE_INJURY_DETAILS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "INSERT_INJURY_DETAILS", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream INSERT_INJURY_DETAILS(Stream injuryDetails);

        // src/AlriLix.PlayerCharts.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer);

        /// <summary>
        /// AndroidDataContract.SinglePlayer under the key SinglePlayer, the same key and type as
        /// FETCHSINGLEPLAYERCHART and SINGLEPLAYERCHART.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETMODULECHANGEDETAILS(AndroidDataContract.SinglePlayer SinglePlayer);

        /// <summary>
        /// Same SinglePlayer input, whose key name equals the type name, SinglePlayer.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer);

        /// <summary>
        /// AndroidDataContract.MultiPlayer under the key MultiPlayer, the input that
        /// MULTIPLAYERCHART also takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMULTIPLAYERCHART(AndroidDataContract.MultiPlayer MultiPlayer);

        // src/AlriLix.Injuries.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTINJURIES(InjuryWeb _InjuryWeb);

        /// <summary>
        /// InjuryWeb arrives under _InjuryWeb, underscore included, as across the injury
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHINJURIESDETAILS(InjuryWeb _InjuryWeb);

        /// <summary>
        /// Same _InjuryWeb input as INSERTINJURIES and FETCHINJURIESDETAILS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEINJURIES(InjuryWeb _InjuryWeb);

        /// <summary>
        /// UPDATEINJURYWEB also reads its InjuryWeb from the _InjuryWeb key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEINJURYWEB(InjuryWeb _InjuryWeb);

        // src/AlriLix.DashboardWizard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DASHBORDPLAYERLISTCHANGE(DashBoard InputValues);

        /// <summary>
        /// Takes ScreenPermission (singular) under Pram, the type of the screen access permission
        /// operations, not the ScreenPermissions of PAGEVIEWCOUNTINSERT.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DASHBORDWIZARDSAVE(ScreenPermission Pram);

        /// <summary>
        /// IllnessDataReport_DC under Pram; FETCHWORKLOADSINGLEREPORT2 takes the same type and key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLEREPORT1(IllnessDataReport_DC Pram);

        /// <summary>
        /// Same IllnessDataReport_DC under Pram as FETCHWORKLOADSINGLEREPORT1, while
        /// FETCHWORKLOADSINGLEREPORT itself takes WorkLoadReport.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLEREPORT2(IllnessDataReport_DC Pram);

        // src/AlriLix.MultiInjury.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEINJURYWEB(InjuryWeb _InjuryWeb);

        /// <summary>
        /// InjuryWeb under _InjuryWeb; MULTIINJURYUPDATE, DELETEROW and UPDATEGRID take the same.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIINJURYINSERT(InjuryWeb _InjuryWeb);

        /// <summary>
        /// Same _InjuryWeb input as MULTIINJURYINSERT.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIINJURYUPDATE(InjuryWeb _InjuryWeb);

        /// <summary>
        /// DELETEROW also reads an InjuryWeb from _InjuryWeb.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEROW(InjuryWeb _InjuryWeb);

        /// <summary>
        /// UPDATEGRID takes InjuryWeb under _InjuryWeb as well.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEGRID(InjuryWeb _InjuryWeb);
    

        // src/AlriLix.ProgramPlayers.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHPROGRAM(AndroidDataContract.Program _Program);

        /// <summary>
        /// AndroidDataContract.Program arrives under _Program, the key that all program and program
        /// player operations share.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EDITPROGRAM(AndroidDataContract.Program _Program);

        /// <summary>
        /// Same _Program input as FETCHPROGRAM and EDITPROGRAM.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHPROGRAMPARAMETERS(AndroidDataContract.Program _Program);

        /// <summary>
        /// Program players use the same Program type and _Program key as the programs themselves.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTPROGRAMPLAYER(AndroidDataContract.Program _Program);

        /// <summary>
        /// FETCHPROGRAMPLAYER reads the _Program key too.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHPROGRAMPLAYER(AndroidDataContract.Program _Program);

        /// <summary>
        /// Same _Program input, at the path EDITPROGRAMPLAYER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EDITPROGRAMPLAYER(AndroidDataContract.Program _Program);

        /// <summary>
        /// Same _Program input, at the path UPDATEPROGRAMPLAYER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEPROGRAMPLAYER(AndroidDataContract.Program _Program);

        /// <summary>
        /// Same _Program input, at the path DELETEPROGRAMPLAYER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEPROGRAMPLAYER(AndroidDataContract.Program _Program);

        /// <summary>
        /// Fixed path UPLOAD_PROGRAM_IMAGE_VIDEO; the whole body arrives unparsed as the stream
        /// videoImageStream.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "UPLOAD_PROGRAM_IMAGE_VIDEO", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream UPLOAD_PROGRAM_IMAGE_VIDEO(Stream videoImageStream);

        /// <summary>
        /// Ten string keys, CLIENTCODE through CREATEDBY; STARTDATE, ENDDATE, STARTTIME and ENDTIME
        /// are separate strings, and no date or time format is fixed here.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERT_EVENT_DETAILS(string CLIENTCODE, string EVENTNAME, string STARTDATE, string ENDDATE, string STARTTIME, string ENDTIME, string EVENTTYPE, string EVENTSTATUS, string COMMENTS, string CREATEDBY);

        /// <summary>
        /// Takes no parameters, so nothing in the body binds to the call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_EVENT_METADATA();

        // src/AlriLix.MobileTrainingLoad.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETTRAININGLOADDETAILS(string PLAYERCODE);

        /// <summary>
        /// The keys are PlayerCode in mixed case and TRAININGLOADDATE in capitals; a body that
        /// sends PLAYERCODE does not fill PlayerCode.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETTRAININGLOAD(string PlayerCode, string TRAININGLOADDATE);

        /// <summary>
        /// Six string keys: CLIENTCODE, PLAYERCODE, BARVALUE, LINEVALUE, WORKLOADDATE and TYPE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETTRAININGLOADGRAPH(string CLIENTCODE, string PLAYERCODE, string BARVALUE, string LINEVALUE, string WORKLOADDATE, string TYPE);

        /// <summary>
        /// AndroidDataContract.WorkloadTrainingDetails under Pram, the same input that
        /// MOBILE_UPDATE_TRAININGLOAD_DETAILS takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_INSERT_TRAININGLOAD_DETAILS(AndroidDataContract.WorkloadTrainingDetails Pram);

        /// <summary>
        /// Same WorkloadTrainingDetails under Pram as the insert.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_UPDATE_TRAININGLOAD_DETAILS(AndroidDataContract.WorkloadTrainingDetails Pram);

        /// <summary>
        /// Keys CLIENTCODE, PLAYERCODE, WORKLOADDATE and TYPE; the team variant swaps PLAYERCODE
        /// for TEAMCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETTRAININGLOADCHART(string CLIENTCODE, string PLAYERCODE, string WORKLOADDATE, string TYPE);

        /// <summary>
        /// Same as MOBILE_GETTRAININGLOADCHART, but with TEAMCODE in place of PLAYERCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETTRAININGLOADCHART_TEAM(string CLIENTCODE, string TEAMCODE, string WORKLOADDATE, string TYPE);

        // src/AlriLix.MembersAndTeams.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration);

        /// <summary>
        /// MemberRegistrationParam under Pram, while the member registration insert, update and
        /// delete use the key Associationmemberregistration.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUALIFICATIONSMEMBER(MemberRegistrationParam Pram);

        /// <summary>
        /// TeamMasterParm under Pram, the input of each team master operation and of
        /// MOBILE_FETCHTEAM.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHTEAMMASTER(TeamMasterParm Pram);

        /// <summary>
        /// Same TeamMasterParm under Pram as FETCHTEAMMASTER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTTEAMMASTER(TeamMasterParm Pram);

        // src/AlriLix.MessagesAndInjuryReports.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SHOWALLMESSAGES(MessagesDC Messages);

        /// <summary>
        /// MessagesDC under Messages, as SHOWALLMESSAGES takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEREPLYMESSAGES(MessagesDC Messages);

        /// <summary>
        /// Fixed path SENDNEWMESSAGES_ANDROID with a raw body stream, unlike SENDNEWMESSAGES, which
        /// binds a MessagesDC from wrapped JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "SENDNEWMESSAGES_ANDROID", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream SENDNEWMESSAGES_ANDROID(Stream sendnewMessages);

        /// <summary>
        /// Fixed path SENDREPLYMESSAGES_ANDROID with a raw stream body, while SAVEREPLYMESSAGES
        /// takes a wrapped MessagesDC.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "SENDREPLYMESSAGES_ANDROID", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream SENDREPLYMESSAGES_ANDROID(Stream sendReplyMessages);

        /// <summary>
        /// An InjuriReport wrapped under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHINJURIREPORT(InjuriReport Pram);

        /// <summary>
        /// Keys Clientcode and Injurycode, capitalized on the first letter only, unlike the
        /// upper-case keys of most string operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHINJURIREPORTDETAILS(string Clientcode, string Injurycode);

        /// <summary>
        /// MultiInjury_DC under Pram, shared with FETCHMULTIINJURIREPORTDETAILS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSINGLEINJURIREPORTDETAILS(MultiInjury_DC Pram);

        /// <summary>
        /// Same MultiInjury_DC under Pram as the single-report operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMULTIINJURIREPORTDETAILS(MultiInjury_DC Pram);

        // src/AlriLix.VideoGalleryAndMenus.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_AMAZONFOLDERDETAILS(FileUpload Pram);

        /// <summary>
        /// VideoGallary under the lower-case key videogallary, which the two gallery change
        /// operations and videoSearch share.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHVIDEOGALLARY(VideoGallary videogallary);

        /// <summary>
        /// Same videogallary key and type as FETCHVIDEOGALLARY.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoGallaryGameChange(VideoGallary videogallary);

        /// <summary>
        /// Same VideoGallary under videogallary.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoGallaryPlayerChange(VideoGallary videogallary);

        /// <summary>
        /// VideoPlay under the key VideoPlay with a capital V, while saveUserComments, addLikes and
        /// addUnLikes use videoplay in lower case.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PlayVideoInitialize(VideoPlay VideoPlay);

        /// <summary>
        /// VideoPlay under the lower-case key videoplay.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream saveUserComments(VideoPlay videoplay);

        /// <summary>
        /// VideoPlay under videoplay, as in addUnLikes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream addLikes(VideoPlay videoplay);

        /// <summary>
        /// VideoPlay under videoplay, as in addLikes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream addUnLikes(VideoPlay videoplay);

        /// <summary>
        /// MenuMaster under Pram, shared with ADDNEWMENU and SAVESUBMENU.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMENUMASTER(MenuMaster Pram);

        /// <summary>
        /// Same MenuMaster under Pram as FETCHMENUMASTER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ADDNEWMENU(MenuMaster Pram);

        // src/AlriLix.FetchAuctionPlayerStats.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHAUCTIONPLAYERSTATS(statsPlayerDetailsInput Inputs);

        // src/AlriLix.TrainingScheduleReport.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InitTrainingSchedualReport(PlannerInput Input);

        /// <summary>
        /// TrainingInput under the key Input, as TrainingGridview also uses.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingScheduleReportFetch(TrainingInput Input);

        /// <summary>
        /// TrainingInput under Input; TrainingGridview1 takes the same type under InputValues
        /// instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingGridview(TrainingInput Input);

        /// <summary>
        /// TrainingInput under InputValues, not Input as in TrainingGridview.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingGridview1(TrainingInput InputValues);

        /// <summary>
        /// TrainingInput under InputValues, like TrainingplanEdit and TrainingHistoryview.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream Trainingplan(TrainingInput InputValues);

        /// <summary>
        /// TrainingInput under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TrainingHistoryview(TrainingInput InputValues);

        /// <summary>
        /// PlannerInput under Input; FetchEventTemplateParticipants, with a final s, is a separate
        /// operation with the same input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventTemplateParticipant(PlannerInput Input);

        /// <summary>
        /// PlannerInput under Input; FetchEventTemplatePlayerDetails, its plural-named twin, takes
        /// the same input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventTemplatePlayerDetail(PlannerInput Input);

        /// <summary>
        /// Takes WorkLoad under InputValues, the type of the WorkLoad operations, not
        /// TrainingInput.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream Trainingteamchange(WorkLoad InputValues);

        // src/AlriLix.DashboardScreenAccess.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DashboarScreenAccessRights(DashBoardScreenAccess DashBoardScreenAccess);

        /// <summary>
        /// PlannerInput under Input, the type used by most planner, template and training
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InitPlanner(PlannerInput Input);

        /// <summary>
        /// RequestEventDetailsEntity under the key request; the insert, update and import event
        /// operations take RequestEventTemplateEntity instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventDetails(RequestEventDetailsEntity request);

        /// <summary>
        /// Same PlannerInput under Input as FetchEventTemplateParticipant; the two paths differ by
        /// one s, so a client must post to the exact one.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventTemplateParticipants(PlannerInput Input);

        /// <summary>
        /// Same PlannerInput under Input as FetchEventTemplatePlayerDetail; only the final s of the
        /// path differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventTemplatePlayerDetails(PlannerInput Input);
    

        // src/AlriLix.AssessmentEntryAndGameTeamPlayers.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_ASSESSMENT_ENTRY(AndroidDataContract.AssessmentEntry InputValues);

        /// <summary>
        /// One key, CLIENTCODE, so the body is {"CLIENTCODE":"..."}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_GAME_TEAM_PLAYER(string CLIENTCODE);

        // src/AlriLix.DocumentTemplatesAndQuestionnaire.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETUSERMEMEBERDETAILS(string Pram);

        /// <summary>
        /// DocumentTemplate under Pram, whereas INSERTDOCUMENTTEMPLATE and READDOCUMENTTEMPLATE use
        /// the key Documenttemplate.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHDOCUMENTTEMPLATE(DocumentTemplate Pram);

        /// <summary>
        /// DocumentTemplate under Documenttemplate.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTDOCUMENTTEMPLATE(DocumentTemplate Documenttemplate);

        /// <summary>
        /// DocumentTemplate under Documenttemplate, as for the insert.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream READDOCUMENTTEMPLATE(DocumentTemplate Documenttemplate);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EmailNotification();

        /// <summary>
        /// Questionnaires (plural) under Pram, a different type from the Questionnaire of the
        /// template operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONNAIRE(Questionnaires Pram);

        /// <summary>
        /// Questionnaires under the key Questionnaire, a key spelled like the singular type even
        /// though the type is Questionnaires.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream QUESTIONNAIRE(Questionnaires Questionnaire);

        // src/AlriLix.PlayerFilter.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETPLAYERFILTEREDDETAILS(statsPlayerDetailsInput statsComp);

        // src/AlriLix.ExerciseMasterAndIllnessWeb.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEEXERCISEMASTER(AndroidDataContract.ExerciseMaster _ExerciseMaster);

        /// <summary>
        /// AndroidDataContract.ExerciseMaster under _ExerciseMaster, shared by every exercise
        /// master operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEEXERCISEMASTER(AndroidDataContract.ExerciseMaster _ExerciseMaster);

        /// <summary>
        /// Same _ExerciseMaster input as the other exercise master operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHEXERCISEMASTER(AndroidDataContract.ExerciseMaster _ExerciseMaster);

        /// <summary>
        /// Same _ExerciseMaster input, at the path EDITEXERCISEMASTER.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream EDITEXERCISEMASTER(AndroidDataContract.ExerciseMaster _ExerciseMaster);

        /// <summary>
        /// illnessWeb under _illnessWeb, while the illness web write operations take illnessWebCrud
        /// under _illnessWebCurd.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHLOADILLNESSWEB(illnessWeb _illnessWeb);

        /// <summary>
        /// GameTypeWeb under the key _GameTypeWeb.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHTEAMPLAYERBYGAMEILLNESSWEB(GameTypeWeb _GameTypeWeb);

        // src/AlriLix.WatchList.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETBOWLINGKPIFORPLAYER(statsPlayerDetailsInput statsComp);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETWATCHLIST();

        /// <summary>
        /// statsPlayerDetailsInput under the key playreDetails, spelled exactly as the parameter
        /// is.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETOVERALLPLAYERDETAILS(statsPlayerDetailsInput playreDetails);

        /// <summary>
        /// Takes a SessionWiseReports object under InputValues, so that contract's filters and its
        /// lstSessionDetails list travel in one body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchSessionWiseReport(SessionWiseReports InputValues);

        // src/AlriLix.WorkloadCharts.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHILLNESSREPORT(IllnessReport Pram);

        /// <summary>
        /// Keys Clientcode and Illnesscode, capitalized on the first letter only, matching
        /// FETCHINJURIREPORTDETAILS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHILLNESSREPORTDETAILS(string Clientcode, string Illnesscode);

        /// <summary>
        /// MultiIllness_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMULTIILLNESSREPORTDETAILS(MultiIllness_DC Pram);

        /// <summary>
        /// Same MultiIllness_DC under Pram as the multi-report operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSINGLEILLNESSREPORTDETAILS(MultiIllness_DC Pram);

        /// <summary>
        /// WorkLoadReport under Pram, shared with the workload multi report, chart, report detail
        /// and event date operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLEREPORT(WorkLoadReport Pram);

        /// <summary>
        /// WorkLoadReport under Pram, while FETCHWORKLOADMULTIREPORT2 takes
        /// IllnessMultiPlayerDataReport_DC.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADMULTIREPORT(WorkLoadReport Pram);

        /// <summary>
        /// WorkLoadReport under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADSINGLECHART(WorkLoadReport Pram);

        // src/AlriLix.MobileCricketPlayers.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_RECENTDETAILSFITNESSCHART(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        /// <summary>
        /// MobileDataContract.PlayerHome.PlayerHomeLists under Pram, as the non-team fitness chart
        /// operation takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_RECENTDETAILSFITNESSCHART_TEAM(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        /// <summary>
        /// CricketPlayers under Pram, the input of the mobile player operations and of the support
        /// staff map operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCHCRICKETPLAYER(CricketPlayers Pram);

        /// <summary>
        /// CricketPlayers under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_SAVEMAPPINGPLAYERS(CricketPlayers Pram);

        /// <summary>
        /// TeamMasterParm under Pram, the type of the team master operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCHTEAM(TeamMasterParm Pram);

        /// <summary>
        /// TeamPlayerParm under Pram, shared with GETPLAYERPROFILE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCHTEAMPlayer(TeamPlayerParm Pram);

        /// <summary>
        /// CricketPlayers under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_INSERTCRICKETPLAYER(CricketPlayers Pram);

        /// <summary>
        /// VideoGallary under Pram, not under videogallary as the web gallery operations expect.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_VIDEOGALLERY(VideoGallary Pram);

        // src/AlriLix.Competitions.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APTNL_DASHBOARD_TEAMSBYTYPE(APTNLDashboard Pram);

        /// <summary>
        /// One key, CLIENTCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADCOMPETITIONMASTER(string CLIENTCODE);

        /// <summary>
        /// CompMasterDetails under the key Parm, not Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTCOMPETITIONMASTER(CompMasterDetails Parm);

        /// <summary>
        /// CompMasterDetails under Parm, as for the insert.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHCOMPETITIONMASTER(CompMasterDetails Parm);

        /// <summary>
        /// MatchStats under Parm.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADMATCHSTATS(MatchStats Parm);

        /// <summary>
        /// BattingMatchStats under Parm, the type that GETSTATSGRIDDETAILS and UPDATEBATTINGSTATS
        /// take too.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BATTINGSTATS(BattingMatchStats Parm);

        /// <summary>
        /// BowlingMatchStats under Parm, as UPDATEBOWLINGSTATS takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BOWLINGSTATS(BowlingMatchStats Parm);

        // src/AlriLix.MobileGalleries.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_DOCUMENTFILEGALLERY(DocumentFileGallary Pram);

        /// <summary>
        /// VideoGallary under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_APT_VIDEOGALLERY(VideoGallary Pram);

        /// <summary>
        /// TeamPlayerParm under Pram, as MOBILE_FETCHTEAMPlayer takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETPLAYERPROFILE(TeamPlayerParm Pram);

        /// <summary>
        /// A PlayerStatsAuction under the key PlayerStatsAuctions, with a final s that the type
        /// lacks; GETTOURNAMENTS takes the same type under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHAUCTIONOVERALLPLAYERSTATS(PlayerStatsAuction PlayerStatsAuctions);

        // src/AlriLix.PlayerStatsDetails.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BATTINGPLAYERSTATS_DETAILS(BattingPlayerStatsDetails PlayerStatsDetails);

        /// <summary>
        /// BowlingPlayerStatsDetails under PlayerStatsDetails, the key that
        /// BATTINGPLAYERSTATS_DETAILS also uses for its batting type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BOWLINGPLAYERSTATS_DETAILS(BowlingPlayerStatsDetails PlayerStatsDetails);

        /// <summary>
        /// PitchMapInputValues under the key PitchMapRun, the same key that RUNS_PITCHMAP uses for
        /// its PitchMapRuns type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_PITCHMAP(PitchMapInputValues PitchMapRun);
    

        // src/AlriLix.AssessmentEntry.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHASSESSMENTENTRY(AssessmentEntry Pram);

        /// <summary>
        /// Takes the unqualified AssessmentEntry under InputValues, a different type from the
        /// AndroidDataContract.AssessmentEntry that DELETE_ASSESSMENT_ENTRY and
        /// INSERT_ASSESSMENT_DETAILS take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTASSESSMENTENTRY(AssessmentEntry InputValues);

        // src/AlriLix.AssessmentTestBasis.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHASSESSMENTTESTBASISENTRY(AssessmentTestBasis_AssessmentEntry Pram);

        /// <summary>
        /// AssessmentTestBasis_AssessmentEntry under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTBASEDTEST(AssessmentTestBasis_AssessmentEntry Pram);

        /// <summary>
        /// Same AssessmentTestBasis_AssessmentEntry under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTTESTBASEDTESTTYPE(AssessmentTestBasis_AssessmentEntry Pram);

        // src/AlriLix.UserRegistration.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTENTRYGOALCALU(AssessmentEntryTestCal InputValues);

        /// <summary>
        /// RoleMaster under the key Rolemaster.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ROLEMASTER(RoleMaster Rolemaster);

        /// <summary>
        /// Userregistration under Pram, while INSERTUSERREGISTRATION uses Userdetails as its key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHUSERREGISTRATION(Userregistration Pram);

        /// <summary>
        /// Userregistration under Userdetails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTUSERREGISTRATION(Userregistration Userdetails);

        /// <summary>
        /// Three string keys: Clientcode, Usercode and isSuperAdmin; isSuperAdmin is declared as a
        /// string, not a bool.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GRIDCLICKUSERREGISTRATION(string Clientcode, string Usercode, string isSuperAdmin);

        // src/AlriLix.Illness.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_ILLNESS(string CLIENTCODE);

        /// <summary>
        /// Keys CLIENTCODE and GAMECODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_TEAM_BY_GAME(string CLIENTCODE, string GAMECODE);

        /// <summary>
        /// Same two keys as FETCH_TEAM_BY_GAME, CLIENTCODE and GAMECODE, and no team key is taken.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_PLAYER_BY_TEAM_GAME(string CLIENTCODE, string GAMECODE);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_ILLNESS_METADATA();

        /// <summary>
        /// The parameterless overload of FETCH_ILLNESS; Name gives it the distinct operation name
        /// and path FETCH_ILLNESS_ALLCLIENTS, because two operations cannot share the name
        /// FETCH_ILLNESS.
        /// </summary>
        [OperationContract(Name = "FETCH_ILLNESS_ALLCLIENTS")]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_ILLNESS();

        /// <summary>
        /// Fixed path INSERT_ILLNESS_DETAILS; illnessDetails is the raw body stream.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "INSERT_ILLNESS_DETAILS", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream INSERT_ILLNESS_DETAILS(Stream illnessDetails);

        /// <summary>
        /// Fixed path UPDATE_ILLNESS_DETAILS, with the same raw-stream setup as the insert.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "UPDATE_ILLNESS_DETAILS", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream UPDATE_ILLNESS_DETAILS(Stream illnessDetails);

        /// <summary>
        /// Keys ILLNESSCODE and CREATEDBY, while DELETE_INJURY_DETAILS uses UPDATEDBY for the
        /// matching key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_ILLNESS_DETAILS(string ILLNESSCODE, string CREATEDBY);

        /// <summary>
        /// Keys CLIENTCODE and MODULECODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_QUESTIONNAIRY_TOPIC(string CLIENTCODE, string MODULECODE);

        // src/AlriLix.AdminDashboard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream WorkloadIUD(WorkLoad InputValues);

        /// <summary>
        /// DashboardWidgets under InputValues, as DashboardWidgetIUD takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DashboardWidget(DashboardWidgets InputValues);

        /// <summary>
        /// Same DashboardWidgets under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DashboardWidgetIUD(DashboardWidgets InputValues);

        /// <summary>
        /// DashBoard under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AdminDashboard(DashBoard InputValues);

        /// <summary>
        /// DashBoard under InputValues; the coach and player EventDateChange operations take the
        /// same.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AdminEventDateChange(DashBoard InputValues);

        // src/AlriLix.VideoUpload.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoUploadSave(VideoUpload videoupload);

        /// <summary>
        /// VideoUpload under the key videoupload, shared by every video upload operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream VIDEODELETE(VideoUpload videoupload);

        /// <summary>
        /// VideoUpload under videoupload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHVIDEOUPLOAD(VideoUpload videoupload);

        /// <summary>
        /// VideoUpload under videoupload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoUploadGameChange(VideoUpload videoupload);

        /// <summary>
        /// VideoUpload under videoupload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoUploadTeamChange(VideoUpload videoupload);

        /// <summary>
        /// VideoUpload under videoupload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoshareusertypeChange(VideoUpload videoupload);

        /// <summary>
        /// Takes VideoGallary under videogallary, the gallery type, not VideoUpload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream videoSearch(VideoGallary videogallary);

        // src/AlriLix.Medication.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHFOODDETAILS(FoodDiary inputValues);

        /// <summary>
        /// Medication_Playerdetails under the key medih, the key most medication operations use.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PageloadMedication(Medication_Playerdetails medih);

        /// <summary>
        /// Medication_DC under the key Medication, unlike the medih key of the operations around
        /// it.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertUpdateDeleteMedication(Medication_DC Medication);

        /// <summary>
        /// Medication_MedicationDetails under medih.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PlayerNameChangeMedication(Medication_MedicationDetails medih);

        /// <summary>
        /// Medication_MedicationDetails under medih.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AddGridFetch(Medication_MedicationDetails medih);

        /// <summary>
        /// Medication_MedicationDetails under medih.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DeleteMedication(Medication_MedicationDetails medih);

        /// <summary>
        /// MedicalSurgery_LstDetails under medih, the type that
        /// InitTrainingSchedualReport_MEDICALSURGERY also takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PageloadMedicalsurgery(MedicalSurgery_LstDetails medih);

        /// <summary>
        /// MedicalSurgery_DC under the key Medical.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertUpdateMedical(MedicalSurgery_DC Medical);

        /// <summary>
        /// History_History_DC under medih.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PageloadSandcreport(History_History_DC medih);

        // src/AlriLix.FixturesAndResults.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTENTRYCHECKINFERENCE(AssessmentTestBasis_Column Pram);

        /// <summary>
        /// Fixtures under the lower-case key fixtures, while FETCHRESULT expects Fixture.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHFIXTURES(Fixtures fixtures);

        /// <summary>
        /// Fixtures under the key Fixture, singular and capitalized, unlike FETCHFIXTURES.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHRESULT(Fixtures Fixture);

        // src/AlriLix.DeleteAssessmentEntry.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEASSESSMENTENTRY(AssessmentEntry InputValues);
    

        // src/AlriLix.WagonWheels.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream RUNS_PITCHMAP(PitchMapRuns PitchMapRun);

        /// <summary>
        /// Keys PLAYERCODE and COMPETITIONCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETBOWLINGSPIDERWAGONWHEEL(string PLAYERCODE, string COMPETITIONCODE);

        /// <summary>
        /// Keys PLAYERCODE and CompCode; the bowling counterpart uses COMPETITIONCODE, so the same
        /// client body does not fit both.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETBATTINGSPIDERWAGONWHEEL(string PLAYERCODE, string CompCode);

        /// <summary>
        /// Keys CompetitionCode and Filtertag, in mixed case.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETBATTINGSTATS(string CompetitionCode, string Filtertag);

        /// <summary>
        /// Same CompetitionCode and Filtertag keys as GETBATTINGSTATS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETBOWLINGSTATS(string CompetitionCode, string Filtertag);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHCOMPETITIONDETAILS();

        // src/AlriLix.GetAuctionPlayerStats.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETAUCTIONPLAYERSTATS(statsPlayerDetailsInput Inputs);

        // src/AlriLix.FitbitAndMessages.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVESUBMENU(MenuMaster Pram);

        /// <summary>
        /// fibitReport under a key of the same name, fibitReport.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream fitbitPlayerChange(fibitReport fibitReport);

        /// <summary>
        /// fibitReport under fibitReport.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream fibitDataSync(fibitReport fibitReport);

        /// <summary>
        /// fibitReport under fibitReport.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream fibitReportSave(fibitReport fibitReport);

        /// <summary>
        /// fibitReport under fibitReport.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream fibitReportView(fibitReport fibitReport);

        /// <summary>
        /// MessagesDC under Messages.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMESSAGESPAGELOAD(MessagesDC Messages);

        /// <summary>
        /// MessagesDC under Messages, the wrapped form; SENDNEWMESSAGES_ANDROID takes a raw stream
        /// instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SENDNEWMESSAGES(MessagesDC Messages);

        // src/AlriLix.QuestionTopicsAndParameters.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTQUESTIONTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire, as INSERTQUESTIONTOPIC takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEQUESTIONTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEQUESTIONTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// AndroidDataContract.ParameterMaster under _ParameterMaster, shared by all four parameter
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTPARAMETER(AndroidDataContract.ParameterMaster _ParameterMaster);

        /// <summary>
        /// Same _ParameterMaster input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEPARAMETER(AndroidDataContract.ParameterMaster _ParameterMaster);

        /// <summary>
        /// Same _ParameterMaster input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEPARAMETER(AndroidDataContract.ParameterMaster _ParameterMaster);

        /// <summary>
        /// Same _ParameterMaster input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHPARAMETER(AndroidDataContract.ParameterMaster _ParameterMaster);

        /// <summary>
        /// AndroidDataContract.ExerciseMaster under _ExerciseMaster, as the other exercise master
        /// operations take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTEXERCISEMASTER(AndroidDataContract.ExerciseMaster _ExerciseMaster);

        // src/AlriLix.GroundsAndIplTeams.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_BOWLINGOVERBLOCK(string COMPETITIONCODE, string TEAMCODE);

        /// <summary>
        /// Keys COMPETITIONCODE, GROUNDCODE and TEAMCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_GROUND(string COMPETITIONCODE, string GROUNDCODE, string TEAMCODE);

        /// <summary>
        /// One key, COMPETITIONCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_GROUNDLIST(string COMPETITIONCODE);

        /// <summary>
        /// Keys COMPETITIONCODE, GROUNDCODE, FROMOVER and TOOVER; the over bounds are strings too,
        /// such as {"FROMOVER":"1","TOOVER":"6"}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_GROUNDOVERRESULTS(string COMPETITIONCODE, string GROUNDCODE, string FROMOVER, string TOOVER);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_LOGIN_TEAMS();

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_IPLCOMPETITIONS();

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_IPLTEAMS();

        /// <summary>
        /// Takes no parameters; its path is separate from FETCH_IPLTEAMS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_IPLTEAMSTEMP();

        // src/AlriLix.OverBlocks.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_BATTINGOVERBLOCKOVERVIEW(OverblockOverviewInputs Pram);

        /// <summary>
        /// Keys COMPETITIONCODE and TEAMCODE, as APT_BOWLINGOVERBLOCK takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_BATTINGOVERBLOCK(string COMPETITIONCODE, string TEAMCODE);

        /// <summary>
        /// Takes BattingInputs under Pram, the same type as APT_TEAMBATTING.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TEAMBOWLING(BattingInputs Pram);

        /// <summary>
        /// OverblockOverviewInputs under Pram, as APT_BATTINGOVERBLOCKOVERVIEW takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_BOWLINGOVERBLOCKOVERVIEW(OverblockOverviewInputs Pram);

        // src/AlriLix.AssessmentTestBasisMasterData.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_ASSESSMENTTESTBASIS_MASTERADATA(AndroidDataContract.AssessmentTestBasis_AndriodList Assessmenttest);

        // src/AlriLix.AssessmentTestTypeRecord.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessmentTestTypeBasedRecord(AssessmentForms_DC InputValues);

        // src/AlriLix.SessionSummary.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARYDETAILS(string MATCHCODE, string MATCHSTATUS, string DAYNO, string SESSIONNO, string INNINGSNO);

        /// <summary>
        /// Same four keys as LOADSESSIONSUMMARYSINGLEDAYALLDETAILS (MATCHCODE, MATCHTYPE, SESSIONNO
        /// and INNINGSNO), while LOADSESSIONSUMMARYDETAILS takes MATCHSTATUS and DAYNO instead of
        /// MATCHTYPE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARYSINGLEDAYDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO);

        /// <summary>
        /// Keys PLAYERCODE, MATCHCODE, INNGS, VALUE and TYPE, all strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDVIDEOSFILEPATH(string PLAYERCODE, string MATCHCODE, string INNGS, string VALUE, string TYPE);

        // src/AlriLix.ProgramExercisesAndSavedCharts.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream OPENPLAYEREXERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEPLAYEREXCERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETPROGEXCERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEPROGEXCERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Pram rather than Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream CLEARNEWPROGRAM(Excercises_DC Pram);

        /// <summary>
        /// Takes the unqualified SinglePlayer under Pram, a different type from the
        /// AndroidDataContract.SinglePlayer that the chart fetch operations take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVESINGLEPLAYERCHART(SinglePlayer Pram);

        /// <summary>
        /// The unqualified SinglePlayer under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SHOWSAVEDCHART(SinglePlayer Pram);

        /// <summary>
        /// Takes SinglePlayer, not MultiPlayer, under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEMULTIPLAYERCHART(SinglePlayer Pram);

        /// <summary>
        /// SinglePlayer under Pram, as SAVEMULTIPLAYERCHART takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SHOWSAVEDMULTIPLAYERCHART(SinglePlayer Pram);
    

        // src/AlriLix.EventTemplates.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertEventTemplateDetails(RequestEventTemplateEntity request);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DeleteEventTemplateDetails(PlannerInput Input);

        /// <summary>
        /// RequestEventTemplateEntity under request, the type of the event insert, update and
        /// import operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ValidateEventParticipants(RequestEventTemplateEntity request);

        /// <summary>
        /// RequestEventTemplateEntity under request.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertEventDetails(RequestEventTemplateEntity request);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventTemplateDetailsBasedOnTemplateCode(PlannerInput Input);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchEventDetailsBasedOnEventCode(PlannerInput Input);

        // src/AlriLix.ScorecardChartAndEventsSchedule.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDCHART(string MATCHCODE, string INNGS);

        /// <summary>
        /// Keys BATSMANCODE, BOWLERCODE, MATCHCODE, INNGS, VALUE and TYPE;
        /// GETSCORECARDVIDEOSFILEPATH takes one PLAYERCODE in place of the two player codes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDVIDEOSFILEPATHAGAINSTPLAYER(string BATSMANCODE, string BOWLERCODE, string MATCHCODE, string INNGS, string VALUE, string TYPE);

        /// <summary>
        /// PlayerHomeLists under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETEVENTSSCHEDULE(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        /// <summary>
        /// PlayerHomeLists under Pram, as MOBILE_GETMYSTATSBOWLING takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETMYSTATSBATTING(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        // src/AlriLix.BowlingLoadAndTeamResults.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCHFOODDETAILS(FoodDiary Pram);

        /// <summary>
        /// Keys CLIENTCODE, PLAYERCODE, YEARMONTH and TYPE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_BOWLINGLOADCHART(string CLIENTCODE, string PLAYERCODE, string YEARMONTH, string TYPE);

        /// <summary>
        /// Same as MOBILE_BOWLINGLOADCHART, but with TEAMCODE in place of PLAYERCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_BOWLINGLOADCHART_TEAM(string CLIENTCODE, string TEAMCODE, string YEARMONTH, string TYPE);

        /// <summary>
        /// One key, COMPETITIONCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TEAMRESULTS(string COMPETITIONCODE);

        /// <summary>
        /// Keys COMPETITIONCODE, TEAMCODE and TYPE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TOSSRESULTS(string COMPETITIONCODE, string TEAMCODE, string TYPE);

        /// <summary>
        /// One key, TEAMCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_HTHPAGELOAD(string TEAMCODE);

        // src/AlriLix.TournamentFilters.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETTOURNAMENTFILTERS(statsPlayerComp statsComp);

        /// <summary>
        /// statsPlayerDetailsInput under the key statsComp; GETTOURNAMENTFILTERS uses the same key
        /// for a statsPlayerComp.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETTOURNAMENTFILTEREDDETAILS(statsPlayerDetailsInput statsComp);

        // src/AlriLix.LoginEventsAndFoodDiary.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UpdateEventDetails(RequestEventTemplateEntity request);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DeleteEventDetails(PlannerInput Input);

        /// <summary>
        /// PlannerInput under InputValues, not Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchServerDate(PlannerInput InputValues);

        /// <summary>
        /// LoginDetails under a key of the same name, LoginDetails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UserLoginAuthentication(LoginDetails LoginDetails);

        /// <summary>
        /// FoodDiary under inputValues with a lower-case i, unlike the InputValues key used
        /// elsewhere.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_INIT_FOOD_DIARY(FoodDiary inputValues);

        /// <summary>
        /// FoodDiary under inputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATE_FOOD_DIARY(FoodDiary inputValues);

        /// <summary>
        /// FoodDiary under inputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_FOOD_DIARY(FoodDiary inputValues);

        /// <summary>
        /// FoodDiary under inputValues, while the mobile food diary operations use Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERT_FOOD_DIARY(FoodDiary inputValues);

        // src/AlriLix.AndroidPlayerStats.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWICKETSTAKEN(IndividualStats PlayerStats);

        /// <summary>
        /// IndividualPlayerStatsDetails under PlayerStats.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INDIVIDUALPLAYERSTATS(IndividualPlayerStatsDetails PlayerStats);

        /// <summary>
        /// IndividualStats under the key IndividualStats.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHPLAYERLIST(IndividualStats IndividualStats);

        /// <summary>
        /// Keys USERID and PASSWORD, both JSON strings in the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOGIN_AUTHENTICATION(string USERID, string PASSWORD);

        // src/AlriLix.IllnessWeb.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTILLNESSWEB(illnessWebCrud _illnessWebCurd);

        /// <summary>
        /// illnessWebCrud under _illnessWebCurd, spelled Curd as the parameter is.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTMULTIILLNESSWEB(illnessWebCrud _illnessWebCurd);

        /// <summary>
        /// Same _illnessWebCurd input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEILLNESSWEB(illnessWebCrud _illnessWebCurd);

        /// <summary>
        /// Same _illnessWebCurd input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEMULTIILLNESSWEB(illnessWebCrud _illnessWebCurd);

        // src/AlriLix.ScreenAccessPermission.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADMULTIREPORT2(IllnessMultiPlayerDataReport_DC Pram);

        /// <summary>
        /// IllnessMultiPlayerDataReport_DC under Pram, as FETCHWORKLOADMULTIREPORT2 takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ILLNESSMULTIPLAYERMATCHREPORT(IllnessMultiPlayerDataReport_DC Pram);

        /// <summary>
        /// ScreenPermission under Pram, shared by the insert, update, delete and change operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSCREENACCESSPERMISSION(ScreenPermission Pram);

        /// <summary>
        /// ScreenPermission under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTSCREENACCESSPERMISSION(ScreenPermission Pram);

        /// <summary>
        /// ScreenPermission under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATESCREENACCESSPERMISSION(ScreenPermission Pram);

        /// <summary>
        /// ScreenPermission under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETESCREENACCESSPERMISSION(ScreenPermission Pram);

        /// <summary>
        /// ScreenPermission under Pram; the path is spelled exactly ONCHANGEDSCREEPREMISSION.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ONCHANGEDSCREEPREMISSION(ScreenPermission Pram);

        // src/AlriLix.InjuryWeb.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEILLNESSWEB(illnessWebCrud _illnessWebCurd);

        /// <summary>
        /// Takes illnessWebCrud, not InjuryWeb, under the key illnessWebCrud, without an
        /// underscore.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHLOADINJURYWEB(illnessWebCrud illnessWebCrud);

        /// <summary>
        /// InjuryWeb under _InjuryWeb.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTINJURYWEB(InjuryWeb _InjuryWeb);

        // src/AlriLix.AssessmentDetails.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTENTRYTESTTYPEBASEDRECORDANDROID(AndroidDataContract.AssessmentEntry InputValues);

        /// <summary>
        /// AndroidDataContract.AssessmentEntry under InputValues, the same type and key as
        /// DELETE_ASSESSMENT_ENTRY.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERT_ASSESSMENT_DETAILS(AndroidDataContract.AssessmentEntry InputValues);
    

        // src/AlriLix.WellnessAndTrainingLoad.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_WLM_WELLNESS_DETAILS(string CLIENTCODE, string ROLE);

        /// <summary>
        /// Eight string keys: CLIENTCODE, USERCODE, WORKLOADDATE, PLAYERCODE, SLEEPRATING,
        /// FATIGUERATING, SORENESSRATING and STRESSRATING; the ratings are sent as strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERT_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING, string FATIGUERATING, string SORENESSRATING, string STRESSRATING);

        /// <summary>
        /// The same rating keys as the insert, but WORKLOADCODE replaces CLIENTCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATE_WORKLOAD_WELLNESS_RATING(string USERCODE, string WORKLOADCODE, string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING, string FATIGUERATING, string SORENESSRATING, string STRESSRATING);

        /// <summary>
        /// Keys USERCODE and WORKLOADCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_WORKLOAD_WELLNESS_RATING(string USERCODE, string WORKLOADCODE);

        /// <summary>
        /// Keys PLAYERCODE and WORKLOADDATE; the player is given by code.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_WORKLOAD_WELLNESS_BYPLAYERNAME(string PLAYERCODE, string WORKLOADDATE);

        /// <summary>
        /// One key, CLIENTCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_TRAININGLOAD_DETAILS(string CLIENTCODE);

        /// <summary>
        /// Keys USERCODE, WORKLOADDATE, PLAYERCODE, ACTIVITYTYPECODE, RATEPERCEIVEDEXERTION,
        /// DURATION and BALL; numeric values such as DURATION travel as strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERT_TRAININGLOAD_DETAILS(string USERCODE, string WORKLOADDATE, string PLAYERCODE, string ACTIVITYTYPECODE, string RATEPERCEIVEDEXERTION, string DURATION, string BALL);

        /// <summary>
        /// The insert's seven keys plus WORKLOADCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATE_TRAININGLOAD_DETAILS(string USERCODE, string WORKLOADCODE, string WORKLOADDATE, string PLAYERCODE, string ACTIVITYTYPECODE, string RATEPERCEIVEDEXERTION, string DURATION, string BALL);

        /// <summary>
        /// Keys USERCODE, PLAYERCODE, WORKLOADCODE, WORKLOADDATE and ACTIVITYTYPECODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_TRAININGLOAD_DETAILS(string USERCODE, string PLAYERCODE, string WORKLOADCODE, string WORKLOADDATE, string ACTIVITYTYPECODE);

        /// <summary>
        /// Keys WORKLOADDATE and PLAYERCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_TRAININGLOAD(string WORKLOADDATE, string PLAYERCODE);

        // src/AlriLix.AssessmentForms.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessmentAndTestIUD(AssessMent InputValues);

        /// <summary>
        /// AssessmentForms_DC under InputValues, shared by the form and test type operations and by
        /// AssessmentTestTypeBasedRecord.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentFormFetch(AssessmentForms_DC InputValues);

        /// <summary>
        /// AssessmentForms_DC under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessmentTestTypeBasedGridResults(AssessmentForms_DC InputValues);

        /// <summary>
        /// AssessmentForms_DC under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessmentTestTypeTemplete(AssessmentForms_DC InputValues);

        /// <summary>
        /// AssessmentForms_DC under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream AssessMentFormDelete(AssessmentForms_DC InputValues);

        // src/AlriLix.Training.cs

        [OperationContract(Name = "InitTrainingSchedualReport_MEDICALSURGERY")]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InitTrainingSchedualReport(MedicalSurgery_LstDetails medih);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TraningSchedule(PlannerInput Input);

        /// <summary>
        /// RequestEventTemplateEntity under request.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InsertTrainingDetail(RequestEventTemplateEntity request);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream InitTraining(PlannerInput Input);

        /// <summary>
        /// PlannerInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FetchTrainingPlayerDetails(PlannerInput Input);

        // src/AlriLix.ScorecardVideos.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDBATTINGVIDEOFILEPATH(string PLAYERCODE, string MATCHCODE, string Inngs);

        /// <summary>
        /// Keys PLAYERCODE, MATCHCODE and Inngs, the last in mixed case.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDBATTINGVIDEOFILEPATH_BOWLER(string PLAYERCODE, string MATCHCODE, string Inngs);

        /// <summary>
        /// The same PLAYERCODE, MATCHCODE and Inngs keys.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDRUNSWISETOTALCOUNT(string PLAYERCODE, string MATCHCODE, string Inngs);

        /// <summary>
        /// One key, MATCHCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDMATCHRESULT(string MATCHCODE);

        /// <summary>
        /// Keys PLAYERCODE, MATCHCODE and INNGS, here in capitals, unlike the Inngs of the
        /// neighbouring scorecard operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDRUNSAGAINSTEACHBOWLER(string PLAYERCODE, string MATCHCODE, string INNGS);

        /// <summary>
        /// Keys MATCHCODE, MATCHSTATUS and INNGS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADFIELDSUMMARY(string MATCHCODE, string MATCHSTATUS, string INNGS);

        /// <summary>
        /// Keys MATCHCODE and MATCHSTATUS, as LOADBOWLINGKPI takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADBATTINGKPI(string MATCHCODE, string MATCHSTATUS);

        // src/AlriLix.MemberRegistration.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration);

        /// <summary>
        /// MemberRegistrationParam under Associationmemberregistration, as INSERTMEMBERREGISTRATION
        /// takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration);

        // src/AlriLix.FetchAssociation.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHASSOCIATION(AssociationParameter Pram);

        // src/AlriLix.InjuryDetailsAndPrograms.cs

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "UPDATE_INJURY_DETAILS", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream UPDATE_INJURY_DETAILS(Stream injuryDetails);

        /// <summary>
        /// Keys INJURYCODE and UPDATEDBY.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETE_INJURY_DETAILS(string INJURYCODE, string UPDATEDBY);

        /// <summary>
        /// One key, CLIENTCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_INJURY(string CLIENTCODE);

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_INJURY_METADATA();

        /// <summary>
        /// Program under _Program.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTPROGRAM(AndroidDataContract.Program _Program);

        /// <summary>
        /// Program under _Program.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEPROGRAM(AndroidDataContract.Program _Program);

        /// <summary>
        /// Program under _Program.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEPROGRAM(AndroidDataContract.Program _Program);

        // src/AlriLix.AthleteInfo.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEATHLETEINFO(AthleteParam Pram);

        /// <summary>
        /// AthleteParam under Pram, shared by the athlete info operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEATHLETEINFO(AthleteParam Pram);

        /// <summary>
        /// AthleteParam under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHATHLETEINFODETAILS(AthleteParam Pram);

        /// <summary>
        /// AthleteParam under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHATHLETEINFOGRID(AthleteParam Pram);

        /// <summary>
        /// SupportStaffParm under Pram, while INSERTSUPPORTSTAFF and FETCHGRIDSUPPORTSTAFF use the
        /// key Supportstaff.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSUPPORTSTAFF(SupportStaffParm Pram);

        // src/AlriLix.TnplAuctionAndTournaments.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_TNPLTEAMS();

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_TNPLPLAYERDETAILS();

        /// <summary>
        /// statsPlayerDetailsInput under Input, while FETCHAUCTIONPLAYERSTATS takes it under
        /// Inputs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHAUCTIONTNPLPLAYERSTATS(statsPlayerDetailsInput Input);

        /// <summary>
        /// auctionPlayerInsertInput under Input, shared with DELETEPLAYERAUCTION.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTAUCTIONTNPLPLAYERS(auctionPlayerInsertInput Input);

        /// <summary>
        /// auctionPlayerInsertInput under Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEPLAYERAUCTION(auctionPlayerInsertInput Input);

        /// <summary>
        /// A PlayerStatsAuction under the key Input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETTOURNAMENTS(PlayerStatsAuction Input);

        /// <summary>
        /// statsPlayerComp under statsComp.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETTOURNAMENTDETAILS(statsPlayerComp statsComp);
    

        // src/AlriLix.ExercisePrograms.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETEXCERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEEXCERCISEDETAILS(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ADDEXCERCISES(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Excercise.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEEXCERCISES(Excercises_DC Excercise);

        /// <summary>
        /// Excercises_DC under Pram, the key the program operations from here on use.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVENEWPROGRAM(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream OPENNEWPROGRAM(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETASSIGNPLAYERS(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SAVEASSIGNPROGRAMTOPLAYER(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETALLPROGRAMS(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETALLPLAYERPROGRAMS(Excercises_DC Pram);

        /// <summary>
        /// Excercises_DC under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream OPENPLAYEREXERCISES(Excercises_DC Pram);

        // src/AlriLix.PlayerDashboard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PlayerDashboard(DashBoard InputValues);

        /// <summary>
        /// DashBoard under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PlayerEventDateChange(DashBoard InputValues);

        // src/AlriLix.Associations.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTASSOCIATION(AssociationParameter Pram);

        /// <summary>
        /// AssociationParameter under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEASSOCIATION(AssociationParameter Pram);

        /// <summary>
        /// AssociationParameter under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEASSOCIATION(AssociationParameter Pram);

        /// <summary>
        /// AssociationParameter under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHGAMEASSOCIATION(AssociationParameter Pram);

        /// <summary>
        /// MemberRegistrationParam under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMEMBERREGISTRATION(MemberRegistrationParam Pram);

        // src/AlriLix.AssessmentEntryTestTypeRecord.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTENTRYTESTTYPEBASEDRECORD(AssessmentEntry InputValues);

        // src/AlriLix.TeamMasterAndAthletes.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATETEAMMASTER(TeamMasterParm Pram);

        /// <summary>
        /// TeamMasterParm under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETETEAMMASTER(TeamMasterParm Pram);

        /// <summary>
        /// TeamMasterParm under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHGAMETEAMMASTER(TeamMasterParm Pram);

        /// <summary>
        /// AthleteParam under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHATHLETEINFO(AthleteParam Pram);

        /// <summary>
        /// AthleteParam under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTATHLETEINFO(AthleteParam Pram);

        // src/AlriLix.MobileRecentDetails.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_GETMYSTATSBOWLING(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        /// <summary>
        /// Keys CLIENTCODE, USERREFCODE, PLAYERCODE, MATCHCODE and INNGS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETMATCHBATTINGPERFORMANCE(string CLIENTCODE, string USERREFCODE, string PLAYERCODE, string MATCHCODE, string INNGS);

        /// <summary>
        /// The same five keys as GETMATCHBATTINGPERFORMANCE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETMATCHBOWLINGPERFORMANCE(string CLIENTCODE, string USERREFCODE, string PLAYERCODE, string MATCHCODE, string INNGS);

        /// <summary>
        /// Fixed path MOBILE_VIDEOUPLOADSAVE; videoUploadSave is the raw body stream, unlike the
        /// wrapped VideoUpload taken by videoUploadSave.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "MOBILE_VIDEOUPLOADSAVE", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        Stream MOBILE_VIDEOUPLOADSAVE(Stream videoUploadSave);

        /// <summary>
        /// PlayerHomeLists under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_RECENTDETAILS(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        /// <summary>
        /// PlayerHomeLists under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_RECENTDETAILSFITNESS(MobileDataContract.PlayerHome.PlayerHomeLists Pram);

        // src/AlriLix.CoachDashboard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream CoachDashboard(DashBoard InputValues);

        /// <summary>
        /// DashBoard under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream CoachEventDateChange(DashBoard InputValues);

        // src/AlriLix.ResetPasswordAndDocuments.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADMULTICHART(WorkLoadReport Pram);

        /// <summary>
        /// WorkLoadReport under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADREPORTDETAILS(WorkLoadReport Pram);

        /// <summary>
        /// WorkLoadReport under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHWORKLOADREPORTEVENTDATE(WorkLoadReport Pram);

        /// <summary>
        /// ResetPasswordDetails under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHRESETPWDDETAILS(ResetPasswordDetails Pram);

        /// <summary>
        /// ResetPasswordDetails under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTRESETPWDDETAILS(ResetPasswordDetails Pram);

        /// <summary>
        /// The keys of GET_WORKLOADWELLNESS_DETAILS (TEAMCODE, CLIENTCODE and TESTGROUPCODE) plus
        /// USERREFCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GET_WORKLOADWELLNESS_DETAILSWEB(string TEAMCODE, string CLIENTCODE, string TESTGROUPCODE, string USERREFCODE);

        /// <summary>
        /// Takes the DocumentUpload contract under Pram, so its keys, both PlayerCode and
        /// Playercode included, bind from the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTDOCUMENTUPLOAD(DocumentUpload Pram);

        /// <summary>
        /// DocumentUpload under Pram, as for the insert.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHDOCUMENTUPLOAD(DocumentUpload Pram);

        // src/AlriLix.Questions.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONTEMPLATEHEADERDETAIL(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTQUESTION(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEQUESTION(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEQUESTION(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTION(Questionnaire _Questionnaire);

        /// <summary>
        /// The subtopic operations take the same Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTQUESTIONSUBTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEQUESTIONSUBTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DELETEQUESTIONSUBTOPIC(Questionnaire _Questionnaire);

        /// <summary>
        /// Questionnaire under _Questionnaire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHQUESTIONSUBTOPIC(Questionnaire _Questionnaire);
    

        // src/AlriLix.TeamOverview.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_HTHRESULTS(HEADTOHEADInputs Pram);

        /// <summary>
        /// Keys COMPETITIONCODE and TEAMCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TEAMCOMPOSITION(string COMPETITIONCODE, string TEAMCODE);

        /// <summary>
        /// BattingInputs under Pram, as APT_TEAMBOWLING takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TEAMBATTING(BattingInputs Pram);

        /// <summary>
        /// Keys COMPETITIONCODE and TEAMCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_TEAMOVERVIEW(string COMPETITIONCODE, string TEAMCODE);

        // src/AlriLix.TestSpecialMmtGait.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TESTROMFLAGSFETCH(TestROM InputValues);

        /// <summary>
        /// TestSpecial under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSpecialFetch(TestSpecial InputValues);

        /// <summary>
        /// TestSpecial under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestSpecialIUD(TestSpecial InputValues);

        /// <summary>
        /// TestMMT under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestMMTFetch(TestMMT InputValues);

        /// <summary>
        /// TestMMT under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestMMTIUD(TestMMT InputValues);

        /// <summary>
        /// TestGait under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestGaitFetch(TestGait InputValues);

        /// <summary>
        /// TestGait under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestGaitIUD(TestGait InputValues);

        /// <summary>
        /// TestPosture under InputValues, as TestPostureIUD takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestPostureFetch(TestPosture InputValues);

        // src/AlriLix.Kpis.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADBATTINGKPIFORPLAYER(string MATCHCODE, string TEAMCODE, string PLAYERCODE);

        /// <summary>
        /// Keys MATCHCODE, INNS and PLAYERCODE; INNS is not the INNGS key of the scorecard
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BATTINGKPISESSIONWISE(string MATCHCODE, string INNS, string PLAYERCODE);

        /// <summary>
        /// Keys MATCHCODE and MATCHSTATUS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADBOWLINGKPI(string MATCHCODE, string MATCHSTATUS);

        /// <summary>
        /// Keys MATCHCODE, TEAMCODE and PLAYERCODE, as LOADBATTINGKPIFORPLAYER takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADBOWLINGKPIFORPLAYER(string MATCHCODE, string TEAMCODE, string PLAYERCODE);

        /// <summary>
        /// Keys MATCHCODE, INNS and PLAYERCODE, as BATTINGKPISESSIONWISE takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream BOWLINGKPISESSIONWISE(string MATCHCODE, string INNS, string PLAYERCODE);

        /// <summary>
        /// Keys MATCHCODE and MATCHSTATUS.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARY(string MATCHCODE, string MATCHSTATUS);

        // src/AlriLix.ClientMaster.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTSUPPORTSTAFF(SupportStaffParm Supportstaff);

        /// <summary>
        /// SupportStaffParm under Supportstaff.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHGRIDSUPPORTSTAFF(SupportStaffParm Supportstaff);

        /// <summary>
        /// ClientMaster under Pram, while INSERTCLIENTMASTER uses Clientmaster.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHCLIENTMASTER(ClientMaster Pram);

        /// <summary>
        /// ClientMaster under Clientmaster.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream INSERTCLIENTMASTER(ClientMaster Clientmaster);

        /// <summary>
        /// ClientMaster under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHMODULECLIENTMASTER(ClientMaster Pram);

        // src/AlriLix.EventImport.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_ASSESSMENTTESTBASIS_ASSESSMENTINSERT(AndroidDataContract.AssessmentTestBasis_AndriodList Assessmenttest);

        /// <summary>
        /// One key, EventParticipantCode.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UpdateEventParticipantAcceptance(string EventParticipantCode);

        /// <summary>
        /// DashBoard under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream DASHBORDPLAYERUPDATEPHOTO(DashBoard InputValues);

        /// <summary>
        /// RequestEventTemplateEntity under request, the type that EventImportContext.request
        /// holds; an EventParticipantNotifier built from that context passes request.CreatedBy with
        /// its participant codes to FCMUtil.FCMInsertEventNotification.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ImportEventDetails(RequestEventTemplateEntity request);

        /// <summary>
        /// PlannerInput under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SaveNewEventType(PlannerInput InputValues);

        /// <summary>
        /// PlannerInput under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SaveNewSubGroup(PlannerInput InputValues);

        // src/AlriLix.MobileWellnessAndFoodDiary.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_INSERT_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING, string FATIGUERATING, string SORENESSRATING, string STRESSRATING, string BODYWEIGHT, string SLEEPHOURS, string FAT, string RESTINGHR, string RESTINGBPMAX, string RESTINGBPMIN, string URINECOLOUR);

        /// <summary>
        /// Sixteen string keys: the insert's fifteen plus WORKLOADCODE; BODYWEIGHT, SLEEPHOURS, FAT
        /// and the resting values all travel as strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_UPDATE_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADCODE, string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING, string FATIGUERATING, string SORENESSRATING, string STRESSRATING, string BODYWEIGHT, string SLEEPHOURS, string FAT, string RESTINGHR, string RESTINGBPMAX, string RESTINGBPMIN, string URINECOLOUR);

        /// <summary>
        /// Keys PLAYERCODE and WORKLOADDATE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCH_WORKLOAD_WELLNESS(string PLAYERCODE, string WORKLOADDATE);

        /// <summary>
        /// Keys PLAYERCODE, WORKLOADDATE and TYPE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCH_WORKLOAD_WELLNESSCHART(string PLAYERCODE, string WORKLOADDATE, string TYPE);

        /// <summary>
        /// Keys TEAMCODE, WORKLOADDATE and TYPE, with no CLIENTCODE.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_FETCH_WORKLOAD_WELLNESSCHART_TEAM(string TEAMCODE, string WORKLOADDATE, string TYPE);

        /// <summary>
        /// FoodDiary under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_INSERT_FOOD_DIARY(FoodDiary Pram);

        /// <summary>
        /// FoodDiary under Pram.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MOBILE_UPDATE_FOOD_DIARY(FoodDiary Pram);

        // src/AlriLix.OverallPlayerStats.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream OVERALLPLAYERSTATS(string COMPETITIONCODE);

        // src/AlriLix.Scorecard.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCHSCORECARD(Scorecard scorecard);

        /// <summary>
        /// Keys PLAYERCODE, MATCHCODE and Inngs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSCORECARDBATTINGSPIDERWAGONWHEEL(string PLAYERCODE, string MATCHCODE, string Inngs);

        /// <summary>
        /// The same three keys, PLAYERCODE, MATCHCODE and Inngs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_SCORECARD_PITCHMAP(string PLAYERCODE, string MATCHCODE, string Inngs);

        /// <summary>
        /// The same three keys as FETCH_SCORECARD_PITCHMAP.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream FETCH_SCORECARD_PITCHMAP_BOWLING(string PLAYERCODE, string MATCHCODE, string Inngs);

        // src/AlriLix.AssessmentTestTypeView.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream ASSESSMENTTESTBASEDTESTTYPEVIEW(AssessmentTestBasisView_DC InputValues);

        // src/AlriLix.Workload.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream WorkLoadPlayerDateFetch(WorkLoad InputValues);

        /// <summary>
        /// WorkLoad under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream WorkLoadFetch(WorkLoad InputValues);

        /// <summary>
        /// WorkLoad under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream WorkLoadGameChange(WorkLoad InputValues);

        /// <summary>
        /// WorkLoad under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream WorkLoadTeamChange(WorkLoad InputValues);

        // src/AlriLix.ScreenAccessRightsAndTestRom.cs

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream MULTIINJURYINSERTINJURYDETAILS(InjuryWeb _InjuryWeb);

        /// <summary>
        /// ScreenAccessRights under a key of the same name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SCREENACCESSRIGHTSIUD(ScreenAccessRights ScreenAccessRights);

        /// <summary>
        /// ScreenAccessRights under ScreenAccessRights.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SCREENACCESSRIGHTSDELETE(ScreenAccessRights ScreenAccessRights);

        /// <summary>
        /// ScreenAccessRights under ScreenAccessRights.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SCREENACCESSRIGHTS(ScreenAccessRights ScreenAccessRights);

        /// <summary>
        /// ScreenAccessRights under ScreenAccessRights.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream SCREENACCESSRIGHTSRoleBased(ScreenAccessRights ScreenAccessRights);

        /// <summary>
        /// TestROM under InputValues, as TestROMIUD and TESTROMFLAGSFETCH take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestROMFetch(TestROM InputValues);

        /// <summary>
        /// TestROM under InputValues.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream TestROMIUD(TestROM InputValues);
    }
}
