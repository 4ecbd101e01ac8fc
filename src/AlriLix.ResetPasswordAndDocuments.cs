/*
 * Serves workload report, password reset, workload-wellness and document upload requests by
 * calling SQL Server stored procedures and mapping their result sets into data-contract objects.
 * Every method follows the same path: it opens a SqlConnection from the shared Connectionstring,
 * adds parameters from the request, fills a DataSet, copies rows from each result table by fixed
 * table index and column name into list members, and serializes the result through
 * CommonUtils.WriteJson into the returned Stream. The two write methods, INSERTRESETPWDDETAILS and
 * INSERTDOCUMENTUPLOAD, wrap their procedure in a TransactionScope. Each reads a status row from
 * the first result table before reading data rows from the second. Most methods catch exceptions
 * and still return the contract object, while GET_WORKLOADWELLNESS_DETAILSWEB lets them reach the
 * caller.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Web.Configuration;
using System.Collections.Generic;
using System.Net.Mail;
using System.Transactions;
using ALRILIX.DataContract;
using ALRILIX;
using System.ServiceModel.Activation;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        #region WorkLoadReport
        /// <summary>
        /// Builds multi-player chart data: each row of the first result table becomes a two-element
        /// array of first name and total training load as a decimal, so the JSON carries a list of
        /// [name, load] pairs. Any exception is caught with no handling, and the contract is
        /// returned without the chart list assigned.
        /// </summary>
        public Stream FETCHWORKLOADMULTICHART(WorkLoadReport Pram)
        {
            WorkLoadReport_DC DC = new WorkLoadReport_DC();
            List<object[]> Chart = new List<object[]>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    // Adding parameters after the connection opens is harmless, because nothing
                    // executes until da.Fill runs the command.
                    SqlCommand cmd = new SqlCommand("AGAPT_WORKLOAD_MULTIPLAYER_REPORT", cn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The player codes travel as one comma-joined string, so codes P1 and P2 are
                    // sent as "P1,P2" and the procedure is left to split them; a null PlayerCodes
                    // makes string.Join throw, which ends in the empty catch.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = string.Join(",", Pram.PlayerCodes);
                    // From date, to date and month-year are passed as raw strings, so their format
                    // is whatever the caller sent and the procedure interprets it.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.NVarChar).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cn.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            object[] obj = new object[2];
                            obj[0] = (dr["FIRSTNAME"].ToString());
                            // The load is parsed from the column's text with the current culture;
                            // a DBNull cell becomes an empty string and throws FormatException,
                            // which abandons all rows.
                            obj[1] = Convert.ToDecimal(dr["TotalTrainingLoad"].ToString());
                            Chart.Add(obj);
                        }
                    }
                    // The list is assigned only after every row parsed, so a failure on any row
                    // leaves the member unassigned rather than partly filled.
                    DC.lstMultiPlayerDailyTLChart = Chart;
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(DC);
        }
        /// <summary>
        /// Fetches the filter lists for the workload report screen from four result tables, taken
        /// in fixed order: games, teams, players, events. The lists are created up front, so the
        /// JSON holds empty arrays when the procedure returns nothing. After an exception, lists
        /// filled before the failure keep their rows. lstRange is created but not filled here.
        /// </summary>
        public Stream FETCHWORKLOADREPORTDETAILS(WorkLoadReport Pram)
        {
            WorkLoadReport_DC DC = new WorkLoadReport_DC();
            DC.lstTeam = new List<WorkLoadReport>();
            DC.lstPlayer = new List<WorkLoadReport>();
            DC.lstEvent = new List<WorkLoadReport>();
            DC.lstGame = new List<WorkLoadReport>();
            DC.lstRange = new List<WorkLoadReport>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_WORKLOADREPORTDETAILS_FETCH", cn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // Userreferencecode is what the procedure receives as @USERCODE.
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cn.Close();
                    if (ds != null)
                    {
                        // Table positions are the contract with the procedure: if it returns fewer
                        // than four tables, the missing index throws inside the empty catch and
                        // the later lists stay empty.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkLoadReport DCLst = new WorkLoadReport();
                            DCLst.GameCode = (dr["GAMECODE"].ToString());
                            DCLst.GameName = (dr["GAMEDESC"].ToString());
                            DC.lstGame.Add(DCLst);
                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            WorkLoadReport DCLst = new WorkLoadReport();
                            DCLst.TeamCode = (dr["TEAMCODE"].ToString());
                            DCLst.TeamName = (dr["TEAMNAME"].ToString());
                            DC.lstTeam.Add(DCLst);
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            WorkLoadReport DCLst = new WorkLoadReport();
                            // Player rows come from ATHLETECODE and ATHLETENAME columns but are
                            // stored in PlayerCode and PlayerName.
                            DCLst.PlayerCode = (dr["ATHLETECODE"].ToString());
                            DCLst.PlayerName = (dr["ATHLETENAME"].ToString());
                            DC.lstPlayer.Add(DCLst);

                        }
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            WorkLoadReport DCLst = new WorkLoadReport();
                            DCLst.EventCode = (dr["EVENTCODE"].ToString());
                            DCLst.EventName = (dr["EVENTNAME"].ToString());
                            DC.lstEvent.Add(DCLst);
                            
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(DC);
        }
        /// <summary>
        /// Returns the start and end dates of one event, taking Pram.Event as the event code. Each
        /// result row becomes a WorkLoadReport with only FromDate and ToDate set, reusing the
        /// request type to carry results. The dates stay as the column's ToString text, so their
        /// format follows the column type and the server culture.
        /// </summary>
        public Stream FETCHWORKLOADREPORTEVENTDATE(WorkLoadReport Pram)
        {
            WorkLoadReport_DC DC = new WorkLoadReport_DC();
            DC.lstDates = new List<WorkLoadReport>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_FETCH_WORKLOADREPORTEVENTDATE", cn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = Pram.Event;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cn.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkLoadReport DCLst = new WorkLoadReport();
                            DCLst.FromDate = (dr["STARTDATE"].ToString());
                            DCLst.ToDate = (dr["ENDDATE"].ToString());
                            DC.lstDates.Add(DCLst);

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(DC);
        }

        #endregion WorkLoadReport

        #region ResetPassword
        public Stream FETCHRESETPWDDETAILS(ResetPasswordDetails Pram)
        {
            ResetPasswordDetails_DC DC = new ResetPasswordDetails_DC();
            DC.lstResetPasswordDetails = new List<ResetPasswordDetails>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_RESETPASSWORD_FETCH", cn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cn.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            ResetPasswordDetails DCLst = new ResetPasswordDetails();
                            DCLst.Clientcode = (dr["CLIENTCODE"].ToString());
                            DCLst.Createdby = (dr["CREATEDBY"].ToString());
                            DCLst.UserCode = (dr["USERCODE"].ToString());
                            DCLst.UserName = (dr["USERNAME"].ToString());
                            DCLst.LoginID = (dr["LOGINID"].ToString());
                            // OldPassword is forced to empty on every row, so no password value
                            // goes out in the JSON whatever columns the procedure returns.
                            DCLst.OldPassword = string.Empty;
                            DCLst.LoginCount = (dr["LOGINCOUNT"].ToString());
                            DC.lstResetPasswordDetails.Add(DCLst);

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(DC);
        }

        public Stream INSERTRESETPWDDETAILS(ResetPasswordDetails Pram)
        {
            ResetPasswordDetails_DC DC = new ResetPasswordDetails_DC();
            DC.lstResetPasswordDetails = new List<ResetPasswordDetails>();
            try
            {
                using (TransactionScope tran = new TransactionScope())
                {
                    using (SqlConnection cn = new SqlConnection(Connectionstring))
                    {
                        cn.Open();
                        // This method opens the connection before building the command, so the
                        // adapter finds it open and Fill does not open or close it.
                        SqlCommand cmd = new SqlCommand("AGAPT_RESETPASSWORD_INSERT", cn);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                        cmd.Parameters.Add("@LOGINID", SqlDbType.NVarChar).Value = Pram.LoginID;
                        cmd.Parameters.Add("@NEWPASSWORD", SqlDbType.NVarChar).Value = Pram.NewPassword;
                        cmd.Parameters.Add("@OLDPASSWORD", SqlDbType.NVarChar).Value = Pram.OldPassword;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        cn.Close();
                        if (ds != null)
                        {
                            // The checks run in order so an empty result is handled without
                            // throwing: no tables, or a first table with no rows, falls to the
                            // else branch. Only the exact, case-sensitive text "SUCCESS" counts as
                            // success.
                            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                DC.Status = true;

                                // On success the second table holds the account list and is mapped
                                // the same way as FETCHRESETPWDDETAILS. A status row with no
                                // second table makes Tables[1] throw, which sets Status false and
                                // rolls the transaction back.
                                foreach (DataRow dr in ds.Tables[1].Rows)
                                {
                                    ResetPasswordDetails DCLst = new ResetPasswordDetails();
                                    DCLst.Clientcode = (dr["CLIENTCODE"].ToString());
                                    DCLst.Createdby = (dr["CREATEDBY"].ToString());
                                    DCLst.UserCode = (dr["USERCODE"].ToString());
                                    DCLst.UserName = (dr["USERNAME"].ToString());
                                    DCLst.LoginID = (dr["LOGINID"].ToString());
                                    DCLst.OldPassword = string.Empty;
                                    DCLst.LoginCount = (dr["LOGINCOUNT"].ToString());
                                    DC.lstResetPasswordDetails.Add(DCLst);
                                }
                            }
                            else
                            {
                                DC.Status = false;
                                // Every non-SUCCESS status gets this fixed message; the
                                // procedure's own status text is not passed on.
                                DC.Message = "Existing UsedID or Password Incorrect";
                            }
                        }
                    }
                    // Complete runs after both branches, so the transaction commits whenever the
                    // procedure ran without an exception, whatever status it reported.
                    tran.Complete();
                }
            }
            catch (Exception ex)
            {
                DC.Status = false;
                // On an exception the client receives the exception's own message text in Message.
                DC.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(DC);
        }

        #endregion ResetPassword

        #region WORKLOADWELLNESS

        /// <summary>
        /// Gathers the lookup data for the workload-wellness screen into one
        /// AndroidDataContract.WorkLoadWellnessDetails. It reads client codes, ranges, month names
        /// with numbers, years, teams, players, meta sub-codes and games, each from a fixed
        /// result-table index. Unlike the other methods, a failure is rethrown, so the service call
        /// fails instead of returning a partly filled object.
        /// </summary>
        public Stream GET_WORKLOADWELLNESS_DETAILSWEB(string TEAMCODE, string CLIENTCODE,string TESTGROUPCODE,string USERREFCODE)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_FETCHWORKLOADREPORTS", cn);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@TESTGROUPCODE", SqlDbType.NVarChar).Value = TESTGROUPCODE;
                    // The connection is opened before Fill, so the adapter leaves it open, and the
                    // using block closes it when the method returns.
                    cn.Open();
                    DataSet dsdetails = new DataSet();
                    sda.Fill(dsdetails);
                    AndroidDataContract.WorkLoadWellnessDetails ObjWorkLoadWellnessDetails = new AndroidDataContract.WorkLoadWellnessDetails();
                    List<AndroidDataContract.ClientCode> Clistcode = new List<AndroidDataContract.ClientCode>();
                    for (int k = 0; k < dsdetails.Tables[0].Rows.Count; k++)
                    {
                        AndroidDataContract.ClientCode Cobjdetails = new AndroidDataContract.ClientCode();
                        Cobjdetails.clientCode = dsdetails.Tables[0].Rows[k]["CLIENTCODE"].ToString();
                        Clistcode.Add(Cobjdetails);
                    }
                    ObjWorkLoadWellnessDetails.Code = Clistcode;

                    List<AndroidDataContract.Range> Dlistcode = new List<AndroidDataContract.Range>();
                    for (int k = 0; k < dsdetails.Tables[1].Rows.Count; k++)
                    {
                        AndroidDataContract.Range Rangedetails = new AndroidDataContract.Range();
                        Rangedetails.RangeWise = dsdetails.Tables[1].Rows[k]["RANGE"].ToString();
                        Dlistcode.Add(Rangedetails);
                    }
                    ObjWorkLoadWellnessDetails.RangeWise = Dlistcode;

                    List<AndroidDataContract.MonthRange> Elistcode = new List<AndroidDataContract.MonthRange>();
                    for (int k = 0; k < dsdetails.Tables[2].Rows.Count; k++)
                    {
                        AndroidDataContract.MonthRange MonthRangeName = new AndroidDataContract.MonthRange();
                        MonthRangeName.monthName = dsdetails.Tables[2].Rows[k]["MONTHRANGE"].ToString();
                        // Month rows keep both the display name and the month number, each as
                        // text.
                        MonthRangeName.monthNo = dsdetails.Tables[2].Rows[k]["MONTHNO"].ToString();
                        Elistcode.Add(MonthRangeName);
                    }
                    ObjWorkLoadWellnessDetails.MonthRangeName = Elistcode;
                    List<AndroidDataContract.Years> YearListcode = new List<AndroidDataContract.Years>();
                    for (int k = 0; k < dsdetails.Tables[3].Rows.Count; k++)
                    {
                        AndroidDataContract.Years YearlyRangeName = new AndroidDataContract.Years();
                        YearlyRangeName.years = dsdetails.Tables[3].Rows[k]["YEARS"].ToString();
                        YearListcode.Add(YearlyRangeName);
                    }
                    ObjWorkLoadWellnessDetails.YearlyRange = YearListcode;

                    List<AndroidDataContract.Teams> teamlist = new List<AndroidDataContract.Teams>();
                    for (int k = 0; k < dsdetails.Tables[4].Rows.Count; k++)
                    {
                        AndroidDataContract.Teams _obj = new AndroidDataContract.Teams();
                        _obj.TeamCode = dsdetails.Tables[4].Rows[k]["TEAMCODE"].ToString();
                        _obj.TeamName = dsdetails.Tables[4].Rows[k]["TEAMNAME"].ToString();
                        // Teams carry GameCode and players carry TeamCode, so a client can narrow
                        // game to team to player by matching these codes.
                        _obj.GameCode = dsdetails.Tables[4].Rows[k]["GAMECODE"].ToString();
                        teamlist.Add(_obj);
                    }
                    ObjWorkLoadWellnessDetails.TeamList = teamlist;

                    List<AndroidDataContract.Players> Playerlist = new List<AndroidDataContract.Players>();
                    for (int k = 0; k < dsdetails.Tables[5].Rows.Count; k++)
                    {
                        AndroidDataContract.Players _objplayer = new AndroidDataContract.Players();
                        _objplayer.PlayerCode = dsdetails.Tables[5].Rows[k]["PLAYERCODE"].ToString();
                        _objplayer.PlayerName = dsdetails.Tables[5].Rows[k]["PLAYERNAME"].ToString();
                        _objplayer.TeamCode = dsdetails.Tables[5].Rows[k]["TEAMCODE"].ToString();
                        Playerlist.Add(_objplayer);
                    }
                    ObjWorkLoadWellnessDetails.PlayerList = Playerlist;

                    List<AndroidDataContract.metaData> metadataList = new List<AndroidDataContract.metaData>();
                    for (int k = 0; k < dsdetails.Tables[6].Rows.Count; k++)
                    {
                        AndroidDataContract.metaData _objMetaData = new AndroidDataContract.metaData();
                        _objMetaData.metaSubCode = dsdetails.Tables[6].Rows[k]["METASUBCODE"].ToString();
                        _objMetaData.metaSubCodeDescription = dsdetails.Tables[6].Rows[k]["METASUBCODEDESCRIPTION"].ToString();
                        metadataList.Add(_objMetaData);
                    }
                    ObjWorkLoadWellnessDetails.metaDataList = metadataList;

                    List<AndroidDataContract.WorkGame> game = new List<AndroidDataContract.WorkGame>();
                    // Games come from the result table at index 8, so the procedure must return at
                    // least nine tables or this loop throws.
                    for (int ii = 0; ii < dsdetails.Tables[8].Rows.Count; ii++)
                    {
                        AndroidDataContract.WorkGame _objGame = new AndroidDataContract.WorkGame();
                        _objGame.GameCode = dsdetails.Tables[8].Rows[ii]["GAMECODE"].ToString();
                        _objGame.GameName = dsdetails.Tables[8].Rows[ii]["GAMEDESC"].ToString();
                        game.Add(_objGame);
                    }
                    ObjWorkLoadWellnessDetails.lstGame = game;

                    // Returning from inside the using disposes the connection only after the JSON
                    // stream has been built.
                    return CommonUtils.WriteJson(ObjWorkLoadWellnessDetails);
                }
            }
            catch (Exception ex)
            {
                // Every exception goes back to the caller, including a missing table index or a
                // failed connection.
                throw ex;
            }
        }
        #endregion WORKLOADWELLNESS

        #region DocumentUpload

        /// <summary>
        /// Saves one document upload record and returns the client's stored document list. The
        /// procedure runs inside a TransactionScope and returns a status table, with ERRORSTATUS
        /// and MESSAGE columns, followed by the document rows. An exception skips tran.Complete, so
        /// the scope rolls back, and the response carries Status false and the exception message.
        /// </summary>
        public Stream INSERTDOCUMENTUPLOAD(DocumentUpload Pram)
        {
            DocumentUpload_DC DC = new DocumentUpload_DC();
            DC.lstModule = new List<DocumentUpload>();
            DC.lstGame = new List<DocumentUpload>();
            DC.lstTeam = new List<DocumentUpload>();
            DC.lstPlayer = new List<DocumentUpload>();
            DC.lstDocumentfileUpload = new List<DocumentUpload>();
            try
            {
                using (TransactionScope tran = new TransactionScope())
                {
                    using (SqlConnection cn = new SqlConnection(Connectionstring))
                    {
                        // The connection is never opened here: SqlDataAdapter.Fill opens a closed
                        // connection and closes it again, and that connection still enlists in the
                        // ambient TransactionScope.
                        SqlCommand cmd = new SqlCommand("AGAPT_DOCUMNETUPLOAD", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@DOCUMNETCODE", SqlDbType.NVarChar).Value = Pram.Documnetcode;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Module;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                        // Uploaddate is parsed with the current culture before the procedure runs;
                        // text that cannot be parsed throws FormatException and ends in the catch
                        // with Status false.
                        cmd.Parameters.Add("@UPLOADDATE", SqlDbType.Date).Value = Convert.ToDateTime(Pram.Uploaddate);
                        cmd.Parameters.Add("@FILENAME", SqlDbType.NVarChar).Value = Pram.Filename;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Pram.Status;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        cn.Close();
                        // The status table must have at least one row, or indexing throws into the
                        // catch. Only "SUCCESS" fills the list and sets Status and Message; any
                        // other status returns empty lists with Status and Message not set by this
                        // method.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // The second table is the document list after the insert, mapped the
                            // same way as the fifth table in FETCHDOCUMENTUPLOAD.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                DocumentUpload DCLst = new DocumentUpload();
                                DCLst.Documnetcode = (dr["DOCUMNETCODE"].ToString());
                                DCLst.Clientcode = (dr["CLIENTCODE"].ToString());
                                DCLst.Modulecode = (dr["MODULECODE"].ToString());
                                DCLst.Playercode = (dr["PLAYERCODE"].ToString());
                                // The upload date goes through text twice: column ToString, then
                                // Convert.ToDateTime, then ToShortDateString. The output drops the
                                // time and follows the server culture, and a DBNull cell becomes
                                // an empty string that throws.
                                DateTime UDate = Convert.ToDateTime(dr["UPLOADDATE"].ToString());
                                DCLst.Uploaddate = UDate.ToShortDateString();
                                DCLst.Filename = (dr["FILENAME"].ToString());
                                DCLst.Recordstatus = (dr["RECORDSTATUS"].ToString());
                                DCLst.Createdby = (dr["CREATEDBY"].ToString());
                                DCLst.Createddate = (dr["CREATEDDATE"].ToString());
                                DCLst.Modifiedby = (dr["MODIFIEDBY"].ToString());
                                DCLst.Modifieddate = (dr["MODIFIEDDATE"].ToString());
                                DCLst.PlayerName = (dr["PLAYERNAME"].ToString());
                                DC.lstDocumentfileUpload.Add(DCLst);
                            }
                            DC.Status = true;
                            // On success the message shown to the client comes from the
                            // procedure's MESSAGE column, not from this code.
                            DC.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        // Complete is reached for any status the procedure reports, so only an
                        // exception prevents the commit.
                        tran.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                DC.Status = false;
                DC.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(DC);

        }
        public Stream FETCHDOCUMENTUPLOAD(DocumentUpload Pram)
        {
            DocumentUpload_DC DC = new DocumentUpload_DC();
            DC.lstModule = new List<DocumentUpload>();
            DC.lstGame = new List<DocumentUpload>();
            DC.lstTeam = new List<DocumentUpload>();
            DC.lstPlayer = new List<DocumentUpload>();
            DC.lstDocumentfileUpload = new List<DocumentUpload>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_DOCUMNETUPLOAD_FETCH", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cn.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cn.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DocumentUpload DCLst = new DocumentUpload();
                            DCLst.Module = (dr["MODULE"].ToString());
                            DCLst.ModuleName = (dr["MODULENAME"].ToString());
                            DC.lstModule.Add(DCLst);

                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DocumentUpload DCLst = new DocumentUpload();
                            DCLst.GameCode = (dr["GAMECODE"].ToString());
                            DCLst.GameName = (dr["GAMEDESC"].ToString());
                            DC.lstGame.Add(DCLst);
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DocumentUpload DCLst = new DocumentUpload();
                            DCLst.TeamCode = (dr["TEAMCODE"].ToString());
                            DCLst.TeamName = (dr["TEAMNAME"].ToString());
                            DC.lstTeam.Add(DCLst);

                        }
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            DocumentUpload DCLst = new DocumentUpload();
                            DCLst.PlayerCode = (dr["ATHLETECODE"].ToString());
                            DCLst.PlayerName = (dr["ATHLETENAME"].ToString());
                            // Players carry GameCode and TeamCode so they can be matched to the
                            // game and team lists above.
                            DCLst.GameCode = (dr["GAMECODE"].ToString());
                            DCLst.TeamCode = (dr["TEAMCODE"].ToString());
                            DC.lstPlayer.Add(DCLst);

                        }
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            DocumentUpload DCLst = new DocumentUpload();
                            DCLst.Documnetcode = (dr["DOCUMNETCODE"].ToString());
                            DCLst.Clientcode = (dr["CLIENTCODE"].ToString());
                            DCLst.Modulecode = (dr["MODULECODE"].ToString());
                            DCLst.Playercode = (dr["PLAYERCODE"].ToString());
                            // A document row whose upload date is DBNull or unparseable throws
                            // here, dropping that row and all later rows while earlier ones stay
                            // in the list.
                            DateTime UDate = Convert.ToDateTime(dr["UPLOADDATE"].ToString());
                            DCLst.Uploaddate = UDate.ToShortDateString();
                            DCLst.Filename = (dr["FILENAME"].ToString());
                            DCLst.Recordstatus = (dr["RECORDSTATUS"].ToString());
                            DCLst.Createdby = (dr["CREATEDBY"].ToString());
                            // Created and modified dates are passed through as column text, unlike
                            // the upload date, which is reformatted to a short date.
                            DCLst.Createddate = (dr["CREATEDDATE"].ToString());
                            DCLst.Modifiedby = (dr["MODIFIEDBY"].ToString());
                            DCLst.Modifieddate = (dr["MODIFIEDDATE"].ToString());
                            DCLst.PlayerName = (dr["PLAYERNAME"].ToString());
                            DC.lstDocumentfileUpload.Add(DCLst);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DC.Status = false;
                DC.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(DC);
        }

        #endregion
    }
}
