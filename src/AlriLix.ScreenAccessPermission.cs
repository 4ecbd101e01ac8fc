/*
 * Serves illness reports and screen-permission records as JSON streams. Each method opens a
 * SqlConnection on Connectionstring and runs stored procedures, one per request or one per list
 * item. It copies result rows column by column into data-contract lists, which
 * CommonUtils.WriteJson serializes. The two illness report methods read result sets at fixed
 * positions and rethrow any exception to the caller. Insert, update and delete make one procedure
 * call per item inside a TransactionScope and share one DataSet that gathers every call's status
 * row and result rows. A status other than SUCCESS aborts the batch and rolls it back, and all
 * five screen-permission methods report failures through Status and Message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ALRILIX.DataContract;

using System.Transactions;


using System.Web;





namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region ILLNESS MULTIPLAYER SUMMARY REPORT

       
        /// <summary>
        /// Builds the multi-player illness summary. The procedure's result sets are read by
        /// position 0 to 8 and fill view lists 2 through 10 in that order, one list per result set.
        /// The whole container, including any list left empty, is serialized on success.
        /// </summary>
        public System.IO.Stream FETCHWORKLOADMULTIREPORT2(IllnessMultiPlayerDataReport_DC Pram)
        {
            // Every list is created before the query runs, so each one is non-null and simply
            // stays empty when its result set returns no rows.
            IllnessMultiPlayerDataReport_DC IllnessMultiPlayerDataReport = new IllnessMultiPlayerDataReport_DC();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView1 = new List<IllnessMultiDataReport>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView2 = new List<IllnessMultiDataReport1>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView3 = new List<IllnessMultiDataReport2>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView4 = new List<IllnessMultiDataReport3>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView5 = new List<IllnessMultiDataReport4>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView6 = new List<IllnessMultiDataReport5>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView7 = new List<IllnessMultiDataReport6>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView8 = new List<IllnessMultiDataReport7>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView9 = new List<IllnessMultiDataReport8>();
            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView10 = new List<IllnessMultiDataReport9>();
            try
            {
                // The using block disposes the connection even when Fill or a row conversion
                // throws; the explicit Close below only releases it sooner.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MULTIPLAYERILLNESSDATA_REPORT", con);
                    // The adapter is bound to the command before its parameters and CommandType
                    // are set; this works because Fill reads the command's state at call time, not
                    // when the adapter is built.
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The player codes are flattened into one comma-separated string, so ["P1",
                    // "P2"] is sent as "P1,P2" in a single parameter; a null PlayerCodes makes
                    // string.Join throw ArgumentNullException, which the catch rethrows.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = string.Join(",", Pram.PlayerCodes);
                    // The from, to and month-year values are passed as NVarChar text exactly as
                    // the client sent them, with no parsing on this side.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.NVarChar).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // The connection is already open, so Fill leaves it open; each result set
                    // becomes its own table in ds, and the loops below address them by index.
                    adp.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {
                        #region VIEW2 - DIRECT ILLNESS DETAILS

                        IllnessMultiDataReport1 _List1;
                        // Result set 0 holds one row per illness record; asking for a table index
                        // the procedure did not return throws IndexOutOfRangeException, which is
                        // rethrown.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            _List1 = new IllnessMultiDataReport1();
                            // DATE is turned into a string and parsed back into a DateTime, then
                            // formatted with the current culture's short date pattern; a null DATE
                            // becomes an empty string, which Convert.ToDateTime rejects with a
                            // FormatException.
                            _List1.Date = Convert.ToDateTime(row["DATE"].ToString()).ToShortDateString();
                            _List1.Diagnosis = row["DIAGNOSIS"].ToString();
                            _List1.AffectedSystem = row["AFFECTEDSYSTEM"].ToString();
                            _List1.MainSymptoms = row["MAINSYMPTOMS"].ToString();
                            // Column names such as CAUSEOFILLNESSC and ILLNESSCODE1 must match the
                            // procedure's output exactly; the DataRow indexer throws
                            // ArgumentException for a name the table lacks.
                            _List1.Causeofillness = row["CAUSEOFILLNESSC"].ToString();
                            _List1.IllnessCode = row["ILLNESSCODE1"].ToString();
                            // The recovery date is optional: DBNull gives an empty string,
                            // otherwise it is formatted the same culture-dependent way as Date.
                            _List1.Dateofrecovery = row["DATEOFRECOVERY"] == DBNull.Value ? "" : Convert.ToDateTime(row["DATEOFRECOVERY"].ToString()).ToShortDateString();
                            _List1.Noofmatchesmiseed = row["NOOFMATCHES"].ToString();
                            _List1.Noofrtrainigmiseed = row["NOOFTRAINING"].ToString();
                            // The player key in this result set comes from the ATHELETECODE
                            // column, while result set 1 uses PLAYERCODE and result set 8 uses
                            // ASSOCIATIONMEMBERID.
                            _List1.Playercode = row["ATHELETECODE"].ToString();
                            _List1.AtheleteName = row["ATHELETENAME"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView2.Add(_List1);
                        }

                       
                         #endregion


                        #region VIEW3 - MATCHES MISSED


                        IllnessMultiDataReport2 _List2;
                        // Result set 1 yields one entry per row with the player's code, name and
                        // NOOFMATCHES1 count as text.
                        foreach (DataRow row in ds.Tables[1].Rows)
                        {
                            _List2 = new IllnessMultiDataReport2();
                            _List2.PlayerCode = row["PLAYERCODE"].ToString();
                            _List2.PlayerName = row["ATHELETENAME"].ToString();
                            _List2.noofmatches1 = row["NOOFMATCHES1"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView3.Add(_List2);
                        }
                       
                        #endregion

                        #region VIEW4 - EVENTS MISSED

                        IllnessMultiDataReport3 _List3;
                        // Only the NOOFMATCHES1 column is read here, so each row becomes an entry
                        // holding just that count; a result set with one row gives a one-item
                        // list.
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {
                            _List3 = new IllnessMultiDataReport3();
                            _List3.NoOfMatches = row["NOOFMATCHES1"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView4.Add(_List3);
                        }
                       

                        #endregion

                        #region VIEW5 - TRAINING MISSED

                        IllnessMultiDataReport4 _List4;
                        // Result set 3 feeds the training count from NOOFTRAINING, the same column
                        // name used for the per-record count in result set 0.
                        foreach (DataRow row in ds.Tables[3].Rows)
                        {
                            _List4 = new IllnessMultiDataReport4();
                            _List4.NoOfTraining = row["NOOFTRAINING"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView5.Add(_List4);
                        }

                        #endregion

                        #region VIEW6 - NUMBER OF ILLNESSES

                        IllnessMultiDataReport5 _List5;
                        // Result sets 4 to 7 follow one pattern: one column read per row, copied
                        // as text, one list item per row.
                        foreach (DataRow row in ds.Tables[4].Rows)
                        {
                            _List5 = new IllnessMultiDataReport5();
                            _List5.NoOfIllness = row["NOOFILLNESS"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView6.Add(_List5);
                        }

                        #endregion

                        #region VIEW7 - NO OF TRAINING ILLNESS
                          
                        IllnessMultiDataReport6 _List6;
                        foreach (DataRow row in ds.Tables[5].Rows)
                        {
                            _List6 = new IllnessMultiDataReport6();
                            _List6.NoOfTrainigIllness = row["NOOFTRAININGILLNESS"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView7.Add(_List6);
                        }

                        #endregion

                        #region VIEW8 - NO OF COMPETITION ILLNESS

                        IllnessMultiDataReport7 _List7;
                        foreach (DataRow row in ds.Tables[6].Rows)
                        {
                            _List7 = new IllnessMultiDataReport7();
                            _List7.NoOfCompetitionIllness = row["NOOFCOMPETITIONILLNESS"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView8.Add(_List7);
                        }

                        #endregion

                        #region VIEW9 - NO OF RECURRENT ILLNESS

                        IllnessMultiDataReport8 _List8;
                        foreach (DataRow row in ds.Tables[7].Rows)
                        {
                            _List8 = new IllnessMultiDataReport8();
                            _List8.NoOfRecurrenIllness = row["NOOFRECURRENTILLNESS"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView9.Add(_List8);
                        }

                        #endregion

                        #region VIEW10 - PLAYERS MISSED

                        IllnessMultiDataReport9 _List9;
                        // Result set 8 is the last one read; any further result sets are loaded
                        // into ds but ignored.
                        foreach (DataRow row in ds.Tables[8].Rows)
                        {
                            _List9 = new IllnessMultiDataReport9();
                            _List9.PlayerCode = row["ASSOCIATIONMEMBERID"].ToString();
                            _List9.AtheleteName = row["ATHELETENAME"].ToString();
                            IllnessMultiPlayerDataReport.lstMultiPlayerDailyView10.Add(_List9);
                        }
                        #endregion


                    }
                }
            }

            catch (Exception)
            {
                // A bare throw keeps the original stack trace; unlike the screen-permission
                // methods, no error object is serialized, so the caller receives the exception
                // itself.
                throw;
            }

            // Reached only when nothing threw, so the JSON always reflects a fully read set of
            // result tables.
            return CommonUtils.WriteJson(IllnessMultiPlayerDataReport);
        }

     

        #region ILLNESS MULTIPLAYER MATCH DETAILS REPORT

        /// <summary>
        /// Builds the match-details report: only result set 0 is read, filling
        /// lstSinglePlayerDailyView7 with event names and start and end dates. The container is
        /// serialized with its two lists.
        /// </summary>
        public System.IO.Stream ILLNESSMULTIPLAYERMATCHREPORT(IllnessMultiPlayerDataReport_DC Pram)
        {
            IllnessMultiPlayerMatchDataReport_DC IllnessMultiPlayerDataReport = new IllnessMultiPlayerMatchDataReport_DC();
            IllnessMultiPlayerDataReport.lstSinglePlayerDailyView6 = new List<IllnessMultiPlayerMatchDataReport>();
            IllnessMultiPlayerDataReport.lstSinglePlayerDailyView7 = new List<IllnessMultiPlayerMatchDataReport1>();

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MULTIPLAYERILLNESSDATA_MATCHREPORT", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // This report sends the single PlayerCode field, not the joined PlayerCodes
                    // list used by the summary report.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    // These parameters are typed Date, whereas the summary report sends the same
                    // fields as NVarChar; the value is converted when the command runs, so text
                    // that can't be read as a date fails inside Fill and is rethrown.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.Date).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {
                        #region VIEW16 - MATCHES MISSED - HEALTHY

                       
                        IllnessMultiPlayerMatchDataReport1 _List7;
                        // Rows become events with their dates formatted by the current culture's
                        // short date pattern; a null STARTDATE or ENDDATE becomes an empty string
                        // and makes Convert.ToDateTime throw.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            _List7 = new IllnessMultiPlayerMatchDataReport1();
                            _List7.EventName = row["EVENTNAME"].ToString();
                            _List7.StartDate = Convert.ToDateTime(row["STARTDATE"].ToString()).ToShortDateString();
                            _List7.EndDate = Convert.ToDateTime(row["ENDDATE"].ToString()).ToShortDateString();
                            IllnessMultiPlayerDataReport.lstSinglePlayerDailyView7.Add(_List7);
                        }
                        #endregion 
                    }
                }
            }
            catch (Exception)
            {
                // As in the summary report, the exception propagates unchanged and no JSON is
                // written.
                throw;
            }
            return CommonUtils.WriteJson(IllnessMultiPlayerDataReport);
        }

        #endregion



        #endregion


        #region SCREEN ACCESS PERMISSION

        #region SCREEN ACCESS PERMISSION - FETCH
        /// <summary>
        /// Loads everything the permission screen needs for one client in a single call. Result set
        /// 0 gives the roles, 1 the users with their role codes and 2 the existing permission rows.
        /// All three lists are serialized together.
        /// </summary>
        public System.IO.Stream FETCHSCREENACCESSPERMISSION(ScreenPermission Pram)
        {
            ScreenPermission_DC objApplicationWriteup = new ScreenPermission_DC();
            objApplicationWriteup.lstFetchScreenPermission = new List<ScreenPermission>();
            objApplicationWriteup.lstFetchRoleMaster = new List<ScreenPermissionRoleMaster>();
            objApplicationWriteup.lstFetchUserDetails = new List<UserDetails>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_SCREENACCESSPERMISSION_FETCH", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    // The client code is the only filter here; ONCHANGEDSCREEPREMISSION sends role
                    // and user codes as well.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;

                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        ScreenPermissionRoleMaster _List;
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            _List = new ScreenPermissionRoleMaster();
                            _List.RoleCode = row["ROLECODE"].ToString();
                            _List.RoleName = row["ROLE"].ToString();

                            objApplicationWriteup.lstFetchRoleMaster.Add(_List);
                        }
                        UserDetails _ListUser;
                        // Each user row keeps its ROLECODE, which lets a user be matched to an
                        // entry in the role list built just above.
                        foreach (DataRow row in ds.Tables[1].Rows)
                        {
                            _ListUser = new UserDetails();
                            _ListUser.RoleCode = row["ROLECODE"].ToString();
                            _ListUser.UserCode = row["USERCODE"].ToString();
                            _ListUser.UserName = row["USERNAME"].ToString();

                            objApplicationWriteup.lstFetchUserDetails.Add(_ListUser);
                        }
                        ScreenPermission _List1;
                        // Flags and audit fields are copied with ToString, so DBNull becomes an
                        // empty string and a date column comes through in DateTime.ToString's
                        // current-culture form.
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {
                            _List1 = new ScreenPermission();
                            _List1.Clientcode = row["CLIENTCODE"].ToString();
                            _List1.Screenaccessid = row["SCREENACCESSID"].ToString();
                            _List1.Roleid = row["ROLEID"].ToString();
                            _List1.Usercode = row["USERCODE"].ToString();
                            _List1.View = row["VIEW"].ToString();
                            _List1.Save = row["SAVE"].ToString();
                            _List1.Edit = row["EDIT"].ToString();
                            _List1.Delete = row["DELETE"].ToString();
                            _List1.MenuCode = row["MENUCODE"].ToString();
                            _List1.MenuName = row["MENUNAME"].ToString();
                            _List1.Recordstatus = row["RECORDSTATUS"].ToString();
                            _List1.Createdby = row["CREATEDBY"].ToString();
                            _List1.Createddate = row["CREATEDDATE"].ToString();
                            _List1.Modifiedby = row["MODIFIEDBY"].ToString();
                            _List1.Modifieddate = row["MODIFIEDDATE"].ToString();
                            objApplicationWriteup.lstFetchScreenPermission.Add(_List1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Status is assigned only on failure in this method; lists filled before the
                // exception are still serialized alongside the message.
                objApplicationWriteup.Status = false;
                objApplicationWriteup.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objApplicationWriteup);
        }
        #endregion

        #region SCREEN ACCESS PERMISSION - INSERT
        /// <summary>
        /// Saves a batch of permission rows. Each item in Pram.lstFetchScreenPermission gets its
        /// own call to the insert procedure, and all calls share one TransactionScope. The gathered
        /// result rows are returned only when the first status row reads SUCCESS.
        /// </summary>
        public System.IO.Stream INSERTSCREENACCESSPERMISSION(ScreenPermission Pram)
        {
            // One DataSet serves every call in the loop: Tables[0] collects one status row per
            // call and Tables[1] collects each call's second result set, appended in call order.
            System.Data.DataSet oDataSet = new DataSet();
            ScreenPermission_DC objApplicationWriteup = new ScreenPermission_DC();
            objApplicationWriteup.lstFetchScreenPermission = new List<ScreenPermission>();
            try
            {
                // Connections opened inside the scope enlist in its ambient transaction, so the
                // inserts commit or roll back together; leaving the block without Complete rolls
                // them all back.
                using (TransactionScope ts = new TransactionScope())
                {

                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        // The list is iterated without a null check, so a null list raises
                        // NullReferenceException, which the catch reports as Status false.
                        foreach (ScreenPermission DeserializedList in Pram.lstFetchScreenPermission)
                        {
                            // The same connection is opened at the start and closed at the end of
                            // each iteration; Close must run before the next Open because opening
                            // an already-open SqlConnection throws InvalidOperationException.
                            con.Open();
                            SqlCommand cmd = new SqlCommand("SELNORIX_SCREENACCESSPERMISSION_INSERT", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = DeserializedList.Clientcode;
                            cmd.Parameters.Add("@SCREENACCESSID", SqlDbType.NVarChar).Value = DeserializedList.Screenaccessid;
                            cmd.Parameters.Add("@ROLEID", SqlDbType.NVarChar).Value = DeserializedList.Roleid;
                            cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = DeserializedList.Usercode;
                            // An empty flag is sent as "0"; null is not equal to "" and passes
                            // through unchanged, and any other text such as "1" is sent as is.
                            cmd.Parameters.Add("@VIEW", SqlDbType.NVarChar).Value = DeserializedList.View == "" ? "0" : DeserializedList.View;
                            cmd.Parameters.Add("@SAVE", SqlDbType.NVarChar).Value = DeserializedList.Save == "" ? "0" : DeserializedList.Save;
                            cmd.Parameters.Add("@EDIT", SqlDbType.NVarChar).Value = DeserializedList.Edit == "" ? "0" : DeserializedList.Edit;
                            cmd.Parameters.Add("@DELETE", SqlDbType.NVarChar).Value = DeserializedList.Delete == "" ? "0" : DeserializedList.Delete; ;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = DeserializedList.Createdby;
                            cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = DeserializedList.Modifiedby;

                            SqlDataAdapter adp = new SqlDataAdapter(cmd);
                            // iRow is the number of status rows before this call, which is the
                            // index the new status row will take: 0 on the first call when no
                            // table exists yet, 1 on the second, and so on.
                            int iRow = oDataSet.Tables.Count > 0 ? oDataSet.Tables[0].Rows.Count : 0;
                            // Because the DataSet is reused and its tables have no primary key,
                            // Fill appends new rows after those from earlier calls rather than
                            // replacing them.
                            adp.Fill(oDataSet);
                            // Only this call's status row is checked: on the third item iRow is 2,
                            // and if row 2 holds anything but SUCCESS, that text becomes the
                            // exception message; if the call returned no status row, the count
                            // doesn't grow and no check is made.
                            if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > iRow && oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString() != "SUCCESS")
                                throw new Exception(oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString());

                            con.Close();
                        }
                        // Only the first call's status row is tested here, since every later one
                        // already passed its own check or the loop would have thrown; with an
                        // empty input list no table exists, so Status is left unset while the
                        // scope still completes.
                        if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0 && oDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            ScreenPermission _List1;
                            // Tables[1] holds the rows of every call, so with three items the
                            // response lists the three calls' rows one after another.
                            foreach (DataRow row in oDataSet.Tables[1].Rows)
                            {
                                _List1 = new ScreenPermission();
                                _List1.Clientcode = row["CLIENTCODE"].ToString();
                                _List1.Screenaccessid = row["SCREENACCESSID"].ToString();
                                _List1.Roleid = row["ROLEID"].ToString();
                                _List1.Usercode = row["USERCODE"].ToString();
                                _List1.View = row["VIEW"].ToString();
                                _List1.Save = row["SAVE"].ToString();
                                _List1.Edit = row["EDIT"].ToString();
                                _List1.Delete = row["DELETE"].ToString();
                                _List1.MenuCode = row["MENUCODE"].ToString();
                                _List1.MenuName = row["MENUNAME"].ToString();
                                _List1.Recordstatus = row["RECORDSTATUS"].ToString();
                                _List1.Createdby = row["CREATEDBY"].ToString();
                                _List1.Createddate = row["CREATEDDATE"].ToString();
                                _List1.Modifiedby = row["MODIFIEDBY"].ToString();
                                _List1.Modifieddate = row["MODIFIEDDATE"].ToString();
                                objApplicationWriteup.lstFetchScreenPermission.Add(_List1);
                            }
                            objApplicationWriteup.Status = true;
                        }
                    }
                    // Complete runs only when nothing escaped the loop, marking the transaction to
                    // commit when the scope is disposed.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a non-SUCCESS status, lands here after the scope has been
                // disposed without Complete, so no insert from the batch is committed; Message
                // carries the status text or the exception message.
                objApplicationWriteup.Status = false;
                objApplicationWriteup.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objApplicationWriteup);
        }
        #endregion        

        #region SCREEN ACCESS PERMISSION - UPDATE

        public System.IO.Stream UPDATESCREENACCESSPERMISSION(ScreenPermission Pram)
        {
            System.Data.DataSet oDataSet = new DataSet();
            ScreenPermission_DC objApplicationWriteup = new ScreenPermission_DC();
            objApplicationWriteup.lstFetchScreenPermission = new List<ScreenPermission>();
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        // i is incremented before each call, so the first item sends 1, the second
                        // 2, and so on.
                        int i = 0;
                        foreach (ScreenPermission DeserializedList in Pram.lstFetchScreenPermission)
                        {
                            i++;
                            con.Open();
                            SqlCommand cmd = new SqlCommand("SELNORIX_SCREENACCESSPERMISSION_UPDATE", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = DeserializedList.Clientcode;
                            cmd.Parameters.Add("@SCREENACCESSID", SqlDbType.NVarChar).Value = DeserializedList.Screenaccessid;
                            cmd.Parameters.Add("@ROLEID", SqlDbType.NVarChar).Value = DeserializedList.Roleid;
                            cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = DeserializedList.Usercode;
                            cmd.Parameters.Add("@VIEW", SqlDbType.NVarChar).Value = DeserializedList.View == "" ? "0" : DeserializedList.View;
                            cmd.Parameters.Add("@SAVE", SqlDbType.NVarChar).Value = DeserializedList.Save == "" ? "0" : DeserializedList.Save;
                            cmd.Parameters.Add("@EDIT", SqlDbType.NVarChar).Value = DeserializedList.Edit == "" ? "0" : DeserializedList.Edit;
                            cmd.Parameters.Add("@DELETE", SqlDbType.NVarChar).Value = DeserializedList.Delete == "" ? "0" : DeserializedList.Delete; ;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = DeserializedList.Createdby;
                            cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = DeserializedList.Modifiedby;
                            // The int position goes into an NVarChar parameter and reaches the
                            // procedure as text such as "1".
                            cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i;

                            SqlDataAdapter adp = new SqlDataAdapter(cmd);
                            int iRow = oDataSet.Tables.Count > 0 ? oDataSet.Tables[0].Rows.Count : 0;
                            adp.Fill(oDataSet);
                            // A failing status on item n also rolls back the updates of items 1 to
                            // n-1, since they all share the scope.
                            if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > iRow && oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString() != "SUCCESS")
                                throw new Exception(oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString());

                            con.Close();
                        }

                        // As in the insert method, success needs at least one status row and a
                        // SUCCESS in row 0; an empty list leaves Status unset.
                        if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0 && oDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            ScreenPermission _List1;
                            foreach (DataRow row in oDataSet.Tables[1].Rows)
                            {
                                _List1 = new ScreenPermission();
                                _List1.Clientcode = row["CLIENTCODE"].ToString();
                                _List1.Screenaccessid = row["SCREENACCESSID"].ToString();
                                _List1.Roleid = row["ROLEID"].ToString();
                                _List1.Usercode = row["USERCODE"].ToString();
                                _List1.View = row["VIEW"].ToString();
                                _List1.Save = row["SAVE"].ToString();
                                _List1.Edit = row["EDIT"].ToString();
                                _List1.Delete = row["DELETE"].ToString();
                                _List1.MenuCode = row["MENUCODE"].ToString();
                                _List1.MenuName = row["MENUNAME"].ToString();
                                _List1.Recordstatus = row["RECORDSTATUS"].ToString();
                                _List1.Createdby = row["CREATEDBY"].ToString();
                                _List1.Createddate = row["CREATEDDATE"].ToString();
                                _List1.Modifiedby = row["MODIFIEDBY"].ToString();
                                _List1.Modifieddate = row["MODIFIEDDATE"].ToString();
                                objApplicationWriteup.lstFetchScreenPermission.Add(_List1);
                            }
                            objApplicationWriteup.Status = true;
                        }
                    }
                    // Commits every update in the batch together; skipped whenever the loop
                    // throws.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                objApplicationWriteup.Status = false;
                objApplicationWriteup.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objApplicationWriteup);
        }

        #endregion

        #region SCREEN ACCESS PERMISSION - DELETE
        /// <summary>
        /// Deletes a batch of permission rows under one transaction. Each item's full row, flags
        /// and audit fields included, is sent to the delete procedure.
        /// </summary>
        public System.IO.Stream DELETESCREENACCESSPERMISSION(ScreenPermission Pram)
        {
            System.Data.DataSet oDataSet = new DataSet();
            ScreenPermission_DC objApplicationWriteup = new ScreenPermission_DC();
            objApplicationWriteup.lstFetchScreenPermission = new List<ScreenPermission>();
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        // A null list is accepted here: no call is made and no table exists, so
                        // the method returns an empty list with Status unset and the scope
                        // completed.
                        if (Pram.lstFetchScreenPermission != null)
                        {
                            foreach (ScreenPermission DeserializedList in Pram.lstFetchScreenPermission)
                            {
                                con.Open();
                                SqlCommand cmd = new SqlCommand("SELNORIX_SCREENACCESSPERMISSION_DELETE", con);
                                cmd.CommandType = CommandType.StoredProcedure;

                                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = DeserializedList.Clientcode;
                                cmd.Parameters.Add("@SCREENACCESSID", SqlDbType.NVarChar).Value = DeserializedList.Screenaccessid;
                                cmd.Parameters.Add("@ROLEID", SqlDbType.NVarChar).Value = DeserializedList.Roleid;
                                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = DeserializedList.Usercode;
                                // Flags follow the same rule as insert and update: "" becomes "0",
                                // other values pass through.
                                cmd.Parameters.Add("@VIEW", SqlDbType.NVarChar).Value = DeserializedList.View == "" ? "0" : DeserializedList.View;
                                cmd.Parameters.Add("@SAVE", SqlDbType.NVarChar).Value = DeserializedList.Save == "" ? "0" : DeserializedList.Save;
                                cmd.Parameters.Add("@EDIT", SqlDbType.NVarChar).Value = DeserializedList.Edit == "" ? "0" : DeserializedList.Edit;
                                cmd.Parameters.Add("@DELETE", SqlDbType.NVarChar).Value = DeserializedList.Delete == "" ? "0" : DeserializedList.Delete; ;
                                cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = DeserializedList.Createdby;
                                cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = DeserializedList.Modifiedby;

                                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                                int iRow = oDataSet.Tables.Count > 0 ? oDataSet.Tables[0].Rows.Count : 0;
                                adp.Fill(oDataSet);
                                // A non-SUCCESS status on any item aborts the batch, so none of
                                // the deletes commit.
                                if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > iRow && oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString() != "SUCCESS")
                                    throw new Exception(oDataSet.Tables[0].Rows[iRow]["ERRORSTATUS"].ToString());

                                con.Close();
                            }
                        }

                        // The returned rows are those each delete call sent back in its second
                        // result set, gathered across the whole batch.
                        if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0 && oDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            ScreenPermission _List1;
                            foreach (DataRow row in oDataSet.Tables[1].Rows)
                            {
                                _List1 = new ScreenPermission();
                                _List1.Clientcode = row["CLIENTCODE"].ToString();
                                _List1.Screenaccessid = row["SCREENACCESSID"].ToString();
                                _List1.Roleid = row["ROLEID"].ToString();
                                _List1.Usercode = row["USERCODE"].ToString();
                                _List1.View = row["VIEW"].ToString();
                                _List1.Save = row["SAVE"].ToString();
                                _List1.Edit = row["EDIT"].ToString();
                                _List1.Delete = row["DELETE"].ToString();
                                _List1.MenuCode = row["MENUCODE"].ToString();
                                _List1.MenuName = row["MENUNAME"].ToString();
                                _List1.Recordstatus = row["RECORDSTATUS"].ToString();
                                _List1.Createdby = row["CREATEDBY"].ToString();
                                _List1.Createddate = row["CREATEDDATE"].ToString();
                                _List1.Modifiedby = row["MODIFIEDBY"].ToString();
                                _List1.Modifieddate = row["MODIFIEDDATE"].ToString();
                                objApplicationWriteup.lstFetchScreenPermission.Add(_List1);
                            }
                            objApplicationWriteup.Status = true;
                        }
                    }
                    // Reached only when every delete call passed its status check.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                objApplicationWriteup.Status = false;
                objApplicationWriteup.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objApplicationWriteup);
        }
        #endregion

        #region SCREEN ACCESS PERMISSION - ONCHANGED
        /// <summary>
        /// Reloads permission rows for one client, narrowed by role and user codes. Only result set
        /// 0 is read; the role and user lists are created but stay empty.
        /// </summary>
        public System.IO.Stream ONCHANGEDSCREEPREMISSION(ScreenPermission Pram)
        {
            ScreenPermission_DC objApplicationWriteup = new ScreenPermission_DC();
            objApplicationWriteup.lstFetchScreenPermission = new List<ScreenPermission>();
            objApplicationWriteup.lstFetchRoleMaster = new List<ScreenPermissionRoleMaster>();
            objApplicationWriteup.lstFetchUserDetails = new List<UserDetails>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_SCREENACCESSPERMISSION_FETCHONCHANGED", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The value comes from Roleid but is sent under the @ROLECODE parameter name.
                    cmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = Pram.Roleid;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Usercode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        ScreenPermission _List1;
                        // Rows map field for field like the permission rows of the fetch method,
                        // so both responses share one shape.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            _List1 = new ScreenPermission();
                            _List1.Clientcode = row["CLIENTCODE"].ToString();
                            _List1.Screenaccessid = row["SCREENACCESSID"].ToString();
                            _List1.Roleid = row["ROLEID"].ToString();
                            _List1.Usercode = row["USERCODE"].ToString();
                            _List1.View = row["VIEW"].ToString();
                            _List1.Save = row["SAVE"].ToString();
                            _List1.Edit = row["EDIT"].ToString();
                            _List1.Delete = row["DELETE"].ToString();
                            _List1.MenuCode = row["MENUCODE"].ToString();
                            _List1.MenuName = row["MENUNAME"].ToString();
                            _List1.Recordstatus = row["RECORDSTATUS"].ToString();
                            _List1.Createdby = row["CREATEDBY"].ToString();
                            _List1.Createddate = row["CREATEDDATE"].ToString();
                            _List1.Modifiedby = row["MODIFIEDBY"].ToString();
                            _List1.Modifieddate = row["MODIFIEDDATE"].ToString();
                            objApplicationWriteup.lstFetchScreenPermission.Add(_List1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported in Status and Message; on success Status is never assigned
                // in this method.
                objApplicationWriteup.Status = false;
                objApplicationWriteup.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objApplicationWriteup);
        }
        #endregion

        #endregion
       
    }
}
