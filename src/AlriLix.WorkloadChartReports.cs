/*
 * Serves workload and injury data from SQL Server stored procedures and returns each result to the
 * caller as a JSON stream built by CommonUtils.WriteJson. Every method opens its own connection
 * from Connectionstring, fills a DataSet from one procedure and copies its rows into the
 * data-contract objects by fixed table index and column name. As a result, the order and columns
 * of the procedures' result sets form part of the contract. The chart methods shape daily training
 * load into bar and line series. The update method runs one procedure call per item and folds the
 * results into one status. The injury insert reads a multipart form, stores the record and then
 * writes the uploaded files under a folder named by the new injury code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Data;
using ALRILIX.AndroidDataContract;
using HttpMultipartParser;
namespace ALRILIX

{
    public partial class AlriLix : IAlriLix
    {

        #region AGILITY_Module

        #region Workload_Module


        /// <summary>
        /// Builds the filter lists for the workload screens from one procedure call: client codes,
        /// ranges, months, years, teams, players, metadata and games. The procedure must return at
        /// least nine result sets, because tables 0 to 6 and table 8 are read by position and a
        /// missing one throws IndexOutOfRangeException.
        /// </summary>
        public Stream GET_WORKLOADWELLNESS_DETAILS(string TEAMCODE, string CLIENTCODE, string TESTGROUPCODE)
        {
            try
            {
                // The using block closes the connection when the method returns or throws,
                // including after the JSON stream has been built.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_FETCHWORKLOADREPORTS", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@TESTGROUPCODE", SqlDbType.NVarChar).Value = TESTGROUPCODE;
                    con.Open();
                    DataSet ds = new DataSet();
                    // Each result set of the procedure becomes one DataTable in ds, in the order
                    // the procedure returns them.
                    da.Fill(ds);
                    AndroidDataContract.WorkLoadWellnessDetails detail = new AndroidDataContract.WorkLoadWellnessDetails();
                    List<ClientCode> li = new List<ClientCode>();
                    // Every column value is read with ToString, so a DBNull becomes an empty
                    // string instead of throwing.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ClientCode doc = new ClientCode();
                        doc.clientCode = ds.Tables[0].Rows[i]["CLIENTCODE"].ToString();

                        li.Add(doc);
                    }
                    detail.Code = li;
                    List<Range> liRange = new List<Range>();
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        Range rang = new Range();
                        rang.RangeWise = ds.Tables[1].Rows[i]["RANGE"].ToString();

                        liRange.Add(rang);
                    }
                    detail.RangeWise = liRange;

                    // Each month entry carries both a display name and a month number, taken from
                    // the same row of table 2.
                    List<MonthRange> licMonthRange = new List<MonthRange>();
                    for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                    {
                        MonthRange monthRange = new MonthRange();
                        monthRange.monthName = ds.Tables[2].Rows[i]["MONTHRANGE"].ToString();
                        monthRange.monthNo = ds.Tables[2].Rows[i]["MONTHNO"].ToString();

                        licMonthRange.Add(monthRange);
                    }
                    detail.MonthRangeName = licMonthRange;
                    List<Years> liYears = new List<Years>();
                    for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                    {
                        Years year = new Years();
                        year.years = ds.Tables[3].Rows[i]["YEARS"].ToString();

                        liYears.Add(year);
                    }
                    detail.YearlyRange = liYears;
                    List<Teams> liTeam = new List<Teams>();
                    for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
                    {
                        Teams team = new Teams();
                        team.TeamCode = ds.Tables[4].Rows[i]["TEAMCODE"].ToString();
                        team.TeamName = ds.Tables[4].Rows[i]["TEAMNAME"].ToString();

                        liTeam.Add(team);
                    }
                    detail.TeamList = liTeam;
                    // Each player keeps its TEAMCODE, so a client can group the player list under
                    // the entries of the team list built just above.
                    List<Players> liPlayer = new List<Players>();
                    for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                    {
                        Players player = new Players();
                        player.PlayerCode = ds.Tables[5].Rows[i]["PLAYERCODE"].ToString();
                        player.PlayerName = ds.Tables[5].Rows[i]["PLAYERNAME"].ToString();
                        player.TeamCode = ds.Tables[5].Rows[i]["TEAMCODE"].ToString();

                        liPlayer.Add(player);
                    }
                    detail.PlayerList = liPlayer;
                    List<metaData> liMetadata = new List<metaData>();
                    for (int i = 0; i < ds.Tables[6].Rows.Count; i++)
                    {
                        metaData meta = new metaData();
                        meta.metaSubCode = ds.Tables[6].Rows[i]["METASUBCODE"].ToString();
                        meta.metaSubCodeDescription = ds.Tables[6].Rows[i]["METASUBCODEDESCRIPTION"].ToString();

                        liMetadata.Add(meta);
                    }
                    detail.metaDataList = liMetadata;
                    // Games come from table 8, not table 7; table 7 is not read by this method.
                    List<WorkGame> liGame = new List<WorkGame>();
                    for (int i = 0; i < ds.Tables[8].Rows.Count; i++)
                    {
                        WorkGame objgame = new WorkGame();
                        objgame.GameCode = ds.Tables[8].Rows[i]["GAMECODE"].ToString();
                        objgame.GameName = ds.Tables[8].Rows[i]["GAMEDESC"].ToString();

                        liGame.Add(objgame);
                    }
                    detail.lstGame = liGame;

                    // The response is one object holding all the lists; an empty result set gives
                    // an empty list, not a missing one.
                    return CommonUtils.WriteJson(detail);
                }
            }
            catch (Exception ex)
            {
                // Any exception is rethrown to the caller, so no JSON error body is produced here.
                throw ex;
            }
        }
        /// <summary>
        /// Returns the daily training-load series for the given players and date range. The first
        /// chart is always filled from table 0, and the second chart is filled only when the
        /// procedure returns exactly two tables.
        /// </summary>
        public Stream GET_WORK_LOAD_CHART_REPORT(string CLIENTCODE, string STARTDATE, string ENDDATE, string PLAYERCODES, string YAXISONE, string YAXISTWO)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_FETCHWORKLOADCHARTREPORT", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The date arguments arrive as strings and are converted only when the command
                    // runs, so a string the provider cannot read as a date makes the call throw.
                    cmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = STARTDATE;
                    cmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = ENDDATE;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODES", SqlDbType.NVarChar).Value = PLAYERCODES;
                    cmd.Parameters.Add("@YAXISONE", SqlDbType.NVarChar).Value = YAXISONE;
                    cmd.Parameters.Add("@YAXISTWO", SqlDbType.NVarChar).Value = YAXISTWO;
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    AndroidDataContract.WorkLoadChartReport reports = new AndroidDataContract.WorkLoadChartReport();
                    List<FirstChart> li = new List<FirstChart>();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        FirstChart chart = new FirstChart();
                        chart.workLoadDay = ds.Tables[0].Rows[i]["WORKLOADDAY"].ToString();
                        chart.playerCode = ds.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        chart.playerName = ds.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        chart.trainingLoad = ds.Tables[0].Rows[i]["TRAININGLOAD"].ToString();
                        li.Add(chart);
                    }
                    reports.firstChartList = li;
                    // With one result set, or more than two, secordChartList is left unset and
                    // only the first chart is sent.
                    if (ds.Tables.Count == 2)
                    {
                        List<SecondChart> li2 = new List<SecondChart>();
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            SecondChart chart = new SecondChart();
                            chart.workLoadDay = dr["WORKLOADDAY"].ToString();
                            chart.playerCode = dr["PLAYERCODE"].ToString();
                            chart.playerName = dr["PLAYERNAME"].ToString();
                            chart.trainingLoad = dr["TRAININGLOAD"].ToString();
                            chart.trainingLoadSleep = dr["TRAININGLOADSLEEP"].ToString();
                            li2.Add(chart);
                        }
                        reports.secordChartList = li2;
                    }
                    // Unlike the web variant, this response carries only the row lists and no
                    // precomputed axis or value series.
                    return CommonUtils.WriteJson(reports);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Web variant of the chart report. It takes its filters from a request object, can derive
        /// the date range from a single month, and also flattens the rows into parallel lists that
        /// a chart can plot directly.
        /// </summary>
        public Stream GET_WORK_LOAD_CHART_REPORTWEB(AndroidDataContract.WorkLoadChartReport reports)
        {
            try
            {

                
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_FETCHWORKLOADCHARTREPORT", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A MonthYear value takes priority over FromDate and ToDate; those two are
                    // used only when MonthYear is null.
                    if (reports.MonthYear != null)
                    {
                        // Convert.ToDateTime parses the value with the current culture, so a
                        // string it cannot parse throws before the query runs.
                        var MonthLoad = Convert.ToDateTime(reports.MonthYear);

                     var firstDayOfMonth = new DateTime(MonthLoad.Year, MonthLoad.Month, 1);

                    var firstDayOfNextMonth = firstDayOfMonth.AddMonths(1);

                    // The last day is found as the first day of the next month minus one day, so
                    // month length and leap years need no special case: any day in April gives 1
                    // to 30.
                    var lastDayOfMonth = firstDayOfNextMonth.AddDays(-1);
                        cmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = firstDayOfMonth;
                        cmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = lastDayOfMonth;
                    }
                    else
                    {
                        cmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = reports.FromDate;
                        cmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = reports.ToDate;
                    }

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = reports.Clientcode;
                    cmd.Parameters.Add("@PLAYERCODES", SqlDbType.NVarChar).Value = reports.PlayerCode;
                    cmd.Parameters.Add("@YAXISONE", SqlDbType.NVarChar).Value = reports.Axis1;
                    cmd.Parameters.Add("@YAXISTWO", SqlDbType.NVarChar).Value = reports.Axis2;
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // A fresh object is returned instead of the request object, so the request's
                    // own fields are not echoed back.
                    AndroidDataContract.WorkLoadChartReport reportss = new AndroidDataContract.WorkLoadChartReport();
                    // The three series lists are created up front so the response always holds
                    // them, even when empty.
                    reportss.BarValuelst = new List<string>();
                    reportss.LineValuelst = new List<string>();
                    reportss.xAxisValues = new List<string>();
                    List<FirstChart> li = new List<FirstChart>();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        FirstChart chart = new FirstChart();
                        chart.workLoadDay = ds.Tables[0].Rows[i]["WORKLOADDAY"].ToString();
                        chart.playerCode = ds.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        chart.playerName = ds.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        chart.trainingLoad = ds.Tables[0].Rows[i]["TRAININGLOAD"].ToString();
                        li.Add(chart);
                    }
                    reportss.firstChartList = li;
                    // Same rule as the plain report: the second chart exists only when exactly two
                    // result sets come back.
                    if (ds.Tables.Count == 2)
                    {
                        List<SecondChart> li2 = new List<SecondChart>();
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            SecondChart chart = new SecondChart();
                            chart.workLoadDay = dr["WORKLOADDAY"].ToString();
                            chart.playerCode = dr["PLAYERCODE"].ToString();
                            chart.playerName = dr["PLAYERNAME"].ToString();
                            chart.trainingLoad = dr["TRAININGLOAD"].ToString();
                            chart.trainingLoadSleep = dr["TRAININGLOADSLEEP"].ToString();
                            li2.Add(chart);
                        }
                        reportss.secordChartList = li2;
                    }
                    List<string> liVALUEONE = new List<string>();
                    List<string> liVALUETWO = new List<string>();
                    if (ds != null)
                    {
                        // For each row of table 0, one bar value and one x-axis label are added,
                        // so BarValuelst and xAxisValues stay the same length and index-aligned.
                        // Table 0 must have a WORKLOADDATE column here, which the plain report
                        // does not read.
                        foreach (DataRow dr2 in ds.Tables[0].Rows)
                        {
                            reportss.BarValuelst.Add(dr2["TRAININGLOAD"].ToString());
                            // The date is parsed from its string form and its time part is
                            // dropped, so only the calendar day reaches the label.
                            var dtt = DateTime.Parse(dr2["WORKLOADDATE"].ToString());
                            dtt = dtt.Date;
                            // Labels use the fixed dd/MM/yyyy pattern whatever the server culture;
                            // for example, the ninth day of the third month of a year becomes
                            // 09/03/ followed by the year.
                            string strDate = dtt.ToString("dd/MM/yyyy").ToString();

                            reportss.xAxisValues.Add(strDate);
                        }
                        // The line series comes from table 1 and is aligned with the bars only if
                        // both tables return their rows in the same day order.
                        if (ds.Tables.Count == 2)
                        {
                            foreach (DataRow dr4 in ds.Tables[1].Rows)
                            {

                                reportss.LineValuelst.Add(dr4["TRAININGLOADSLEEP"].ToString());
                            }
                        }
                    }
                    // The response holds both the row lists and the flattened series, so a client
                    // can use either form.
                    return CommonUtils.WriteJson(reportss);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves a batch of training-load entries, one procedure call per item. It returns a single
        /// status for the whole batch together with every record row that the successful calls
        /// returned.
        /// </summary>
        public Stream MULTIPLE_UPDATE_TRAINING_LOAD_DETAILS(AndroidDataContract.TrainingLoadUpdate workload)
        {
            try
            {
                AndroidDataContract.TrainingLoad Load = new AndroidDataContract.TrainingLoad();
                List<WorkloadTrainingDetails> liWorkload = new List<WorkloadTrainingDetails>();
                // Set once any item fails and never cleared, so later successes cannot turn the
                // overall status back to true.
                bool anyFailed = false;
                // The connection is never opened explicitly here, so each da.Fill opens and closes
                // it around its own call.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Items are sent one at a time with no transaction, so entries saved before a
                    // failed one stay saved. An empty Training list returns a TrainingLoad with
                    // default Status and no details.
                    foreach (var info in workload.Training)
                    {


                        SqlCommand cmd = new SqlCommand("SP_AND_UPDATETRAININGLOAD", con);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = info.USERCODE;
                        cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = info.WORKLOADCODE;
                        // WORKLOADDATE is sent as SmallDateTime, which holds time only to the
                        // minute.
                        cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = info.WORKLOADDATE;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = info.PLAYERCODE;
                        cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = info.ACTIVITYTYPECODE;
                        cmd.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = info.RATEPERCEIVEDEXERTION;
                        cmd.Parameters.Add("@DURATION", SqlDbType.Int).Value = info.DURATION;

                        DataSet ds = new DataSet();
                        da.Fill(ds);

                        // Only the first row of the first table is checked; the item counts as a
                        // success when ERRORSTATUS is exactly "PSUCCESS".
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            // Success is written only while no earlier item has failed. For items
                            // ok, fail, ok, Status goes true, then false, and stays false.
                            if (!anyFailed)
                            {
                                Load.Status = true;
                                Load.Message = "Success";
                            }


                            // Rows from every successful call are appended to the same liWorkload
                            // list, so the details grow across the batch instead of being
                            // replaced.
                            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                            {

                                WorkloadTrainingDetails wtr = new WorkloadTrainingDetails();

                                wtr.CLIENTCODE = ds.Tables[1].Rows[i]["CLIENTCODE"].ToString();
                                wtr.WORKLOADCODE = ds.Tables[1].Rows[i]["WORKLOADCODE"].ToString();
                                // The stored date is converted and reformatted as dd/MM/yyyy, so a
                                // DBNull in WORKLOADDATE throws here.
                                wtr.WORKLOADDATE = Convert.ToDateTime(ds.Tables[1].Rows[i]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                                wtr.PLAYERCODE = ds.Tables[1].Rows[i]["PLAYERCODE"].ToString();
                                wtr.ACTIVITYTYPECODE = ds.Tables[1].Rows[i]["ACTIVITYTYPECODE"].ToString();
                                wtr.RATEPERCEIVEDEXERTION = ds.Tables[1].Rows[i]["RATEPERCEIVEDEXERTION"].ToString();
                                wtr.DURATION = ds.Tables[1].Rows[i]["DURATION"].ToString();
                                wtr.RECORDSTATUS = ds.Tables[1].Rows[i]["RECORDSTATUS"].ToString();


                                liWorkload.Add(wtr);
                            }
                            // The same list instance is assigned again after each success; the
                            // assignment after the last success is the one that counts.
                            Load.WorkloadTraingDetails = liWorkload;

                        }
                        else
                        {
                            // A failure changes Status only; Message keeps whatever an earlier
                            // success wrote, or stays unset if no item has succeeded.
                            Load.Status = false;
                            anyFailed = true;
                        }
                    }
                }
                // JSON is written after the connection is disposed, since the result lives only in
                // Load.
                return CommonUtils.WriteJson(Load);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Workload_Module

        #region Injury_Reporting_Tool

        /// <summary>
        /// Creates an injury record from a multipart form post and, once the record exists, saves
        /// the up to four attached scan or test files under a folder keyed by the new injury code.
        /// </summary>
        public Stream INSERT_INJURY_DETAILS(Stream injuryDetails)
        {

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    string INJURYCODE = "";

                    // The parser reads the whole request stream up front, so every later
                    // GetParameterValue call reads values already in memory.
                    MultipartFormDataParser parser = new MultipartFormDataParser(injuryDetails);

                    SqlCommand cmd = new SqlCommand("AGAPT_INSERTINJURY", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Each procedure parameter is taken from the form field of the same name,
                    // except the four file-name fields below, which are read from fields ending in
                    // FILENAME.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("CLIENTCODE");
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("GAMECODE");
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("TEAMCODE");
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("PLAYERCODE");
                    // These dates are typed as SmallDateTime but passed as form strings, so they
                    // are converted when the command runs; EXPECTEDDATEOFRECOVERY further down is
                    // passed as plain NVarChar instead.
                    cmd.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = parser.GetParameterValue("DATEOFASSESSMENT");
                    cmd.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = parser.GetParameterValue("ONSETDATE");
                    cmd.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = parser.GetParameterValue("ONSETTYPE");
                    cmd.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYNAME");
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = parser.GetParameterValue("CHIEFCOMPLIANT");
                    cmd.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = parser.GetParameterValue("VAS");
                    cmd.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYOCCURANCECODE");
                    cmd.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYOCCURANCESUBCODE");
                    cmd.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYLOCATIONCODE");
                    cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYLOCATIONSUBCODE");
                    cmd.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYSITECODE");
                    cmd.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYSIDECODE");
                    cmd.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYTYPECODE");
                    cmd.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYCAUSECODE");
                    cmd.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPERTOPTIONTAKENCODE");
                    // Only the file names go into the database; the file contents are written to
                    // disk after the insert.
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = parser.GetParameterValue("XRAYSFILENAME");
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("CTSCANSFILENAME");
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("MRISCANSFILENAME");
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = parser.GetParameterValue("BLOODTESTFILENAME");
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPECTEDDATEOFRECOVERY");

                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("CREATEDBY");


                    // The connection is opened explicitly here, so Fill uses it as it is and the
                    // using block closes it.
                    con.Open();

                    DataSet ds = new DataSet();

                    da.Fill(ds);
                    AndroidDataContract.Error error = new AndroidDataContract.Error();
                    // The insert counts as a success only when the first row of the first table
                    // has ERRORSTATUS equal to "PSUCCESS".
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        // The generated INJURYCODE is needed to build the storage folders, which
                        // is why the files are saved after the insert and not before.
                        INJURYCODE = ds.Tables[0].Rows[0]["INJURYCODE"].ToString();

                        error.Status = true;
                        error.Message = "Success";

                        // Each file goes to \INJURY\<code>\<kind>\ using the content from its FILE
                        // field and the name from its FILENAME field. The four calls run in turn,
                        // and any exception from them propagates after the database row has
                        // already been written.
                        CommonUtils.storeFile(parser.GetParameterValue("XRAYSFILE"), parser.GetParameterValue("XRAYSFILENAME"), @"\INJURY\" + INJURYCODE + @"\XRAY" + @"\");
                        CommonUtils.storeFile(parser.GetParameterValue("CTSCANSFILE"), parser.GetParameterValue("CTSCANSFILENAME"), @"\INJURY\" + INJURYCODE + @"\CTSCAN" + @"\");
                        CommonUtils.storeFile(parser.GetParameterValue("MRISCANSFILE"), parser.GetParameterValue("MRISCANSFILENAME"), @"\INJURY\" + INJURYCODE + @"\MRISCAN" + @"\");
                        CommonUtils.storeFile(parser.GetParameterValue("BLOODTESTFILE"), parser.GetParameterValue("BLOODTESTFILENAME"), @"\INJURY\" + INJURYCODE + @"\BLOODTEST" + @"\");
                    }
                    else
                    {
                        // On a failed status, no files are stored and the response carries only
                        // the failure flag and message.
                        error.Status = false;
                        error.Message = "Failed";
                    }

                    return CommonUtils.WriteJson(error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, the database or file storage reach the caller
                // unchanged, instead of being returned as an Error object.
                throw ex;
            }
        }

        #endregion

        #endregion
    }
}
