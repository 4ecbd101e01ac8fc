/*
 * Runs SQL Server stored procedures for athlete workload, dashboard widget settings and the admin
 * dashboard, and returns the caller's input object, filled in, as a JSON stream from
 * CommonUtils.WriteJson. Each method opens its own SqlConnection from the shared Connectionstring,
 * copies request fields into procedure parameters and reads the result tables back by position and
 * column name. The two write methods wrap all of their procedure calls in one TransactionScope, so
 * an exception in any call rolls back the earlier calls too. Every method catches exceptions and
 * reports them through Status and Message on the returned object, so the caller always gets a JSON
 * body rather than a fault.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;
using System.ServiceModel;
using ALRILIX.DataContract;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Transactions.Configuration;
using System.Web.Script.Serialization;
using System.ServiceModel.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region "WORKLOAD"
        /// <summary>
        /// Saves a workload in two stages: AGAPT_WORKLOAD_WELLNESS writes the wellness ratings and
        /// returns a status row, then, unless the request is a delete,
        /// AGAPT_WORKLOAD_TRAININGDETAILS runs once per training item on the same connection. The
        /// outcome is reported only through InputValues.Status and InputValues.Message.
        /// </summary>
        public Stream WorkloadIUD(WorkLoad InputValues)
        {
            try
            {
                // The connection is opened inside the scope so it enlists in the ambient
                // transaction; both the header call and every detail call then commit or roll back
                // together.
                using (TransactionScope scope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        // One open connection is shared by the header command and all detail
                        // commands created further down.
                        con.Open();
                        SqlCommand dCmd = new SqlCommand("AGAPT_WORKLOAD_WELLNESS", con);
                        dCmd.CommandType = CommandType.StoredProcedure;

                        dCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value  = InputValues.Clientcode;
                        dCmd.Parameters.Add("@ASSOCIALTIONCODE", SqlDbType.NVarChar).Value = InputValues.Associationcode;
                        dCmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = InputValues.Workloadcode;
                        dCmd.Parameters.Add("@WORKLOADDATE", SqlDbType.Date).Value = InputValues.Date;
                        dCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = InputValues.Player;
                        // A null rating is sent as DBNull.Value because an ADO.NET parameter whose
                        // Value is null is not sent at all, while DBNull.Value passes SQL NULL.
                        // The same pattern repeats for fatigue, soreness and stress.
                        if (InputValues.Sleep == null)
                        { dCmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = DBNull.Value; }
                        else
                        {
                            dCmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = InputValues.Sleep;
                        }
                        if(InputValues.Fatigue == null)
                        { dCmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = DBNull.Value; }
                        else
                        {
                            dCmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = InputValues.Fatigue;
                        }
                        
                        if (InputValues.MuscleSoreness == null)
                        { dCmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = DBNull.Value; }
                        else
                        {
                            dCmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = InputValues.MuscleSoreness;
                        }

                        if (InputValues.Stress == null)
                        { dCmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = DBNull.Value; }
                        else
                        {
                            dCmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = InputValues.Stress;
                        }
                        // The same user code is passed as both creator and modifier.
                        dCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        dCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        // ScreenStatus selects the procedure's operation, and the value "DELETE"
                        // is also checked below to skip the detail rows.
                        dCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.ScreenStatus;

                        SqlDataAdapter da = new SqlDataAdapter(dCmd);
                        DataSet dsMaintainanceGrpMenu = new DataSet();
                        // Only the first row of the first result table is read. If the procedure
                        // returns no table or no row, the index throws and the catch reports
                        // Status false.
                        da.Fill(dsMaintainanceGrpMenu);
                        // Only the error number "AGAPT004" marks a failure here. Any other value,
                        // including an empty one, sets Status true.
                        if(dsMaintainanceGrpMenu.Tables[0].Rows[0]["ERRORNO"].ToString()=="AGAPT004")
                        {
                            InputValues.Status = false;
                        }
                        else
                        {
                            InputValues.Status = true;
                        }

                        // MESSAGE is copied in every case, so the caller sees the procedure's text
                        // whether the call succeeded or failed.
                        InputValues.Message = dsMaintainanceGrpMenu.Tables[0].Rows[0]["MESSAGE"].ToString();

                        var ds = new DataSet();
                        // Detail rows are written only when the request is not a delete, the error
                        // number was not "AGAPT004", and ERRORSTATUS is "SUCCESS". For a delete,
                        // only the header call runs.
                        if (InputValues.ScreenStatus != "DELETE")
                        {
                            if (InputValues.Status == true)
                            {
                                if (dsMaintainanceGrpMenu.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                                {
                                    // k numbers the training items from 1 so that only the first
                                    // detail call is flagged differently from the rest.
                                    int k = 0;
                                    if (InputValues.lstTrainingsLoad.Count > 0)
                                    {
                                        foreach (var itemTrainings in InputValues.lstTrainingsLoad)
                                        {
                                            k++;
                                            SqlCommand dCmd1 = new SqlCommand("AGAPT_WORKLOAD_TRAININGDETAILS", con);
                                            dCmd1.CommandType = CommandType.StoredProcedure;
                                            dCmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                            // The workload code comes from the header procedure's
                                            // result row, not from InputValues.Workloadcode.
                                            dCmd1.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = dsMaintainanceGrpMenu.Tables[0].Rows[0]["WORKLOADCODE"].ToString();
                                            dCmd1.Parameters.Add("@WORKLOADDATE", SqlDbType.Date).Value = InputValues.Date;
                                            dCmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = InputValues.Player;
                                            dCmd1.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = itemTrainings.Activity;
                                            dCmd1.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = itemTrainings.RPE;
                                            dCmd1.Parameters.Add("@DURATION", SqlDbType.Int).Value = itemTrainings.Time;
                                            dCmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                            dCmd1.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                            // Both branches send 0 when Bowltime is empty or null
                                            // and decimal.Parse the text otherwise. For example,
                                            // "2.5" is sent as 2.5. Text that isn't numeric throws
                                            // FormatException, which rolls back the whole
                                            // transaction and reports the error through the catch.
                                            if (itemTrainings.Bowltime == "")
                                            {
                                                dCmd1.Parameters.Add("@BOWLTIME", SqlDbType.Decimal).Value = itemTrainings.Bowltime == "" ? 0: decimal.Parse(itemTrainings.Bowltime);
                                            }
                                            else
                                            {
                                                dCmd1.Parameters.Add("@BOWLTIME", SqlDbType.Decimal).Value = itemTrainings.Bowltime == null ? 0 : decimal.Parse(itemTrainings.Bowltime);
                                            }
                                            // The first training is sent with "DELETE" and each
                                            // later one with "SAVE". For three trainings the calls
                                            // carry DELETE, SAVE, SAVE.
                                            dCmd1.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = k == 1 ? "DELETE" : "SAVE";
                                            SqlDataAdapter da1 = new SqlDataAdapter(dCmd1);
                                            da1.Fill(ds);

                                        }
                                    }
                                    else
                                    {
                                        // With no training items, a single detail row is still
                                        // written, using activity code "MSC059", NULL exertion and
                                        // NULL duration.
                                        SqlCommand dCmd1 = new SqlCommand("AGAPT_WORKLOAD_TRAININGDETAILS", con);
                                            dCmd1.CommandType = CommandType.StoredProcedure;
                                            dCmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                            dCmd1.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = dsMaintainanceGrpMenu.Tables[0].Rows[0]["WORKLOADCODE"].ToString();
                                            dCmd1.Parameters.Add("@WORKLOADDATE", SqlDbType.Date).Value = InputValues.Date;
                                            dCmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = InputValues.Player;
                                            dCmd1.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = "MSC059";
                                            dCmd1.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = DBNull.Value;
                                            dCmd1.Parameters.Add("@DURATION", SqlDbType.Int).Value = DBNull.Value;
                                            dCmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                            dCmd1.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                            // Here BOWLTIME is typed Int and read from the
                                            // workload's own Bowltime with int.Parse. Empty or
                                            // null gives 0, and text with a fractional part, such
                                            // as "2.5", throws FormatException and rolls back the
                                            // transaction.
                                            if (InputValues.Bowltime == "")
                                            {
                                                dCmd1.Parameters.Add("@BOWLTIME", SqlDbType.Int).Value = InputValues.Bowltime == "" ? 0 : int.Parse(InputValues.Bowltime);
                                            }
                                            else
                                            {
                                                dCmd1.Parameters.Add("@BOWLTIME", SqlDbType.Int).Value = InputValues.Bowltime == null ? 0 : int.Parse(InputValues.Bowltime);
                                            }
                                            // This branch sends only "SAVE"; no call flagged
                                            // "DELETE" is made.
                                            dCmd1.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "SAVE";
                                            SqlDataAdapter da1 = new SqlDataAdapter(dCmd1);
                                            da1.Fill(ds);        
                                    }

                                }
                                else
                                {
                                    // The header call did not report SUCCESS, so the workload is
                                    // marked failed and no detail rows are written.
                                    InputValues.Status = false;
                                    InputValues.Message = dsMaintainanceGrpMenu.Tables[0].Rows[0]["MESSAGE"].ToString();
                                }

                            }
                        }
                    }
                    // Completion is reached whenever no exception was thrown, including when
                    // Status was set false from ERRORNO or ERRORSTATUS. In those cases the header
                    // procedure's work is still committed, and only exceptions roll back.
                    scope.Complete();
                }

            }
            catch (Exception ex)
            {
                // The exception text is returned to the caller as the message.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            // The same object that came in is serialized back, carrying the new Status and
            // Message.
            return CommonUtils.WriteJson(InputValues);
        }

        #endregion

        #region DASHBOARD WIDGETS
        /// <summary>
        /// Loads the widget list for a user, client and role from AGAPT_DASHBOARDWIDGET_FETCH.
        /// Result table 0 fills lstDashboard and table 1 supplies the button name.
        /// </summary>
        public Stream DashboardWidget(DashboardWidgets InputValues)
        {
            // The list is created before the try block, so even on failure the JSON carries an
            // empty list rather than null.
            InputValues.lstDashboard = new List<Dashboard>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand dCmd = new SqlCommand("AGAPT_DASHBOARDWIDGET_FETCH", con);
                    SqlDataAdapter da = new SqlDataAdapter(dCmd);
                    con.Open();
                    dCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    dCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    dCmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = InputValues.Role;
                    // Setting CommandType after the adapter and parameters is fine, because the
                    // adapter holds a reference to this command and it only runs at Fill.
                    dCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var dash = new Dashboard();
                            dash.DashbboardWidget = dr["DASHBOARDWIDGETCODE"].ToString();
                            dash.DashbboardWidgetName = dr["DASHBOARDWIDGETNAME"].ToString();
                            // ISCHECKED goes through Convert.ToBoolean on its string form. This
                            // accepts "True" or "False" in any case, as a SQL bit column yields,
                            // but text such as "1" throws FormatException.
                            dash.isChecked = Convert.ToBoolean(dr["ISCHECKED"].ToString());
                            InputValues.lstDashboard.Add(dash);
                        }
                        // Table 1 must exist and have a row. Otherwise an exception lands in the
                        // catch after lstDashboard has already been filled, so the caller gets
                        // widget rows together with Status false.
                        InputValues.ButtonName = ds.Tables[1].Rows[0]["BUTTONNAME"].ToString();
                        InputValues.Status = true;
                        InputValues.Message = "Success";

                    }
                }
            }
            catch (Exception ex)
            {
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }

        /// <summary>
        /// Saves each widget's show/hide flag by calling AGAPT_DASHBOARDWIDGET once per item in
        /// lstDashboard. All calls run in one TransactionScope, so an exception in any call undoes
        /// the ones before it.
        /// </summary>
        public Stream DashboardWidgetIUD(DashboardWidgets InputValues)
        {
            try
            {
                using (TransactionScope objScope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                       
                        int i = 0;
                        int totalCount = InputValues.lstDashboard.Count();
                        // Counts the items whose isChecked is exactly true. When the count is
                        // zero, each item's isChecked is set to false before it is sent, so every
                        // widget goes out as "0".
                        int viewSelected = InputValues.lstDashboard.AsEnumerable().Where(x => x.isChecked == true).Count();
                        foreach (var itemPost in InputValues.lstDashboard)
                        {
                            if (viewSelected == 0)
                            {
                                itemPost.isChecked = false;
                            }

                            i++;
                            SqlCommand dCmd = new SqlCommand("AGAPT_DASHBOARDWIDGET", con);
                            SqlDataAdapter da = new SqlDataAdapter(dCmd);
                            // The connection is opened and closed on every iteration, and each
                            // open enlists in the same ambient transaction.
                            con.Open();
                            dCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                            dCmd.Parameters.Add("@DASHBOARDWIDGETCODE", SqlDbType.NVarChar).Value = itemPost.DashbboardWidget;
                            // Only true is sent as "1"; anything else is sent as "0".
                            dCmd.Parameters.Add("@DASHBOARDWIDGETSHOW", SqlDbType.NVarChar).Value = itemPost.isChecked == true ? "1" : "0";
                            // The first widget is sent with "UPDATE" and each later one with
                            // "SAVE". Four widgets give UPDATE, SAVE, SAVE, SAVE.
                            dCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i == 1 ? "UPDATE" : "SAVE";
                            dCmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            con.Close();


                            // Status and Message are set inside the loop. With an empty
                            // lstDashboard no call runs and both keep the values the caller sent,
                            // yet the scope still completes.
                            if (ds != null)
                            {
                                InputValues.Status = true;
                                InputValues.Message = "Dashboard Widgets Saved Successfully";
                            }
                        }                        
                    }
                    // Reached only after every widget call has succeeded. An exception before this
                    // point leaves the scope uncompleted and rolls back all calls.
                    objScope.Complete();
                }
            }
            catch (Exception ex)
            {
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }
        #endregion

        #region ADMIN DASHBOARD
        /// <summary>
        /// Builds the admin dashboard from one call to AGAPT_DASHBOARD_ADMIN, whose result tables
        /// are read by position: 0 player availability, 1 profile, 2 event schedule, 3 recent
        /// performance, 4 upcoming competitions, 5 login counts and 6 widget visibility. A missing
        /// table throws and is reported through the catch.
        /// </summary>
        public Stream AdminDashboard(DashBoard InputValues)
        {
            // All six lists are created before the try block, so they serialize as empty on
            // failure. Lists filled before a failing table keep their rows.
            InputValues.lstAdminPlayerAvailability = new List<AdminPlayerAvailability>();
            InputValues.lstAdminProfile = new List<AdminProfile>();
            InputValues.lstAdminEventSchedule = new List<AdminEventSchedule>();
            InputValues.lstAdminRecentPerformance = new List<AdminRecentPerformance>();
            InputValues.lstAdminUpcomingCompetition = new List<AdminUpcomingCompetition>();
            InputValues.lstAdminLoginDetails = new List<AdminLoginDetails>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand dCmd = new SqlCommand("AGAPT_DASHBOARD_ADMIN", con);
                    SqlDataAdapter da = new SqlDataAdapter(dCmd);
                    con.Open();
                    dCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    dCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    dCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var pa = new AdminPlayerAvailability();
                            pa.Player = dr["PLAYERNAME"].ToString();
                            pa.PlayerAvailable = dr["PLAYERAVAILABLE"].ToString();
                            pa.PlayerAvailableTittle = dr["PLAYERAVAILABLETITTLE"].ToString();
                            pa.PlayerAvailableClass = dr["PLAYERAVAILABLECLASS"].ToString();
                            // A NULL photo column converts to an empty string, so both NULL and
                            // empty fall back to the placeholder image path.
                            pa.PlayerPhoto = string.IsNullOrEmpty(dr["PLAYERPHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : dr["PLAYERPHOTO"].ToString();

                            InputValues.lstAdminPlayerAvailability.Add(pa);
                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            var dash = new AdminProfile();
                            dash.AdminUser = dr["NAME"].ToString();
                            // Keeps only the first 10 characters of the DOB text. For example,
                            // "1990-05-12 00:00:00" becomes "1990-05-12", and shorter text is kept
                            // whole.
                            dash.AdminDOB = dr["DOB"].ToString().Length >= 10 ? dr["DOB"].ToString().Substring(0,10) : dr["DOB"].ToString();
                            dash.AdminCountry = dr["COUNTRY"].ToString();
                            dash.AdminNationality = dr["NATIONALITY"].ToString();
                            dash.AdminBirthPlace = dr["BIRTHPLACE"].ToString();
                            dash.AdminPhoto = string.IsNullOrEmpty(dr["PHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : dr["PHOTO"].ToString();
                            // Strips every leading and trailing comma from the comma-joined list.
                            // For example, ",A,B," becomes "A,B" and ",,A" becomes "A".
                            dash.AdminTeam = dr["TEAM"].ToString().TrimStart(',').TrimEnd(',');
                            dash.AdminGame = dr["GAME"].ToString().TrimStart(',').TrimEnd(',');
                                

                            InputValues.lstAdminProfile.Add(dash);
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            var dash = new AdminEventSchedule();
                            dash.EventCode = dr["EVENTCODE"].ToString();
                            dash.EventName = dr["EVENTNAME"].ToString();
                            dash.EventType = dr["EVENTTYPE"].ToString();
                            dash.StartDateTime = dr["STARTDATETIME"].ToString();
                            dash.EndDateTime = dr["ENDDATETIME"].ToString();
                            dash.EventTypeName = dr["EVENTTYPENAME"].ToString();
                            dash.EventTypeColor = dr["EVENTTYPECOLOR"].ToString();
                            dash.EventStatus = dr["EVENTSTATUS"].ToString();
                            dash.EventStatusName = dr["EVENTSTATUSNAME"].ToString();
                            dash.CurrentDate = dr["CURRENTDATE"].ToString();
                            dash.IsCreater = dr["ISCREATOR"].ToString();
                            dash.StartDate = dr["STARTDATE"].ToString();
                            dash.EndDate = dr["ENDDATE"].ToString();
                            InputValues.lstAdminEventSchedule.Add(dash);
                        }

                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            var dash = new AdminRecentPerformance();
                            dash.Test = dr["TEST"].ToString();
                            // DATE is converted with Convert.ToDateTime and then passed through
                            // the ToUnixTime extension. A NULL date converts to "", which throws
                            // FormatException and fails the whole dashboard.
                            dash.x = Convert.ToDateTime(dr["DATE"].ToString()).ToUnixTime();
                            dash.y = dr["TOTALVALUES"].ToString();                          
                            InputValues.lstAdminRecentPerformance.Add(dash);
                        }

                        // UCID gives each upcoming competition a 1-based sequence ID in result
                        // order: "1", "2" and so on.
                        int UCID=0;
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            UCID++;
                            var dash = new AdminUpcomingCompetition();
                            dash.ID = UCID.ToString();
                            dash.Competition = dr["COMPETITIONNAME"].ToString();
                            // As with recent performance, a NULL or unparseable STARTDATE throws
                            // and the catch reports Status false.
                            dash.Date = Convert.ToDateTime(dr["STARTDATE"].ToString()).ToUnixTime();
                            dash.MatchType = dr["MATCHTYPE"].ToString();                            
                            InputValues.lstAdminUpcomingCompetition.Add(dash);
                        }

                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            var dash = new AdminLoginDetails();
                            dash.Role = dr["ROLE"].ToString();
                            dash.FirstWeek = dr["FIRSTWEEK"].ToString();
                            dash.SecondWeek = dr["SECONDWEEK"].ToString();
                            // The third-week value comes from the column named THREEWEEK.
                            dash.ThirdWeek = dr["THREEWEEK"].ToString();
                            dash.RoleCount = dr["COUNT"].ToString();
                            InputValues.lstAdminLoginDetails.Add(dash);
                        }
                        // If the first row of table 6 is named "All", all five widget flags are
                        // set true. Otherwise each row sets one flag. An empty table 6 throws on
                        // Rows[0].
                        if (ds.Tables[6].Rows[0]["DASHBOARDWIDGETNAME"].ToString() != "All")
                        {
                            foreach (DataRow dr in ds.Tables[6].Rows)
                            {

                                // Parsed like ISCHECKED above: only "True" or "False" text
                                // converts, and other text throws.
                                Boolean boolvalue = Convert.ToBoolean(dr["ISSHOWWIDGETS"].ToString());
                                // Only these five codes are mapped. Rows with other codes are
                                // ignored, and a flag with no matching row keeps whatever value it
                                // already had. If a code appears twice, the later row wins.
                                switch (dr["DASHBOARDWIDGETCODE"].ToString())
                                {
                                    case "ADM002":
                                        InputValues.isAdminMyProfile = boolvalue; break;
                                    case "ADM003":
                                        InputValues.isAdminRecentPerformance = boolvalue; break;
                                    case "ADM004":
                                        InputValues.isAdminUpcomingCompetitions = boolvalue; break;
                                    case "ADM005":
                                        InputValues.isAdminUserLogins = boolvalue; break;
                                    case "ADM001":
                                        InputValues.isAdminPlayerAvaility = boolvalue; break;
                                }
                            }
                        }
                        else
                        {
                            InputValues.isAdminMyProfile = true;
                            InputValues.isAdminRecentPerformance = true;
                            InputValues.isAdminUpcomingCompetitions = true;
                            InputValues.isAdminUserLogins = true;
                            InputValues.isAdminPlayerAvaility = true;
                        }
                        // Status becomes true only after all seven tables have been read without
                        // error.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }

        /// <summary>
        /// Reloads just the admin event schedule for one date from
        /// AGAPT_DASHBOARD_ADMIN_EVENTSCHEDULER, mapping each row field for field as table 2 of
        /// AdminDashboard does.
        /// </summary>
        public Stream AdminEventDateChange(DashBoard InputValues)
        {
            // Only the schedule list is reset. The other dashboard lists on InputValues are left
            // as the caller sent them.
            InputValues.lstAdminEventSchedule = new List<AdminEventSchedule>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand dCmd = new SqlCommand("AGAPT_DASHBOARD_ADMIN_EVENTSCHEDULER", con);
                    SqlDataAdapter da = new SqlDataAdapter(dCmd);
                    con.Open();
                    dCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    dCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    // EventDate goes through Convert.ToDateTime, so text is parsed under the
                    // server's current culture and unparseable text throws into the catch. The
                    // Date parameter type keeps only the date part.
                    dCmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.EventDate);
                    dCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var dash = new AdminEventSchedule();
                            dash.EventCode = dr["EVENTCODE"].ToString();
                            dash.EventName = dr["EVENTNAME"].ToString();
                            dash.EventType = dr["EVENTTYPE"].ToString();
                            dash.StartDateTime = dr["STARTDATETIME"].ToString();
                            dash.EndDateTime = dr["ENDDATETIME"].ToString();
                            dash.EventTypeName = dr["EVENTTYPENAME"].ToString();
                            dash.EventTypeColor = dr["EVENTTYPECOLOR"].ToString();
                            dash.EventStatus = dr["EVENTSTATUS"].ToString();
                            dash.EventStatusName = dr["EVENTSTATUSNAME"].ToString();
                            dash.CurrentDate = dr["CURRENTDATE"].ToString();
                            dash.IsCreater = dr["ISCREATOR"].ToString();
                            dash.StartDate = dr["STARTDATE"].ToString();
                            dash.EndDate = dr["ENDDATE"].ToString();
                            InputValues.lstAdminEventSchedule.Add(dash);
                        }
                        // Success is reported even when no events are returned for that date.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }

        #endregion

    }
}
