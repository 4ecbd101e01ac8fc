/*
 * Four service methods each call one stored procedure with fields from the request object, fill a
 * DataSet and copy its result sets, by position, into a chart response object. That object goes to
 * CommonUtils.WriteJson, and the resulting stream is what the method returns.
 * FETCHSINGLEPLAYERCHART and FETCHMULTIPLAYERCHART load lookup lists such as tests, games, teams,
 * players with a recovery label and colour, and chart codes. GETMODULECHANGEDETAILS reloads only
 * the test list for one module, and SINGLEPLAYERCHART returns the plotted bar and line values for
 * a test pair and a date range. The methods share nothing but the Connectionstring member, and
 * none needs another to run first. Each catches every exception, sets Status false with the
 * exception message and still returns a body, so callers must check Status instead of expecting a
 * fault.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel.Activation;
using System.Web;
using ALRILIX.AndroidDataContract;
using ALRILIX.DataContract;
using System.ServiceModel.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region ClassProperty

        /// <summary>
        /// Builds the single-player screen's lookup data from one call to
        /// AGAPT_SINGLEPLAYERCHART_FETCH, passing the client, module, player and user reference
        /// codes. Tables 0 to 7 are read by index, so the procedure must return at least eight
        /// result sets in this order. A missing table or column throws inside the try and turns the
        /// whole reply into Status false.
        /// </summary>
        public Stream FETCHSINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer)
        {
            AndroidDataContract.lstSinglePlayerChart objresponse = new AndroidDataContract.lstSinglePlayerChart();
            List<AndroidDataContract.SinglePlayer> lstLinep1 = new List<AndroidDataContract.SinglePlayer>();
            List<AndroidDataContract.SinglePlayer> lstBarp1 = new List<AndroidDataContract.SinglePlayer>();
            List<AndroidDataContract.AssessmentTest> lsta = new List<AndroidDataContract.AssessmentTest>();
            // These lists are created before the try. When the query fails, the reply therefore
            // carries them empty or partly filled rather than null.
            objresponse.lstGame = new List<WorkLoad>();
            objresponse.lstTeam = new List<WorkLoad>();
            objresponse.lstPlayer = new List<AndroidDataContract.PlayerMultiPlayer>();
            objresponse.lstPlayerCharts = new List<WorkLoad>();
            objresponse.lstAssessmentModules = new List<AndroidDataContract.AssessmentModules>();

            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand("AGAPT_SINGLEPLAYERCHART_FETCH", conn))
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            // A CommandTimeout of zero lets the procedure run with no client-side
                            // time limit. SqlDataAdapter.Fill opens and closes the connection
                            // itself, which is why the code has no explicit Open call.
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The request values travel as typed NVarChar parameters of the stored
                            // procedure instead of being written into the command text.
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = SinglePlayer.ClientCode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = SinglePlayer.ModuleCode;
                            cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = SinglePlayer.Player;
                            cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = SinglePlayer.Userreferencecode;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            if (ds != null)
                            {
                                // Table 0 holds the tests. Each row becomes an AssessmentTest with
                                // its code and display name, kept in the order the procedure
                                // returns them.
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    AndroidDataContract.AssessmentTest objtest
                                        = new AndroidDataContract.AssessmentTest();
                                    objtest.TestCode = dr["TESTCODE"].ToString();
                                    objtest.TestName = dr["TESTNAME"].ToString();
                                    lsta.Add(objtest);
                                }
                                // Table 1 becomes the line series. x is the entry date converted
                                // to DateTime, and y keeps the total as text. A null date throws
                                // InvalidCastException and fails the whole call, while a null
                                // total simply becomes an empty string.
                                foreach (DataRow dr in ds.Tables[1].Rows)
                                {
                                    AndroidDataContract.SinglePlayer objline
                                    = new AndroidDataContract.SinglePlayer();
                                    objline.x = Convert.ToDateTime(dr["ASSESSMENTENTRYDATE"]);
                                    objline.y = dr["TOTALVALUE"].ToString();
                                    objline.y = dr["TOTALVALUE"].ToString();
                                    lstLinep1.Add(objline);
                                }
                                // Table 2 is mapped the same way into the bar series. The line and
                                // bar lists are attached to the reply only after all eight tables
                                // have been read.
                                foreach (DataRow dr in ds.Tables[2].Rows)
                                {
                                    AndroidDataContract.SinglePlayer objline
                                    = new AndroidDataContract.SinglePlayer();
                                    objline.x = Convert.ToDateTime(dr["ASSESSMENTENTRYDATE"]);
                                    objline.y = dr["TOTALVALUE"].ToString();
                                    lstBarp1.Add(objline);
                                }
                                // Tables 3 and 4 reuse the WorkLoad contract with only its game
                                // fields or only its team fields filled. Its other members are
                                // left unset.
                                foreach (DataRow dr in ds.Tables[3].Rows)
                                {
                                    ALRILIX.DataContract.WorkLoad workload = new
                                           ALRILIX.DataContract.WorkLoad();
                                    workload.Game = dr["GAME"].ToString();
                                    workload.GameName = dr["GAMENAME"].ToString();
                                    objresponse.lstGame.Add(workload);
                                }
                                foreach (DataRow dr in ds.Tables[4].Rows)
                                {
                                    ALRILIX.DataContract.WorkLoad workload = new
                                          ALRILIX.DataContract.WorkLoad();
                                    workload.Team = dr["TEAM"].ToString();
                                    workload.TeamName = dr["TEAMNAME"].ToString();
                                    objresponse.lstTeam.Add(workload);
                                }
                                // Table 5 lists players. Each row carries its own team code, game
                                // code, name and photo value alongside the athlete code.
                                foreach (DataRow dr in ds.Tables[5].Rows)
                                {
                                    AndroidDataContract.PlayerMultiPlayer workload = new
                                         AndroidDataContract.PlayerMultiPlayer();
                                    workload.Player = dr["ATHLETECODE"].ToString();
                                    workload.PlayerName = dr["ATHLETENAME"].ToString();
                                    workload.TeamCode = dr["TEAMCODE"].ToString();
                                    workload.playerPhoto = dr["PLAYERPHOTO"].ToString();
                                    workload.GameCode = dr["GAMECODE"].ToString();
                                    // The status column is read as text and parsed with
                                    // Convert.ToInt32, so a fractional value such as 12.5 or an
                                    // empty cell throws FormatException and fails the response.
                                    // Zero maps to Fit to Play, anything below 50 (negatives
                                    // included) to Under Rehab, and 50 or more to Injured, each
                                    // paired with its colour string. For example, values 0, 30 and
                                    // 75 give those three labels in that order.
                                    if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) == 0)
                                    {
                                        workload.RecoveryStatus = "Fit to Play"; workload.StatusColor = "#1b7b0eed";
                                    }
                                    else if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50)
                                    {
                                        workload.RecoveryStatus = "Under Rehab"; workload.StatusColor = "#f19f11db";
                                    }
                                    else if (!(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50))
                                    {
                                        workload.RecoveryStatus = "Injured"; workload.StatusColor = "#e65232fc";
                                    }
                                    objresponse.lstPlayer.Add(workload);
                                }
                                // Table 6 supplies chart codes together with their stored names.
                                // FETCHMULTIPLAYERCHART instead renames its charts by position.
                                foreach (DataRow dr in ds.Tables[6].Rows)
                                {
                                    ALRILIX.DataContract.WorkLoad workload = new
                                          ALRILIX.DataContract.WorkLoad();
                                    workload.Chartcode = dr["CHARTCODE"].ToString();
                                    workload.Chartname = dr["CHARTNAME"].ToString();
                                    objresponse.lstPlayerCharts.Add(workload);
                                }
                                // Table 7 lists assessment modules by code and display name.
                                foreach (DataRow dr in ds.Tables[7].Rows)
                                {
                                    AndroidDataContract.AssessmentModules workload = new
                                         AndroidDataContract.AssessmentModules();
                                    workload.ModuleCode = dr["MODULECODE"].ToString();
                                    workload.ModuleName = dr["MODULENAME"].ToString();
                                    objresponse.lstAssessmentModules.Add(workload);
                                }
                                // This is reached only when every table mapped without throwing.
                                // The line, bar and test lists are assigned here, so after a
                                // failure those members are never assigned.
                                objresponse.Status = true;
                                objresponse.SinglePlayerLine = lstLinep1;
                                objresponse.SinglePlayerBar = lstBarp1;
                                objresponse.AssessmentTests = lsta;
                            }

                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Any failure ends here, whether from the connection, a missing table or column,
                // or a value that cannot be converted. The exception's message text is copied into
                // Message instead of being rethrown.
                objresponse.Status = false;
                objresponse.Message = Ex.Message;
            }

            // The reply goes through CommonUtils.WriteJson on both the success and the failure
            // path, and that call's stream becomes the method's result.
            return CommonUtils.WriteJson(objresponse);
        }
        /// <summary>
        /// Reloads only the test list for a chosen module through AGAPT_GETMODULE_DETAILS, using
        /// the client, module and user reference codes. It reads a single result set and leaves the
        /// shared reply type's chart members unset.
        /// </summary>
        public Stream GETMODULECHANGEDETAILS(AndroidDataContract.SinglePlayer SinglePlayer)
        {
            AndroidDataContract.lstSinglePlayerChart objresponse = new AndroidDataContract.lstSinglePlayerChart();

            List<AndroidDataContract.AssessmentTest> lsta = new List<AndroidDataContract.AssessmentTest>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand("AGAPT_GETMODULE_DETAILS", conn))
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = SinglePlayer.ClientCode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = SinglePlayer.ModuleCode;
                            cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = SinglePlayer.Userreferencecode;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            if (ds != null)
                            {
                                // Only table 0 is read. Any further result sets the procedure
                                // returns are left unread.
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    AndroidDataContract.AssessmentTest objtest
                                        = new AndroidDataContract.AssessmentTest();
                                    objtest.TestCode = dr["TESTCODE"].ToString();
                                    objtest.TestName = dr["TESTNAME"].ToString();
                                    lsta.Add(objtest);
                                }
                                // Status is true even when the module has no tests;
                                // AssessmentTests is then an empty list.
                                objresponse.Status = true;
                                objresponse.AssessmentTests = lsta;
                            }

                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // On failure the message text is returned and AssessmentTests stays unassigned,
                // because it is set only on the success path.
                objresponse.Status = false;
                objresponse.Message = Ex.Message;
            }

            return CommonUtils.WriteJson(objresponse);
        }
        /// <summary>
        /// Returns the values to draw for one player. The procedure is filtered by the chosen bar
        /// test code, line test code and a from/to date range. Tables 3 and 4 are split into
        /// central or left/right values with a date label per row, and table 2 gives a second bar
        /// series that starts with a leading zero point. Results are read by table index, so the
        /// procedure's result-set order must stay fixed.
        /// </summary>
        public Stream SINGLEPLAYERCHART(AndroidDataContract.SinglePlayer SinglePlayer)
        {
            AndroidDataContract.lstSinglePlayerChart objresponse = new AndroidDataContract.lstSinglePlayerChart();

            List<AndroidDataContract.SinglePlayer> lstLinep1 = new List<AndroidDataContract.SinglePlayer>();
            List<AndroidDataContract.SinglePlayer> lstBarp1 = new List<AndroidDataContract.SinglePlayer>();
            List<AndroidDataContract.AssessmentTest> lsta = new List<AndroidDataContract.AssessmentTest>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand("AGAPT_SINGLEPLAYERCHART", conn))
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = SinglePlayer.ClientCode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = SinglePlayer.ModuleCode;
                            cmd.Parameters.Add("@ASSESSMENTTESTTYPEBARCODE", SqlDbType.NVarChar).Value = SinglePlayer.AssessmentTestTypeBarCode;
                            cmd.Parameters.Add("@ASSESSMENTTESTTYPELINECODE", SqlDbType.NVarChar).Value = SinglePlayer.AssessmentTestTypeLineCode;
                            // The dates are sent as SqlDbType.Date, so only the calendar part of
                            // FromDate and ToDate reaches the procedure.
                            cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = SinglePlayer.FromDate;
                            cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = SinglePlayer.ToDate;
                            cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = SinglePlayer.Player;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            // The eight value and axis lists are created only after Fill. A query
                            // failure leaves them unassigned in the reply, while a later
                            // conversion failure leaves them partly filled.
                            objresponse.BarValuelst = new List<string>();
                            objresponse.LineValuelst = new List<string>();
                            objresponse.BarValuelstleft = new List<string>();
                            objresponse.BarValuelstright = new List<string>();
                            objresponse.LineValuelstleft = new List<string>();
                            objresponse.LineValuelstright = new List<string>();
                            objresponse.xAxisBars = new List<string>();
                            objresponse.xAxisLines = new List<string>();
                            List<AndroidDataContract.FirstChart> lstfc = new List<AndroidDataContract.FirstChart>();
                            #region ddlTest

                            // Table 0 supplies the test list and is read before any chart table is
                            // processed.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                AndroidDataContract.AssessmentTest objtest
                                    = new AndroidDataContract.AssessmentTest();
                                objtest.TestCode = dr["TESTCODE"].ToString();
                                objtest.TestName = dr["TESTNAME"].ToString();
                                lsta.Add(objtest);
                            }
                            #endregion
                            #region  Chart1
                            List<string> lst = new List<string>();
                            List<string> lst1 = new List<string>();
                            if (ds != null)
                            {
                                // Under either module code, table 3 feeds the bar lists and table
                                // 4 feeds the line lists, each row following the CENTRAL test
                                // below.
                                if (SinglePlayer.ModuleCode == "MSC086")
                                {
                                    foreach (DataRow dr in ds.Tables[3].Rows)
                                    {
                                        // A row whose CENTRAL text is exactly "0" counts as a
                                        // two-sided reading, and its left and right values each
                                        // add one entry to their own list. Any other text, "0.00"
                                        // included, is parsed as a single central value. An empty
                                        // cell fails Convert.ToDecimal and aborts the call with
                                        // Status false.
                                        if (dr["CENTRAL"].ToString() == "0")
                                        {
                                            // Math.Round on a decimal uses banker's rounding, so
                                            // 2.345 becomes 2.34 and 2.355 becomes 2.36. Both the
                                            // parsing and the stored text use the server's current
                                            // culture.
                                            decimal leftvalue = Math.Round(Convert.ToDecimal(dr["LEFTVALUE"].ToString()), 2);
                                            objresponse.BarValuelstleft.Add(leftvalue.ToString());
                                            decimal rightvalue = Math.Round(Convert.ToDecimal(dr["RIGHTVALUE"].ToString()), 2);
                                            objresponse.BarValuelstright.Add(rightvalue.ToString());
                                            // The entry date is parsed from its text form, cut to
                                            // midnight and written as day, month and year. In a
                                            // .NET custom format the slash stands for the current
                                            // culture's date separator, so the label's separator
                                            // follows the server culture.
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            // Every row adds exactly one x-axis label, whichever
                                            // branch it takes. For example, three two-sided rows
                                            // and two central rows give three left values, three
                                            // right values, two central values and five labels.
                                            objresponse.xAxisBars.Add(result);
                                        }
                                        else
                                        {
                                            decimal centralvalue = Math.Round(Convert.ToDecimal(dr["CENTRAL"].ToString()), 2);
                                            objresponse.BarValuelst.Add(centralvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisBars.Add(result);
                                        }
                                    }
                                    // Table 4 follows the same rules for the line chart, filling
                                    // LineValuelst, the left and right line lists, and xAxisLines.
                                    foreach (DataRow dr in ds.Tables[4].Rows)
                                    {
                                        if (dr["CENTRAL"].ToString() == "0")
                                        {
                                            decimal leftvalue = Math.Round(Convert.ToDecimal(dr["LEFTVALUE"].ToString()), 2);
                                            objresponse.LineValuelstleft.Add(leftvalue.ToString());
                                            decimal rightvalue = Math.Round(Convert.ToDecimal(dr["RIGHTVALUE"].ToString()), 2);
                                            objresponse.LineValuelstright.Add(rightvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisLines.Add(result);
                                        }
                                        else
                                        {
                                            decimal centralvalue = Math.Round(Convert.ToDecimal(dr["CENTRAL"].ToString()), 2);
                                            objresponse.LineValuelst.Add(centralvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisLines.Add(result);
                                        }
                                    }
                                }
                                else
                                {
                                    // For any other module code the bar rows are split by the same
                                    // CENTRAL test into central or left/right values with one
                                    // label each.
                                    foreach (DataRow dr in ds.Tables[3].Rows)
                                    {
                                        if (dr["CENTRAL"].ToString() == "0")
                                        {
                                            decimal leftvalue = Math.Round(Convert.ToDecimal(dr["LEFTVALUE"].ToString()), 2);
                                            objresponse.BarValuelstleft.Add(leftvalue.ToString());
                                            decimal rightvalue = Math.Round(Convert.ToDecimal(dr["RIGHTVALUE"].ToString()), 2);
                                            objresponse.BarValuelstright.Add(rightvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisBars.Add(result);
                                        }
                                        else
                                        {
                                            decimal centralvalue = Math.Round(Convert.ToDecimal(dr["CENTRAL"].ToString()), 2);
                                            objresponse.BarValuelst.Add(centralvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisBars.Add(result);
                                        }
                                    }
                                    // The line rows here likewise give one xAxisLines label per
                                    // row, plus either one central value or one left and one right
                                    // value.
                                    foreach (DataRow dr in ds.Tables[4].Rows)
                                    {
                                        if (dr["CENTRAL"].ToString() == "0")
                                        {
                                            decimal leftvalue = Math.Round(Convert.ToDecimal(dr["LEFTVALUE"].ToString()), 2);
                                            objresponse.LineValuelstleft.Add(leftvalue.ToString());
                                            decimal rightvalue = Math.Round(Convert.ToDecimal(dr["RIGHTVALUE"].ToString()), 2);
                                            objresponse.LineValuelstright.Add(rightvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisLines.Add(result);
                                        }
                                        else
                                        {
                                            decimal centralvalue = Math.Round(Convert.ToDecimal(dr["CENTRAL"].ToString()), 2);
                                            objresponse.LineValuelst.Add(centralvalue.ToString());
                                            DateTime date = DateTime.Parse(dr["ASSESSMENTENTRYDATE"].ToString());
                                            date = date.Date;
                                            var result = date.ToString("dd/MM/yyyy").ToString();
                                            objresponse.xAxisLines.Add(result);
                                        }
                                    }
                                }

                            }
                            #endregion
                            #region  -Chart2

                            // i counts rows so that a single zero point is inserted just before
                            // the first real value. With no rows the bar list stays empty; with n
                            // rows it holds n + 1 points.
                            int i = 0;

                            foreach (DataRow dr in ds.Tables[2].Rows)
                            {
                                i++;
                                if (i == 1)
                                {
                                    AndroidDataContract.SinglePlayer objBar1 = new AndroidDataContract.SinglePlayer();
                                    objBar1.y = "0";
                                    lstBarp1.Add(objBar1);
                                }

                                AndroidDataContract.SinglePlayer objBar
                                    = new AndroidDataContract.SinglePlayer();
                                // A null total reads as an empty string and is replaced by "0".
                                // For example, totals 12, null and 7 produce the points 0, 12, 0
                                // and 7. Only y is set on these points.
                                objBar.y = dr["TOTALVALUE"].ToString()==string.Empty?"0": dr["TOTALVALUE"].ToString();
                                lstBarp1.Add(objBar);
                            }
                            #endregion
                            // Status becomes true once every table has been read without an
                            // exception. The series and test lists are attached at the same point.
                            objresponse.Status = true;
                            objresponse.SinglePlayerLine = lstLinep1;
                            objresponse.SinglePlayerBar = lstBarp1;
                            objresponse.AssessmentTests = lsta;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures here include a missing result set or column and a CENTRAL, LEFTVALUE,
                // RIGHTVALUE or date value that cannot be converted. Lists already filled stay in
                // the reply next to the message.
                objresponse.Status = false;
                objresponse.Message = Ex.Message;
            }

            return CommonUtils.WriteJson(objresponse);
        }
        #endregion

        #region  AndroidPlayerChart
        public Stream FETCHMULTIPLAYERCHART(AndroidDataContract.MultiPlayer MultiPlayer)
        {
            AndroidDataContract.lstMultiPlayerChart objres = new AndroidDataContract.lstMultiPlayerChart();
            List<AndroidDataContract.MultiPlayer> lstLinep1 = new List<AndroidDataContract.MultiPlayer>();
            List<AndroidDataContract.MultiPlayer> lstLinep2 = new List<AndroidDataContract.MultiPlayer>();
            List<AndroidDataContract.MultiPlayer> lstBarp1 = new List<AndroidDataContract.MultiPlayer>();
            List<AndroidDataContract.MultiPlayer> lstBarp2 = new List<AndroidDataContract.MultiPlayer>();
            List<AndroidDataContract.TeamMultiPlayer> lstteams = new List<AndroidDataContract.TeamMultiPlayer>();
            List<AndroidDataContract.GameMultiPlayer> lstgames = new List<AndroidDataContract.GameMultiPlayer>();
            List<AndroidDataContract.PlayerMultiPlayer> lstplayers = new List<AndroidDataContract.PlayerMultiPlayer>();
            List<AndroidDataContract.AssessmentTestMultiPlayer> lsta = new List<AndroidDataContract.AssessmentTestMultiPlayer>();


            // Only the chart list is created before the try, so it is the one list guaranteed to
            // exist, possibly empty, when the call fails. The other lists are attached at the end.
            objres.lstPlayerCharts = new List<AndroidDataContract.PlayerMultiPlayerChart>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand("AGAPT_MULTIPLAYERCHART_FETCH", conn))
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = MultiPlayer.ClientCode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = MultiPlayer.ModuleId;
                            cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = MultiPlayer.Userreferencecode;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            if (ds != null)
                            {
                                // Table 0 gives games, with their names taken from the GAMEDESC
                                // column.
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    AndroidDataContract.GameMultiPlayer objgames
                                        = new AndroidDataContract.GameMultiPlayer();
                                    objgames.GameCode = dr["GAMECODE"].ToString();
                                    objgames.GameName = dr["GAMEDESC"].ToString();
                                    lstgames.Add(objgames);
                                }

                                // Table 1 gives teams by code and name.
                                foreach (DataRow dr in ds.Tables[1].Rows)
                                {
                                    AndroidDataContract.TeamMultiPlayer objTeam
                                        = new AndroidDataContract.TeamMultiPlayer();

                                    objTeam.Team = dr["TEAMCODE"].ToString();
                                    objTeam.TeamName = dr["TEAMNAME"].ToString();
                                    lstteams.Add(objTeam);
                                }
                                // Table 2 gives players, each with its own team code, game code,
                                // photo value and a recovery label.
                                foreach (DataRow dr in ds.Tables[2].Rows)
                                {
                                    AndroidDataContract.PlayerMultiPlayer objplayers
                                        = new AndroidDataContract.PlayerMultiPlayer();

                                    objplayers.Player = dr["ATHLETECODE"].ToString();
                                    objplayers.PlayerName = dr["ATHLETENAME"].ToString();
                                    objplayers.TeamCode = dr["TEAMCODE"].ToString();
                                    objplayers.playerPhoto = dr["PLAYERPHOTO"].ToString();
                                    objplayers.GameCode = dr["GAMECODE"].ToString();
                                    // This uses the same status mapping as the single-player
                                    // fetch. Zero is Fit to Play, below 50 is Under Rehab, 50 and
                                    // above is Injured, and a non-integer value throws and fails
                                    // the reply.
                                    if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) == 0)
                                    {
                                        objplayers.RecoveryStatus = "Fit to Play"; objplayers.StatusColor = "#1b7b0eed";
                                    }
                                    else if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50)
                                    {
                                        objplayers.RecoveryStatus = "Under Rehab"; objplayers.StatusColor = "#f19f11db";
                                    }
                                    else if (!(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50))
                                    {
                                        objplayers.RecoveryStatus = "Injured"; objplayers.StatusColor = "#e65232fc";
                                    }
                                    lstplayers.Add(objplayers);
                                }
                                // Table 3 gives the assessment tests by code and display name.
                                foreach (DataRow dr in ds.Tables[3].Rows)
                                {
                                    AndroidDataContract.AssessmentTestMultiPlayer objtest
                                        = new AndroidDataContract.AssessmentTestMultiPlayer();
                                    objtest.TestCode = dr["TESTCODE"].ToString();
                                    objtest.TestName = dr["TESTNAME"].ToString();
                                    lsta.Add(objtest);
                                }
                                // Charts are numbered from 1 in the order the procedure returns
                                // them, with no stored name read. Three rows become GROUP1, GROUP2
                                // and GROUP3, each keeping its own chart code.
                                int count = 1;
                                foreach (DataRow dr in ds.Tables[4].Rows)
                                {
                                    AndroidDataContract.PlayerMultiPlayerChart workload = new
                                           AndroidDataContract.PlayerMultiPlayerChart();
                                    workload.Chartcode = dr["CHARTCODE"].ToString();
                                    workload.Chartname = "GROUP" + count;
                                    objres.lstPlayerCharts.Add(workload);
                                    count += 1;
                                }
                                // The game, team, player and test lists are attached only after
                                // all five tables have mapped.
                                objres.Status = true;
                                objres.GameMultiPlayer = lstgames;
                                objres.TeamMultiPlayers = lstteams;
                                objres.PlayerMultiPlayers = lstplayers;
                                objres.AssessmentTests = lsta;

                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // The message text is returned instead of an exception, and only lstPlayerCharts
                // is guaranteed to exist in this reply.
                objres.Status = false;
                objres.Message = Ex.Message;
            }

            return CommonUtils.WriteJson(objres);
        }
        #endregion
    }
}
