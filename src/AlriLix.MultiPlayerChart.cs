/*
 * Runs one stored procedure that returns four result sets for a multi-player assessment chart and
 * reshapes them into a single lstMultiPlayerChart object, which is written out as a JSON stream.
 * The first two result sets become team and assessment-test lists. The third result set feeds the
 * bar series and the fourth the line series. Each series is stored three ways: as MultiPlayer
 * objects, as name/value object pairs, and as parallel lists of rounded values and athlete-name
 * axis labels. Any exception is caught and reported inside the same response object instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.IO;
using System.Web.SessionState;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Transactions;
using System.Data.SqlClient;
using System.Net.Mime;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Web.Mail;
using ALRILIX.AndroidDataContract;
using Microsoft.SqlServer.Server;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        #region "Multiplayer Chart"
        /// <summary>
        /// Every call produces a JSON stream: Status is true with the chart data on success, or
        /// false with the exception message on failure.
        /// </summary>
        public Stream MULTIPLAYERCHART(MultiPlayer MultiPlayer)
        {
            int count = 0;
            lstMultiPlayerChart Output = new lstMultiPlayerChart();
            List<MultiPlayer> multiplayerLineNormallst = new List<MultiPlayer>();
            List<MultiPlayer> multiplayerLineAVGlst = new List<MultiPlayer>();
            List<MultiPlayer> multiplayerLineLowlst = new List<MultiPlayer>();
            List<MultiPlayer> multiplayerBarlst = new List<MultiPlayer>();
            List<MultiPlayerListChartBar> lstmultiplayerlist = new List<MultiPlayerListChartBar>();
            List<MultiPlayerListChartLine> lstmultiplayerlinelist = new List<MultiPlayerListChartLine>();
            List<TeamMultiPlayer> teamMultiPlayers = new List<TeamMultiPlayer>();
            List<AssessmentTestMultiPlayer> assessmentTestMultiPlayers = new List<AssessmentTestMultiPlayer>();
            List<int> Tickskey = new List<int>();
            List<string> Tickvalue = new List<string>();

            // Each entry is a two-element array holding an athlete name (string) and a total
            // (decimal), so a row becomes, for example, { "A", 42.5m }.
            List<object[]> lineListValue = new List<object[]>();
            List<object[]> barvalue = new List<object[]>();

            try
            {
                using (SqlConnection destinationConnection = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_MULTIPLAYERCHART", destinationConnection);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Zero removes the command timeout, so a slow procedure call waits until it
                    // finishes rather than failing after the default 30 seconds.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = MultiPlayer.ClientCode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPEBARCODE", SqlDbType.NVarChar).Value = MultiPlayer.AssessmentTestTypeBarCode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPELINECODE", SqlDbType.NVarChar).Value = MultiPlayer.AssessmentTestTypeLineCode;
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = MultiPlayer.FromDate;
                    // All selected players are passed through one NVarChar parameter, so the
                    // procedure receives them as a single string value.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = MultiPlayer.PlayerCodes;

                    DataSet ds = new DataSet();

                    // Fill opens and closes the connection itself, and it adds one DataTable per
                    // result set in the order the procedure returns them.
                    adapter.Fill(ds);

                    // The code below reads Tables[0] through Tables[3] by position. If the
                    // procedure returns fewer than four result sets, the indexer throws and the
                    // catch block reports the error.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        TeamMultiPlayer teamMultiPlayer = new TeamMultiPlayer();
                        teamMultiPlayer.TeamCode = row["TEAMCODE"].ToString();
                        teamMultiPlayer.TeamName = row["TEAMNAME"].ToString();
                        teamMultiPlayers.Add(teamMultiPlayer);
                    }

                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        AssessmentTestMultiPlayer assessmentTestMultiPlayer = new AssessmentTestMultiPlayer();
                        assessmentTestMultiPlayer.TestCode = row["TESTCODE"].ToString();
                        assessmentTestMultiPlayer.TestName = row["TESTNAME"].ToString();
                        assessmentTestMultiPlayers.Add(assessmentTestMultiPlayer);
                    }
                    // Both x and PlayerName are filled from ATHLETENAME, so the chart label and
                    // the player name are the same value.
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        MultiPlayer multiplayer = new MultiPlayer();
                        multiplayer.x = row["ATHLETENAME"].ToString();
                        multiplayer.y = row["TOTALVALUE"].ToString();
                        multiplayer.PlayerCode = row["PLAYERCODE"].ToString();
                        multiplayer.PlayerName = row["ATHLETENAME"].ToString();
                        multiplayerBarlst.Add(multiplayer);
                    }

                    // The fourth result set has the same columns as the third, but its rows go to
                    // the normal-line list instead of the bar list.
                    foreach (DataRow row in ds.Tables[3].Rows)
                    {
                        MultiPlayer multiplayer = new MultiPlayer();
                        multiplayer.x = row["ATHLETENAME"].ToString();
                        multiplayer.y = row["TOTALVALUE"].ToString();
                        multiplayer.PlayerCode = row["PLAYERCODE"].ToString();
                        multiplayer.PlayerName = row["ATHLETENAME"].ToString();
                        multiplayerLineNormallst.Add(multiplayer);
                    }

                    MultiPlayerListChartLine obj4 = new MultiPlayerListChartLine();
                    // The loops count with the shared count variable, which is reset to 0 at the
                    // start of each loop.
                    for (count = 0; count < ds.Tables[2].Rows.Count; count++)
                    {
                        object[] NameValue = new object[2];
                        NameValue[0] = ds.Tables[2].Rows[count]["ATHLETENAME"].ToString();
                        // A DBNull total converts to an empty string, and Convert.ToDecimal throws
                        // on it, so a single null TOTALVALUE makes the whole call return Status
                        // false.
                        NameValue[1] = Convert.ToDecimal(ds.Tables[2].Rows[count]["TOTALVALUE"].ToString());
                        lineListValue.Add(NameValue);
                    }
                    lstmultiplayerlinelist.Add(obj4);

                    MultiPlayerListChartBar objbar = new MultiPlayerListChartBar();

                    for (count = 0; count < ds.Tables[3].Rows.Count; count++)
                    {
                        object[] NameValue = new object[2];
                        NameValue[0] = ds.Tables[3].Rows[count]["ATHLETENAME"].ToString();
                        NameValue[1] = Convert.ToDecimal(ds.Tables[3].Rows[count]["TOTALVALUE"].ToString());
                        barvalue.Add(NameValue);
                    }
                    lstmultiplayerlist.Add(objbar);

                    // These lists are assigned to Output before they are filled, so if the loops
                    // below fail partway, Output already holds the rows added so far.
                    Output.BarValuelst = new List<string>();
                    Output.LineValuelst = new List<string>();

                    Output.xAxisBars = new List<string>();
                    Output.xAxisLines = new List<string>();
                    List<FirstChart> Data = new List<FirstChart>();

                    List<string> BarValuelst = new List<string>();
                    List<string> LineValuelst = new List<string>();
                    if (ds != null)
                    {
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {                           
                           
                            // Math.Round on a decimal uses banker's rounding by default, so 12.345
                            // becomes 12.34 and 12.355 becomes 12.36.
                            decimal ChartValue = Math.Round(Convert.ToDecimal(row["TOTALVALUE"].ToString()), 2);
                            
                            Output.BarValuelst.Add(ChartValue.ToString());
                            Output.xAxisBars.Add(row["ATHLETENAME"].ToString());
                        }

                        foreach (DataRow row in ds.Tables[3].Rows)
                        {
                            decimal ChartValue = Math.Round(Convert.ToDecimal(row["TOTALVALUE"].ToString()), 2);
                            
                            Output.LineValuelst.Add(ChartValue.ToString());
                            Output.xAxisLines.Add(row["ATHLETENAME"].ToString());
                        }
                    }

                    // BarValue receives the pairs built from the third result set, and LineValue
                    // receives the pairs built from the fourth.
                    Output.BarValue = lineListValue;
                    Output.LineValue = barvalue;
                    Output.Tickskey = Tickskey;
                    Output.Tickvalue = Tickvalue;
                    // Status is set to true only after every table has been read and converted
                    // without an exception.
                    Output.Status = true;
                    Output.MultiPlayerLineNormal = multiplayerLineNormallst;
                    Output.MultiPlayerLineAVG = multiplayerLineAVGlst;
                    Output.MultiPlayerLineLow = multiplayerLineLowlst;
                    Output.MultiPlayerBar = multiplayerBarlst;
                    Output.TeamMultiPlayers = teamMultiPlayers;
                    Output.AssessmentTests = assessmentTestMultiPlayers;
                    Output.lstMultiPlayerChart1 = lstmultiplayerlist;
                    Output.lstMultiPlayerChart2 = lstmultiplayerlinelist;
                }
            }
            catch (Exception ex)
            {
                // Only the status and message are set here. Any properties assigned before the
                // failure keep their values and are still serialised.
                Output.Status = false;
                Output.Message = ex.Message;
            }
            // The return sits outside the try block, so the success path and the error path both
            // produce their stream through the same serialiser.
            return CommonUtils.WriteJson(Output);
        }
        #endregion
    }
}
