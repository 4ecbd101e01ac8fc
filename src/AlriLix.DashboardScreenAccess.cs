/*
 * Serves dashboard and planner requests. Each method runs one SQL Server stored procedure through
 * a SqlDataAdapter, maps the returned result sets by position into data-contract objects, and
 * serializes the filled object with CommonUtils.WriteJson into the returned stream.
 * DashboarScreenAccessRights turns rows of menu codes into a single object of true flags, plus a
 * list of the caller's roles. InitPlanner loads the lookup lists, templates, server date and teams
 * for a planner view. FetchEventTemplateParticipants and FetchEventTemplatePlayerDetails return
 * teams and then participant rows for a participant type, and FetchEventDetails returns the events
 * in a time window in three calendar-oriented lists. Each method opens its own connection in a
 * using block, so nothing is shared between calls, and every method except InitPlanner catches
 * failures and still returns the partly filled response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Dashboard
        /// <summary>
        /// Builds the screen-access reply for a client, role and user. Roles come from the second
        /// result set and allowed menus from the first, and the same request object is filled in
        /// and written back as JSON. A stream is returned in every case. On an exception, Status is
        /// false and Message holds the exception text, and any roles already added before the
        /// failure stay in lstUserRole.
        /// </summary>
        public Stream DashboarScreenAccessRights(DataContract.DashBoardScreenAccess DashBoardScreenAccess)
        {
            // Both lists are replaced with new empty ones, so any list contents the caller sent in
            // are discarded before the query runs.
            DashBoardScreenAccess.lstScreenAccess = new List<DataContract.ScreenAccessScreen>();
            // One flags object collects every allowed menu across all rows. It is added to
            // lstScreenAccess once, after the loop, so the reply carries at most one element, and
            // none when the query or the loop throws.
            var objScreenAccess = new DataContract.ScreenAccessScreen();
            // Set before the query runs and never changed afterwards, so the reply says YES even
            // when the query fails.
            DashBoardScreenAccess.AllScreenAccess = "YES";

            DashBoardScreenAccess.lstUserRole = new List<DataContract.UserRole>();
            try
            {
                // The connection is not opened explicitly here. SqlDataAdapter.Fill opens a closed
                // connection for the duration of the fill and closes it again, and the using block
                // disposes it.
                using (var conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand spCommand = new SqlCommand("AGAPT_DASHBOARD_SCREEN_LIST", conn);
                    // The adapter wraps the command before the parameters are added; that order
                    // works because Fill reads the command's parameters only when it executes.
                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(spCommand);
                    // A timeout of zero lets the command wait without limit for the procedure,
                    // instead of the SqlCommand default of 30 seconds.
                    spCommand.CommandTimeout = 0;
                    spCommand.CommandType = CommandType.StoredProcedure;
                    spCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = DashBoardScreenAccess.Clientcode;
                    spCommand.Parameters.Add("@ROLE", SqlDbType.NVarChar).Value = DashBoardScreenAccess.Role;
                    spCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = DashBoardScreenAccess.Usercode;
                    DataSet ds = new DataSet();
                    // The procedure must return at least two result sets: table 0 with a MENUCODE
                    // column and table 1 with ROLE and ROLECODE columns. With fewer tables or a
                    // missing column, the indexing throws and the catch reports it through Status
                    // and Message.
                    _sqlDataAdapter.Fill(ds);
                    // Roles are read before menus. Each row becomes one UserRole in result-set
                    // order, and a DBNull value becomes an empty string through ToString.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        var userrole = new DataContract.UserRole();
                        userrole.Role = dr["ROLE"].ToString();
                        userrole.Rolecode = dr["ROLECODE"].ToString();
                        DashBoardScreenAccess.lstUserRole.Add(userrole);
                    }
                    // Each row names one menu code and switches its flag on. Nothing here sets a
                    // flag back to false, so the result is the union of all rows: duplicate codes
                    // change nothing, and row order does not matter.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Codes are compared as exact strings, including case and padding, so a
                        // code with trailing spaces, or any code without a case below, falls
                        // through and sets no flag.
                        switch (dr["MENUCODE"].ToString())
                        {
                            case "MNU0000001":
                                { objScreenAccess.isCalendar = true; break; }
                            case "MNU0000002":
                                { objScreenAccess.isConfigurationMenu = true; break; }
                            case "MNU0000003":
                                { objScreenAccess.isCoachMenu = true; break; }
                            case "MNU0000004":
                                { objScreenAccess.isPhysioMenu = true; break; }
                            case "MNU0000005":
                                { objScreenAccess.isSCMenu = true; break; }
                            case "MNU0000006":
                                { objScreenAccess.isMedical = true; break; }
                            case "MNU0000007":
                                { objScreenAccess.isNutrition = true; break; }
                            case "MNU0000008":
                                { objScreenAccess.isSportsScience = true; break; }
                            case "MNU0000009":
                                { objScreenAccess.isStats = true; break; }
                            case "MNU0000010":
                                { objScreenAccess.isOnlinevideo = true; break; }
                            case "MNU0000011":
                                { objScreenAccess.isDocumentMenu = true; break; }
                            case "MNU0000012":
                                { objScreenAccess.isAssessmentConfigurationMenu = true; break; }
                            case "MNU0000013":
                                { objScreenAccess.isQuestionnaireConfigurationMenu = true; break; }
                            case "MNU0000014":
                                { objScreenAccess.isProgramConfigurationMenu = true; break; }
                            case "MNU0000015":
                                { objScreenAccess.isDashboardWidgets = true; break; }
                            case "MNU0000016":
                                { objScreenAccess.isAssessmentMaster = true; break; }
                            case "MNU0000017":
                                { objScreenAccess.isSection = true; break; }
                            case "MNU0000018":
                                { objScreenAccess.isAssTemplate = true; break; }
                            case "MNU0000019":
                                { objScreenAccess.isROMTest = true; break; }
                            case "MNU0000020":
                                { objScreenAccess.isSpecialTest = true; break; }
                            case "MNU0000021":
                                { objScreenAccess.isMMTTest = true; break; }
                            case "MNU0000022":
                                { objScreenAccess.isGaitTest = true; break; }
                            case "MNU0000023":
                                { objScreenAccess.isPostureTest = true; break; }
                            case "MNU0000024":
                                { objScreenAccess.isSCTest = true; break; }
                            case "MNU0000025":
                                { objScreenAccess.isCoachingTest = true; break; }
                            case "MNU0000026":
                                { objScreenAccess.isTopic = true; break; }
                            case "MNU0000027":
                                { objScreenAccess.isSubTopic = true; break; }
                            case "MNU0000028":
                                { objScreenAccess.isQuestion = true; break; }
                            case "MNU0000029":
                                { objScreenAccess.isParameter = true; break; }
                            case "MNU0000030":
                                { objScreenAccess.isExercise = true; break; }
                            case "MNU0000031":
                                { objScreenAccess.isCoachAssessment = true; break; }
                            case "MNU0000032":
                                { objScreenAccess.isCoachQuestionnaire = true; break; }
                            case "MNU0000033":
                                { objScreenAccess.isCoachHistory = true; break; }
                            case "MNU0000034":
                                { objScreenAccess.isCoachProgramMenu = true; break; }
                            case "MNU0000035":
                                { objScreenAccess.isCoachReportsMenu = true; break; }
                            case "MNU0000036":
                                { objScreenAccess.isCoachProgram = true; break; }
                            case "MNU0000037":
                                { objScreenAccess.isCoachAssignPlayer = true; break; }
                            case "MNU0000038":
                                { objScreenAccess.isCoachSinglePlayer = true; break; }
                            case "MNU0000039":
                                { objScreenAccess.isCoachMultiPlayer = true; break; }
                            case "MNU0000040":
                                { objScreenAccess.isCoachMultiPlayerDatareport = true; break; }
                            case "MNU0000041":
                                { objScreenAccess.isPhysioAssessment = true; break; }
                            case "MNU0000042":
                                { objScreenAccess.isPhysioQuestionnaire = true; break; }
                            case "MNU0000043":
                                { objScreenAccess.isPhysioHistory = true; break; }
                            case "MNU0000044":
                                { objScreenAccess.isPhysioProgramMenu = true; break; }
                            case "MNU0000045":
                                { objScreenAccess.isPhysioProgram = true; break; }
                            case "MNU0000046":
                                { objScreenAccess.isPhysioAssignPlayer = true; break; }
                            case "MNU0000047":
                                { objScreenAccess.isPhysioReportsMenu = true; break; }
                            case "MNU0000048":
                                { objScreenAccess.isPhysioSinglePlayer = true; break; }
                            case "MNU0000049":
                                { objScreenAccess.isPhysioMultiPlayer = true; break; }
                            case "MNU0000050":
                                { objScreenAccess.isPhysioMultiPlayerDataReport = true; break; }
                            case "MNU0000051":
                                { objScreenAccess.isSCAssessment = true; break; }
                            case "MNU0000052":
                                { objScreenAccess.isSCQuestionnaire = true; break; }
                            case "MNU0000053":
                                { objScreenAccess.isSCHistory = true; break; }
                            case "MNU0000054":
                                { objScreenAccess.isSCReportsMenu = true; break; }
                            case "MNU0000055":
                                { objScreenAccess.isSCProgramMenu = true; break; }
                            case "MNU0000056":
                                { objScreenAccess.isSCProgram = true; break; }
                            case "MNU0000057":
                                { objScreenAccess.isSCAssignPlayer = true; break; }
                            case "MNU0000058":
                                { objScreenAccess.isSCSinglePlayer = true; break; }
                            case "MNU0000059":
                                { objScreenAccess.isSCMultiPlayer = true; break; }
                            case "MNU0000060":
                                { objScreenAccess.isSCMultiPlayerDataReport = true; break; }
                            // The four codes from here to MNU0000064 set isMedical as well as
                            // their own flag, so a role granted only a medical sub-screen still
                            // gets the parent flag. For example, rows MNU0000062 and MNU0000064
                            // yield isMedical, isMDQuestionnaire and isMDReportsMenu. Every other
                            // case sets exactly one flag.
                            case "MNU0000061":
                                { objScreenAccess.isMedical = true; objScreenAccess.isMDAssessment = true; break; }
                            case "MNU0000062":
                                { objScreenAccess.isMedical = true; objScreenAccess.isMDQuestionnaire = true; break; }
                            case "MNU0000063":
                                { objScreenAccess.isMedical = true; objScreenAccess.isMDHistory = true; break; }
                            case "MNU0000064":
                                { objScreenAccess.isMedical = true; objScreenAccess.isMDReportsMenu = true; break; }
                            case "MNU0000065":
                                { objScreenAccess.isWorkload = true; break; }
                            case "MNU0000066":
                                { objScreenAccess.isWorkloadSPMenu = true; break; }
                            case "MNU0000067":
                                { objScreenAccess.isWorkloadMPMenu = true; break; }
                            case "MNU0000068":
                                { objScreenAccess.isWLSinglePlayerReport = true; break; }
                            case "MNU0000069":
                                { objScreenAccess.isWLMultiPlayerReport = true; break; }
                            case "MNU0000070":
                                { objScreenAccess.isvideoUpload = true; break; }
                            case "MNU0000071":
                                { objScreenAccess.isvideoGallery = true; break; }
                            case "MNU0000072":
                                { objScreenAccess.isDocumentUpload = true; break; }
                            case "MNU0000073":
                                { objScreenAccess.isDocumentView = true; break; }
                            case "MNU0000074":
                                { objScreenAccess.isTrainings = true; break; }
                            case "MNU0000075":
                                { objScreenAccess.isTrainingSchedule = true; break; }
                            case "MNU0000076":
                                { objScreenAccess.isTrainingScheduleHistory = true; break; }
                            case "MNU0000077":
                                { objScreenAccess.isXMLFileUpload = true; break; }
                            case "MNU0000078":
                                { objScreenAccess.isFitbitSynchronization = true; break; }
                            case "MNU0000079":
                                { objScreenAccess.isWorkloadReports = true; break; }
                            case "MNU0000080":
                                { objScreenAccess.isMDSinglePlayer = true; break; }
                            case "MNU0000081":
                                { objScreenAccess.isMDMultiPlayer = true; break; }
                            case "MNU0000082":
                                { objScreenAccess.isNUAssessment = true; break; }
                            case "MNU0000083":
                                { objScreenAccess.isNUQuestionnaire = true; break; }
                            case "MNU0000084":
                                { objScreenAccess.isNUHistory = true; break; }
                            case "MNU0000085":
                                { objScreenAccess.isFoodDairy = true; break; }
                            case "MNU0000086":
                                { objScreenAccess.isNUMedication = true; break; }
                            case "MNU0000087":
                                { objScreenAccess.isNUProgramMenu = true; break; }
                            case "MNU0000088":
                                { objScreenAccess.isNUProgram = true; break; }
                            case "MNU0000089":
                                { objScreenAccess.isNUAssignPlayer = true; break; }
                            case "MNU0000090":
                                { objScreenAccess.isNUReportsMenu = true; break; }
                            case "MNU0000091":
                                { objScreenAccess.isNUSinglePlayer = true; break; }
                            case "MNU0000092":
                                { objScreenAccess.isNUMultiPlayer = true; break; }
                            case "MNU0000093":
                                { objScreenAccess.isInjuryMenu = true; break; }
                            case "MNU0000094":
                                { objScreenAccess.isInjury = true; break; }
                            case "MNU0000095":
                                { objScreenAccess.isInjuryHistory = true; break; }
                            case "MNU0000096":
                                { objScreenAccess.isIllnessMenu = true; break; }
                            case "MNU0000097":
                                { objScreenAccess.isIllness = true; break; }
                            case "MNU0000098":
                                { objScreenAccess.isIllnessHistory = true; break; }
                            case "MNU0000100":
                                { objScreenAccess.isAllPrograms = true; break; }
                        }

                    }

                    // Added after the loop, so even an empty first result set yields one flags
                    // object, with nothing switched on by this code.
                    DashBoardScreenAccess.lstScreenAccess.Add(objScreenAccess);

                }
            }

            catch (Exception ex)
            {
                // On success this method never assigns Status, so it keeps whatever value the
                // incoming request object held.
                DashBoardScreenAccess.Status = false;
                DashBoardScreenAccess.Message = ex.Message;
            }

            // The request object itself is serialized, so the input fields Clientcode, Role and
            // Usercode are echoed back alongside the roles and flags.
            return CommonUtils.WriteJson(DashBoardScreenAccess);
        }
        #endregion
        #region Planner
        /// <summary>
        /// Returns String.Empty for both null and the empty string, and any other string unchanged,
        /// including whitespace-only text.
        /// </summary>
        string ConvertNulltoEmpty(string Values)
        {
            if (String.IsNullOrEmpty(Values))
                return String.Empty;
            else
                return Values;
        }
        /// <summary>
        /// Loads a planner view's starting data in one procedure call for the user, client and user
        /// reference code: event types with colours, event statuses, participant types, event
        /// templates, the server's current date and teams. There is no try block here, so a
        /// connection, procedure or parsing failure propagates to the caller instead of producing a
        /// JSON reply.
        /// </summary>
        public System.IO.Stream InitPlanner(DataContract.PlannerInput Input)
        {
            DataSet dsState = new DataSet();
            DataContract.ResponseEventTemplateEntity objReqRes = new DataContract.ResponseEventTemplateEntity();
            {
                // The connection is opened before Fill, so Fill leaves it open, and the using
                // block closes it when control leaves the block.
                using (var conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand spCommand = new SqlCommand("[AGAPT_EVENT_FETCHEVENTTEMPLATE]", conn);
                    // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies,
                    // unlike the unlimited wait in the screen-access call.
                    spCommand.CommandType = CommandType.StoredProcedure;
                    spCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                    spCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    spCommand.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Input.Userreferencecode;
                    conn.Open();

                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(spCommand);
                    _sqlDataAdapter.Fill(dsState);
                    // The six result sets are read purely by position, so the procedure must
                    // return them in exactly this order: event types, statuses, participant types,
                    // templates, current date, teams. A missing table throws when it is indexed.
                    if (dsState != null)
                    {
                        // METASUBCODEVALUE is copied into EventTypeColor, so each type code
                        // travels with its colour value. Every row becomes one entry, in
                        // result-set order.
                        objReqRes.ListEventTypeDetails = dsState.Tables[0].AsEnumerable().Select(
                            _DataRow => new DataContract.EventTypeDetails
                            {
                                EventTypeCode = _DataRow["METASUBCODE"].ToString(),
                                EventTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString(),
                                EventTypeColor = _DataRow["METASUBCODEVALUE"].ToString()
                            }).ToList();
                        objReqRes.ListEventStatusDetails = dsState.Tables[1].AsEnumerable().Select(
                             _DataRow => new DataContract.EventStatusDetails
                             {
                                 EventStatusCode = _DataRow["METASUBCODE"].ToString(),
                                 EventStatusname = _DataRow["METASUBCODEDESCRIPTION"].ToString()
                             }).ToList();

                        objReqRes.ListParticipantsTypeDetails = dsState.Tables[2].AsEnumerable().Select(
                             _DataRow => new DataContract.ParticipantsTypeDetails
                             {
                                 ParticipantTypecode = _DataRow["METASUBCODE"].ToString(),
                                 ParticipantTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString()
                             }).ToList();

                        // Each template carries type and status codes that match entries in the
                        // two lookup lists above, plus its own EVENTTYPECOLOR column.
                        objReqRes.ListEventTemplateDetails = dsState.Tables[3].AsEnumerable().Select(
                            _DataRow => new DataContract.EventTemplateDetails
                            {
                                TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
                                EventName = _DataRow["EVENTNAME"].ToString(),
                                EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
                                EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
                                Comments = _DataRow["COMMENTS"].ToString(),
                                EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString()
                            }).ToList();

                        // Only the first row of the fifth result set is read. CURRENTDATE must be
                        // text of exactly two-digit day, two-digit month and four-digit year
                        // separated by slashes. A day without a leading zero, or an added time
                        // part, makes ParseExact throw a FormatException, and an empty table
                        // throws when Rows[0] is read. The invariant culture keeps the slash
                        // literal whatever the server's regional settings.
                        objReqRes.currentdate = DateTime.ParseExact(dsState.Tables[4].Rows[0]["CURRENTDATE"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                        objReqRes.ListPlayerTeamDetails = dsState.Tables[5].AsEnumerable().Select(
                        _DataRow => new DataContract.PlayerTeamDetails
                        {
                            Teamcode = _DataRow["TEAMCODE"].ToString(),
                            Teamname = _DataRow["TEAMNAME"].ToString()
                        }).ToList();
                        // Reached only when every list and the date above were mapped without an
                        // exception.
                        objReqRes.result = true;
                    }
                }
            }
            Stream objResult;
            // WriteJson turns the filled response into the stream handed back to the service
            // caller.
            objResult = CommonUtils.WriteJson(objReqRes);
            return objResult;
        }


        /// <summary>
        /// Returns the events the procedure finds for a start time, an end time and a user, in
        /// three lists: every event with calendar display settings, the distinct months that hold
        /// events, and the conflicting events from the second result set. Any exception is
        /// swallowed, so the caller always receives JSON, and result becomes true only if every
        /// step finished.
        /// </summary>
        public System.IO.Stream FetchEventDetails(DataContract.RequestEventDetailsEntity request)
        {
            DataContract.ResponseEventTemplateEntity objReqRes = new DataContract.ResponseEventTemplateEntity();
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {

                    DataSet ds = new DataSet();

                    SqlCommand spCommand = new SqlCommand("[AGAPT_EVENT_FETCHEVENTDETAILS]", conn);
                    spCommand.CommandType = CommandType.StoredProcedure;
                    // The window bounds go out as DateTime parameters and CreatedBy as VarChar,
                    // while the other planner calls send their user codes as NVarChar.
                    spCommand.Parameters.Add("@START", SqlDbType.DateTime).Value = request.StartDateTime;
                    spCommand.Parameters.Add("@END", SqlDbType.DateTime).Value = request.EndDateTime;
                    spCommand.Parameters.Add("@USERID", SqlDbType.VarChar).Value = request.CreatedBy;
                    conn.Open();

                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(spCommand);
                    _sqlDataAdapter.Fill(ds);
                    if (ds != null)
                    {
                        // Every event is editable, but moving its start or changing its length is
                        // allowed only when ISCREATOR reads True. Boolean.Parse accepts only True
                        // or False text, so a value such as 1 throws and the catch leaves every
                        // list unset. Both colours come from DicEventTypeColor, keyed by
                        // EVENTTYPE. Times are formatted on a 12-hour clock, so 14:30 becomes
                        // 02:30 PM. The constraint spans exactly 365 days from CURRENTDATE, which
                        // falls one calendar day short of a year when it crosses 29 February.
                        objReqRes.lstEventDetailsEntity = ds.Tables[0].AsEnumerable().Select(
                            _DataRow => new DataContract.EventDetailsEntity
                            {
                                id = _DataRow["EVENTCODE"].ToString(),
                                title = _DataRow["EVENTNAME"].ToString(),
                                comments = _DataRow["COMMENTS"].ToString(),
                                start = Convert.ToDateTime(_DataRow["STARTDATETIME"].ToString()),
                                end = Convert.ToDateTime(_DataRow["ENDDATETIME"].ToString()),
                                editable = true,
                                startEditable = Boolean.Parse(_DataRow["ISCREATOR"].ToString()),
                                durationEditable = Boolean.Parse(_DataRow["ISCREATOR"].ToString()),
                                backgroundColor = DicEventTypeColor[_DataRow["EVENTTYPE"].ToString()],
                                borderColor = DicEventTypeColor[_DataRow["EVENTTYPE"].ToString()],
                                eventtype = _DataRow["EVENTTYPE"].ToString(),
                                startdatetime = Convert.ToDateTime(_DataRow["STARTDATETIME"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                                enddatetime = Convert.ToDateTime(_DataRow["ENDDATETIME"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                                constraint = new DataContract.EventConstraint
                                {
                                    start = DateTime.ParseExact(_DataRow["CURRENTDATE"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                                    end = DateTime.ParseExact(_DataRow["CURRENTDATE"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(365)
                                },
                                IsCreator = Boolean.Parse(_DataRow["ISCREATOR"].ToString()),
                                createdBy = "Created By " + _DataRow["USERNAME"].ToString()
                            }).ToList();

                        // Each event is reduced to its start month as MMMM, yyyy text, using the
                        // current culture's month names. Anonymous types compare by value, so
                        // Distinct keeps one entry per month, in order of first appearance; three
                        // events on different days of the same month yield one entry. Only
                        // eventmonth is filled on these entries.
                        objReqRes.lstEventDetailsByMonth = ds.Tables[0].AsEnumerable().Select(dr => new
                        {
                            month = Convert.ToDateTime(dr["STARTDATETIME"].ToString()).ToString("MMMM, yyyy"),
                        }).Distinct()
                        .Select(p => new DataContract.EventDetailsEntity
                        {
                            eventmonth = p.month,
                        }).ToList();

                        // Conflicts come from the second result set and take their colour straight
                        // from the row's EVENTTYPECOLOR column rather than from the dictionary,
                        // and all of them are fully editable. Distinct on the anonymous projection
                        // removes rows that are equal in every projected field. The same event
                        // returned twice with identical values collapses to one entry, but if it
                        // differs in any field, such as USERNAME, it stays twice.
                        objReqRes.lstEventDetailsByConflicts = ds.Tables[1].AsEnumerable().Select(dr => new
                        {
                            id = dr["EVENTCODE"].ToString(),
                            title = dr["EVENTNAME"].ToString(),
                            start = Convert.ToDateTime(dr["STARTDATETIME"].ToString()),
                            end = Convert.ToDateTime(dr["ENDDATETIME"].ToString()),
                            editable = true,
                            startEditable = true,
                            durationEditable = true,
                            eventcolor = dr["EVENTTYPECOLOR"].ToString(),
                            backgroundColor = dr["EVENTTYPECOLOR"].ToString(),
                            eventtype = dr["EVENTTYPE"].ToString(),
                            startdatetime = Convert.ToDateTime(dr["STARTDATETIME"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            enddatetime = Convert.ToDateTime(dr["ENDDATETIME"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            createdBy = "Created By " + dr["USERNAME"].ToString()
                        }).Distinct().Select(p => new DataContract.EventDetailsEntity
                        {
                            id = p.id,
                            title = p.title,
                            start = p.start,
                            end = p.end,
                            editable = p.editable,
                            startEditable = p.startEditable,
                            durationEditable = p.durationEditable,
                            eventcolor = p.eventcolor,
                            backgroundColor = p.backgroundColor,
                            eventtype = p.eventtype,
                            startdatetime = p.startdatetime,
                            enddatetime = p.enddatetime,
                            createdBy = p.createdBy
                        }).ToList();

                        // Set only after both result sets were mapped. An exception anywhere above
                        // jumps to the empty catch first, so this line is skipped.
                        objReqRes.result = true;
                    }
                }
            }
            catch
            { }
            Stream objResult;
            // The reply is written whether or not the try block succeeded, so the caller must
            // check result rather than expect an error status.
            objResult = CommonUtils.WriteJson(objReqRes);
            return objResult;
        }
        /// <summary>
        /// Returns the teams offered for one participant type, client and user, as code and name
        /// pairs read from the first result set. Failures are swallowed, and the reply is still
        /// written, with the team list unset and result not set true by this method.
        /// </summary>
        public System.IO.Stream FetchEventTemplateParticipants(DataContract.PlannerInput Input)
        {
            DataSet dsState = new DataSet();
            DataContract.ResponseEventTemplateEntity objReqRes = new DataContract.ResponseEventTemplateEntity();
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {
                    // The procedure must return at least one result set with TEAMCODE and TEAMNAME
                    // columns; otherwise the mapping throws and the empty catch hides it.
                    SqlCommand spCommand = new SqlCommand("[AGAPT_EVENT_FETCHEVENTTEMPLATEPARTICIPANTS]", conn);
                    spCommand.CommandType = CommandType.StoredProcedure;
                    spCommand.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    spCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    spCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                    conn.Open();

                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(spCommand);
                    _sqlDataAdapter.Fill(dsState);
                    if (dsState != null)
                    {
                        // Uses the same TEAMCODE and TEAMNAME mapping as the sixth result set of
                        // InitPlanner, so both methods produce team lists of the same shape.
                        objReqRes.ListPlayerTeamDetails = dsState.Tables[0].AsEnumerable().Select(
                        _DataRow => new DataContract.PlayerTeamDetails
                        {
                            Teamcode = _DataRow["TEAMCODE"].ToString(),
                            Teamname = _DataRow["TEAMNAME"].ToString()
                        }).ToList();
                        // Reached only when the team list was fully mapped without an exception.
                        objReqRes.result = true;
                    }
                }
            }
            catch
            { }
            Stream objResult;
            objResult = CommonUtils.WriteJson(objReqRes);
            return objResult;
        }
        /// <summary>
        /// Returns the individual participants for a team code and participant type within a
        /// client. Each row of the first result set becomes one entry with a code, a name and a
        /// type. Any exception is swallowed, as in the other fetch methods, and the JSON still goes
        /// back without the list.
        /// </summary>
        public System.IO.Stream FetchEventTemplatePlayerDetails(DataContract.PlannerInput Input)
        {
            DataSet dsState = new DataSet();
            DataContract.ResponseEventTemplateEntity objReqRes = new DataContract.ResponseEventTemplateEntity();
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand spCommand = new SqlCommand("[AGAPT_EVENT_FETCHEVENTTEMPLATEPLAYERDETAILS]", conn);
                    spCommand.CommandType = CommandType.StoredProcedure;
                    // All four inputs are sent as NVarChar values exactly as received, with no
                    // trimming or validation first.
                    spCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.TeamCode;
                    spCommand.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    spCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    spCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                    conn.Open();

                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(spCommand);
                    _sqlDataAdapter.Fill(dsState);
                    if (dsState != null)
                    {
                        // Participanttype is taken from each row's STAFFTYPE column, not from the
                        // ParticipantType input, so every entry reports its own type even when the
                        // returned rows differ in type.
                        objReqRes.ListParticipantsDetails = dsState.Tables[0].AsEnumerable().Select(
                        _DataRow => new DataContract.ParticipantsDetails
                        {
                            Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                            Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                            Participanttype = _DataRow["STAFFTYPE"].ToString()
                        }).ToList();
                        // Reached only when the participant list was fully mapped.
                        objReqRes.result = true;
                    }
                }
            }
            catch
            { }
            Stream objResult;
            // Written whether or not the query succeeded, so the caller must check result before
            // using ListParticipantsDetails.
            objResult = CommonUtils.WriteJson(objReqRes);
            return objResult;
        }
        #endregion
    }
}
