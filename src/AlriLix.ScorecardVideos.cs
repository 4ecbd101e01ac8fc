/*
 * Serves scorecard data for one match by running a single stored procedure per call against the
 * ConMatchCenter connection. Each method reshapes the procedure's result sets into data-contract
 * objects, which CommonUtils.WriteJson turns into the returned stream. Every method follows the
 * same path: open a using-scoped connection, build a stored-procedure command with string
 * parameters, let a SqlDataAdapter fill a DataSet, walk each result table by position into its own
 * list, attach the lists to one container object, and serialize it. Result tables are read by
 * index, so each method depends on its procedure returning the sets in a fixed order. The methods
 * share no state beyond the connection string, and none has to be called before another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ALRILIX;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Linq;
using System.ServiceModel.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns clip lists for one batter in one innings, taken from five result sets in the
        /// order fours, sixes, wickets, runs and balls. Each entry pairs a BALLNAME with an .mp4
        /// file name derived from the stored VIDEOFILE.
        /// </summary>
        public Stream GETSCORECARDBATTINGVIDEOFILEPATH(string PLAYERCODE, string MATCHCODE, string Inngs)
        {
            try
            {
                // The connection is never opened explicitly. SqlDataAdapter.Fill opens a closed
                // connection for the query and closes it again, and the using block disposes it
                // even when row mapping throws.
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    DataContract.ScoreCardVideoFilePath RetscVideoPath = new DataContract.ScoreCardVideoFilePath();
                    // Each result set gets its own list so that each ends up on its own property
                    // of the container. A set with no rows leaves its list empty rather than null.
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBFP = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBSP = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBWP = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBRP = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBBP = new List<DataContract.ScoreCardVideoFilePathValues>();
                    SqlCommand ObjCmd = new SqlCommand("SP_APT_SCORECARD_FETCHVIDEOFILEPATH", ObjConnection);
                    ObjCmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // The competition code is always sent as an empty string, so here the
                    // procedure is filtered only by striker, match and innings.
                    ObjCmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = "";
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    ObjCmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = Inngs;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);
                    // Setting CommandType after the adapter is built still takes effect. The
                    // adapter holds this same command object and reads it only when Fill runs.
                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    // Fill adds one DataTable per SELECT the procedure returns, named Table,
                    // Table1 and so on, in the order the procedure emits them.
                    ObjAdapter.Fill(ObjDs);
                    // Table 0 is taken as the fours. Mapping is purely by position, so reordering
                    // the SELECTs in the procedure would move clips into the wrong list without
                    // any error.
                    if (ObjDs.Tables[0] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBFP;
                        // The variable is declared once outside the loop, but each iteration
                        // assigns a new instance, so every list entry is a distinct object.
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            objScVideoBFP = new DataContract.ScoreCardVideoFilePathValues();
                            // The last four characters are cut off whatever they are, and then
                            // .mp4 is appended. For example, 'clip.avi' has length 8, so Remove(4,
                            // 4) leaves 'clip', giving 'clip.mp4'. A value shorter than four
                            // characters, including the empty string that DBNull renders, makes
                            // Remove throw ArgumentOutOfRangeException, which ends the whole call.
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBFP.VIDEOFILE = vfile + ".mp4";
                            objScVideoBFP.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBFP.Add(objScVideoBFP);
                        }
                    }
                    // Table 1 holds the sixes and gets the same extension rewrite.
                    if (ObjDs.Tables[1] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBSP;
                        foreach (DataRow dr in ObjDs.Tables[1].Rows)
                        {
                            objScVideoBSP = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBSP.VIDEOFILE = vfile + ".mp4";
                            objScVideoBSP.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBSP.Add(objScVideoBSP);
                        }
                    }
                    // Table 2 holds the wickets.
                    if (ObjDs.Tables[2] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBWP;
                        foreach (DataRow dr in ObjDs.Tables[2].Rows)
                        {
                            objScVideoBWP = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBWP.VIDEOFILE = vfile + ".mp4";
                            objScVideoBWP.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBWP.Add(objScVideoBWP);
                        }
                    }
                    // Table 3 feeds the runs list.
                    if (ObjDs.Tables[3] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBRP;
                        foreach (DataRow dr in ObjDs.Tables[3].Rows)
                        {
                            objScVideoBRP = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBRP.VIDEOFILE = vfile + ".mp4";
                            objScVideoBRP.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBRP.Add(objScVideoBRP);
                        }
                    }
                    // Table 4 feeds the balls list, the last of the five sets this method reads.
                    if (ObjDs.Tables[4] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBBP;
                        foreach (DataRow dr in ObjDs.Tables[4].Rows)
                        {
                            objScVideoBBP = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBBP.VIDEOFILE = vfile + ".mp4";
                            objScVideoBBP.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBBP.Add(objScVideoBBP);
                        }
                    }
                    // Only the five batting properties are set here. The Bowler-suffixed lists on
                    // the same contract type are left as the contract initializes them.
                    RetscVideoPath.lstScoreCardVideoFilePathValuesFours = lstScVideoBFP;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesSixes = lstScVideoBSP;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesWickets = lstScVideoBWP;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesRuns = lstScVideoBRP;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesBalls = lstScVideoBBP;
                    // Serialization happens while the connection is still in scope, but the lists
                    // are already fully built, so nothing in the output depends on the open
                    // connection.
                    return CommonUtils.WriteJson(RetscVideoPath);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the SqlException or mapping error exactly as it was raised.
                throw;
            }
        }

        public Stream GETSCORECARDBATTINGVIDEOFILEPATH_BOWLER(string PLAYERCODE, string MATCHCODE, string Inngs)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    DataContract.ScoreCardVideoFilePath RetscVideoPath = new DataContract.ScoreCardVideoFilePath();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBFPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBSPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBWPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBORPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBDORPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();
                    // There are six lists here against five in the batting method: overs and dots
                    // take the place of the batting method's balls set.
                    List<DataContract.ScoreCardVideoFilePathValues> lstScVideoBRPBowler = new List<DataContract.ScoreCardVideoFilePathValues>();


                    SqlCommand ObjCmd = new SqlCommand("SP_APT_SCORECARD_FETCHVIDEOFILEPATH_BOWLING", ObjConnection);
                    ObjCmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    ObjCmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = "";
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    ObjCmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = Inngs;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);
                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    ObjAdapter.Fill(ObjDs);
                    // Table 0 maps to the bowler's fours, table 1 to sixes, table 2 to wickets,
                    // table 3 to overs, table 4 to dots and table 5 to runs, matching the property
                    // assignments below.
                    if (ObjDs.Tables[0] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBFPBowler;
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            objScVideoBFPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            // Same rewrite as the batting clips. For example, 'over3.wmv' has
                            // length 9, Remove(5, 4) leaves 'over3', and the result is
                            // 'over3.mp4'.
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBFPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBFPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBFPBowler.Add(objScVideoBFPBowler);
                        }
                    }
                    if (ObjDs.Tables[1] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBSPBowler;
                        foreach (DataRow dr in ObjDs.Tables[1].Rows)
                        {
                            objScVideoBSPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBSPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBSPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBSPBowler.Add(objScVideoBSPBowler);
                        }
                    }
                    if (ObjDs.Tables[2] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBWPBowler;
                        foreach (DataRow dr in ObjDs.Tables[2].Rows)
                        {
                            objScVideoBWPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBWPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBWPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBWPBowler.Add(objScVideoBWPBowler);
                        }
                    }
                    if (ObjDs.Tables[3] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBORPBowler;
                        foreach (DataRow dr in ObjDs.Tables[3].Rows)
                        {
                            objScVideoBORPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBORPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBORPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBORPBowler.Add(objScVideoBORPBowler);
                        }
                    }
                    if (ObjDs.Tables[4] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBDORPBowler;
                        foreach (DataRow dr in ObjDs.Tables[4].Rows)
                        {
                            objScVideoBDORPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBDORPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBDORPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBDORPBowler.Add(objScVideoBDORPBowler);
                        }
                    }
                    // Table 5 is the sixth result set, so the procedure has to return all six for
                    // this method to reach serialization.
                    if (ObjDs.Tables[5] != null)
                    {
                        DataContract.ScoreCardVideoFilePathValues objScVideoBRPBowler;
                        foreach (DataRow dr in ObjDs.Tables[5].Rows)
                        {
                            objScVideoBRPBowler = new DataContract.ScoreCardVideoFilePathValues();
                            string vfile = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScVideoBRPBowler.VIDEOFILE = vfile + ".mp4";
                            objScVideoBRPBowler.BALLNAME = dr["BALLNAME"].ToString();
                            lstScVideoBRPBowler.Add(objScVideoBRPBowler);
                        }
                    }
                    // Only the Bowler-suffixed properties are filled here. The same
                    // ScoreCardVideoFilePath type therefore carries either batting or bowling
                    // lists, depending on which method produced it.
                    RetscVideoPath.lstScoreCardVideoFilePathValuesFoursBowler = lstScVideoBFPBowler;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesSixesBowler = lstScVideoBSPBowler;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesWicketsBowler = lstScVideoBWPBowler;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesOversBowler = lstScVideoBORPBowler;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesDotsBowler = lstScVideoBDORPBowler;
                    RetscVideoPath.lstScoreCardVideoFilePathValuesRunsBowler = lstScVideoBRPBowler;
                    return CommonUtils.WriteJson(RetscVideoPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a player's counts of dots, ones, twos, threes, fours and sixes for one innings.
        /// Table 0 feeds the batting list and table 1 the bowling list, and both are serialized in
        /// one ScoreCardRunsCount object.
        /// </summary>
        public Stream GETSCORECARDRUNSWISETOTALCOUNT(string PLAYERCODE, string MATCHCODE, string Inngs)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    // The variable name RetscVideoPath is reused, but here it holds run counts
                    // rather than clip paths.
                    DataContract.ScoreCardRunsCount RetscVideoPath = new DataContract.ScoreCardRunsCount();
                    List<DataContract.ScoreCardRunsCountValues> lstScVideoBRWP = new List<DataContract.ScoreCardRunsCountValues>();
                    List<DataContract.ScoreCardRunsCountValues> lstScVideoBRWPBowling = new List<DataContract.ScoreCardRunsCountValues>();
                    SqlCommand ObjCmd = new SqlCommand("SP_APT_SCORECARD_FETCHRUNSBYITSNUMBER", ObjConnection);
                    ObjCmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    ObjCmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = "";
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    ObjCmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = Inngs;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);
                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    ObjAdapter.Fill(ObjDs);
                    // Each row becomes one ScoreCardRunsCountValues. The counts stay strings
                    // exactly as ToString renders them, so a NULL column arrives as an empty
                    // string rather than zero.
                    if (ObjDs.Tables[0] != null)
                    {
                        DataContract.ScoreCardRunsCountValues objScVideoBRWP;
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            objScVideoBRWP = new DataContract.ScoreCardRunsCountValues();
                            // The column names are plural for DOTS, ONES and TWOS but singular for
                            // THREE, FOUR and SIX. The contract properties follow the same
                            // pattern, so a rename on either side must be matched on the other.
                            objScVideoBRWP.DOTS = dr["DOTS"].ToString();
                            objScVideoBRWP.ONES = dr["ONES"].ToString();
                            objScVideoBRWP.TWOS = dr["TWOS"].ToString();
                            objScVideoBRWP.THREE = dr["THREE"].ToString();
                            objScVideoBRWP.FOUR = dr["FOUR"].ToString();
                            objScVideoBRWP.SIX = dr["SIX"].ToString();
                            lstScVideoBRWP.Add(objScVideoBRWP);
                        }
                    }
                    //----bowling tab
                    if (ObjDs.Tables[1] != null)
                    {
                        // The second result set is read with the same column names as the batting
                        // counts.
                        DataContract.ScoreCardRunsCountValues objScVideoBRWPBowling;
                        foreach (DataRow dr in ObjDs.Tables[1].Rows)
                        {
                            objScVideoBRWPBowling = new DataContract.ScoreCardRunsCountValues();
                            objScVideoBRWPBowling.DOTS = dr["DOTS"].ToString();
                            objScVideoBRWPBowling.ONES = dr["ONES"].ToString();
                            objScVideoBRWPBowling.TWOS = dr["TWOS"].ToString();
                            objScVideoBRWPBowling.THREE = dr["THREE"].ToString();
                            objScVideoBRWPBowling.FOUR = dr["FOUR"].ToString();
                            objScVideoBRWPBowling.SIX = dr["SIX"].ToString();
                            lstScVideoBRWPBowling.Add(objScVideoBRWPBowling);
                        }
                    }
                    // Both lists are attached even when empty, so this method never leaves either
                    // property unset.
                    RetscVideoPath.lstScoreCardRunsCountsBatting = lstScVideoBRWP;
                    RetscVideoPath.lstScoreCardRunsCountsBowling = lstScVideoBRWPBowling;
                    return CommonUtils.WriteJson(RetscVideoPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the status text for one match. Every row of the first result set becomes one
        /// entry, so a procedure that returns a single row produces a one-element list.
        /// </summary>
        public Stream GETSCORECARDMATCHRESULT(string MATCHCODE)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    DataContract.SCMatchStatus RetscVideoPath = new DataContract.SCMatchStatus();
                    List<DataContract.SCMatchStatusValues> lstScVideoMS = new List<DataContract.SCMatchStatusValues>();

                    // Only @MATCHCODE is supplied. Unlike the player-level methods, this command
                    // has no innings, striker or competition parameter.
                    SqlCommand ObjCmd = new SqlCommand("SP_APT_FETCHSCORECARDMATCHSTATUS", ObjConnection);
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);
                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    ObjAdapter.Fill(ObjDs);
                    if (ObjDs.Tables[0] != null)
                    {
                        DataContract.SCMatchStatusValues objScVideoMS;
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            objScVideoMS = new DataContract.SCMatchStatusValues();
                            // MATCHSTATUS is copied as text, with no parsing or checking here.
                            objScVideoMS.MatchStatus = dr["MATCHSTATUS"].ToString();
                            lstScVideoMS.Add(objScVideoMS);
                        }
                    }
                    RetscVideoPath.lstMatchResult = lstScVideoMS;
                    return CommonUtils.WriteJson(RetscVideoPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one row per bowler faced by a batter in one innings, with RUNS, BALLS, DOTS,
        /// BEATEN, UNCOMFORT, FF and BF values. The rows go on the lstRunsCountAgainstBowler
        /// property of a ScoreCardRunsCount.
        /// </summary>
        public Stream GETSCORECARDRUNSAGAINSTEACHBOWLER(string PLAYERCODE, string MATCHCODE, string INNGS)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    // This is the same ScoreCardRunsCount type the runs-wise count call returns,
                    // but only the bowler list is set. The batting and bowling count lists are
                    // left as the contract initializes them.
                    DataContract.ScoreCardRunsCount RetscVideoPath = new DataContract.ScoreCardRunsCount();
                    List<DataContract.ScoreCardRunsAgainstBowler> lstScVideoMC = new List<DataContract.ScoreCardRunsAgainstBowler>();

                    SqlCommand ObjCmd = new SqlCommand("SP_APT_SCORECARD_RUNSAGAINSTEACHBOWLER", ObjConnection);
                    ObjCmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    ObjCmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = "";
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    ObjCmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNGS;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);
                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    ObjAdapter.Fill(ObjDs);
                    if (ObjDs.Tables[0] != null)
                    {
                        DataContract.ScoreCardRunsAgainstBowler objScVideoMC;
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            objScVideoMC = new DataContract.ScoreCardRunsAgainstBowler();
                            objScVideoMC.BOWLERNAME = dr["BOWLERNAME"].ToString();
                            objScVideoMC.RUNS = dr["RUNS"].ToString();
                            objScVideoMC.BALLS = dr["BALLS"].ToString();
                            // On these lines the source and target names differ: column DOT fills
                            // DOTS, and column UNC fills UNCOMFORT. A column rename in the
                            // procedure must be matched here by its source name.
                            objScVideoMC.DOTS = dr["DOT"].ToString();
                            objScVideoMC.BEATEN = dr["BEATEN"].ToString();
                            objScVideoMC.UNCOMFORT = dr["UNC"].ToString();
                            objScVideoMC.FF = dr["FF"].ToString();
                            objScVideoMC.BF = dr["BF"].ToString();
                            lstScVideoMC.Add(objScVideoMC);
                        }
                    }
                    RetscVideoPath.lstRunsCountAgainstBowler = lstScVideoMC;
                    return CommonUtils.WriteJson(RetscVideoPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the fielding summary for one innings from three result sets: fielders with any
        /// positive count, fielders with any negative count, and one row per dropped catch. Only
        /// MATCHCODE and INNGS are bound to the command.
        /// </summary>
        public Stream LOADFIELDSUMMARY(string MATCHCODE, string MATCHSTATUS, string INNGS)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    DataContract.SCMatchStatus RetFieldSummary = new DataContract.SCMatchStatus();
                    List<DataContract.FieldingSummaryPositive> lstfieldingPositive = new List<DataContract.FieldingSummaryPositive>();
                    List<DataContract.FieldingSummaryNegative> lstfieldingNegative = new List<DataContract.FieldingSummaryNegative>();
                    List<DataContract.FieldingSummaryCatchDrop> lstfieldingCatchDrop = new List<DataContract.FieldingSummaryCatchDrop>();

                    // Despite the variable names, this one command and DataSet supply all three
                    // lists, not only the positive one.
                    SqlCommand ObjCmdfieldingPositive = new SqlCommand("SP_APT_FETCHFIELDSUMMRY", ObjConnection);
                    ObjCmdfieldingPositive.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    ObjCmdfieldingPositive.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNGS;
                    SqlDataAdapter ObjAdapterfieldingPositive = new SqlDataAdapter(ObjCmdfieldingPositive);
                    ObjCmdfieldingPositive.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDsfieldingPositive = new DataSet();
                    ObjAdapterfieldingPositive.Fill(ObjDsfieldingPositive);

                    // Table 0 is the positive-action set. Its rows are filtered before mapping.
                    if (ObjDsfieldingPositive.Tables[0] != null)
                    {
                        foreach (DataRow dr in ObjDsfieldingPositive.Tables[0].Rows)
                        {
                            DataContract.FieldingSummaryPositive objFieldSumryPostv;
                            // summCount counts how many of the checked columns are above zero, and
                            // it is reset for each row.
                            int summCount = 0;
                            for (int i = 0; i < dr.Table.Columns.Count; i++)
                            {
                                // The check is by position: columns 2 through 9 are tested, eight
                                // columns in all. The procedure's column order must keep the
                                // counts in those slots, while the mapping below reads by name.
                                if (i >= 2 && i < 10)
                                {
                                    // Each checked cell has to convert with Convert.ToInt32. For
                                    // example, a row with values 0,0,2,0,0,0,0,0 in positions 2 to
                                    // 9 gives summCount 1 and is kept.
                                    if (Convert.ToInt32(dr[i]) > 0) { summCount++; }
                                }
                            }
                            // A row whose checked columns are all zero is dropped, so a fielder
                            // with no recorded positive count does not appear in the list.
                            if (summCount > 0)
                            {
                                objFieldSumryPostv = new DataContract.FieldingSummaryPositive();
                                objFieldSumryPostv.FielderCode = dr["FIELDERCODE"].ToString();
                                objFieldSumryPostv.FielderName = dr["FIELDER"].ToString();
                                objFieldSumryPostv.Caught = dr["CAUGHT"].ToString();
                                objFieldSumryPostv.ChaseStop = dr["CHASESTOP"].ToString();
                                objFieldSumryPostv.DirectHit = dr["DIRECTHIT"].ToString();
                                objFieldSumryPostv.DiveStop = dr["DIVEANDSTOP"].ToString();
                                objFieldSumryPostv.GoodThrow = dr["GOODTHROW"].ToString();
                                objFieldSumryPostv.PickThrow = dr["PICKTHROW"].ToString();
                                objFieldSumryPostv.RelayThrow = dr["RELAYTHROW"].ToString();
                                objFieldSumryPostv.SlideStop = dr["SLIDESTOP"].ToString();
                                objFieldSumryPostv.WellKept = dr["WELLKEPT"].ToString();
                                lstfieldingPositive.Add(objFieldSumryPostv);
                            }
                        }
                    }

                    // Table 1 is the negative-action set, filtered the same way over a shorter
                    // range of columns.
                    if (ObjDsfieldingPositive.Tables[1] != null)
                    {
                        foreach (DataRow dr in ObjDsfieldingPositive.Tables[1].Rows)
                        {
                            DataContract.FieldingSummaryNegative objFieldSumryNgr;
                            int summCount = 0;
                            for (int i = 0; i < dr.Table.Columns.Count; i++)
                            {
                                // This filter checks only positions 2 through 6, five columns. A
                                // row with 0,1,0,0,0 there gives summCount 1 and is kept, while
                                // all zeros drops it.
                                if (i >= 2 && i < 7)
                                {
                                    if (Convert.ToInt32(dr[i]) > 0) { summCount++; }
                                }
                            }
                            if (summCount > 0)
                            {
                                objFieldSumryNgr = new DataContract.FieldingSummaryNegative();
                                objFieldSumryNgr.FielderCode = dr["FIELDERCODE"].ToString();
                                objFieldSumryNgr.FielderName = dr["FIELDER"].ToString();
                                objFieldSumryNgr.CatchDrop = dr["CATCHDROP"].ToString();
                                objFieldSumryNgr.DiveMiss = dr["DIVEMISS"].ToString();
                                objFieldSumryNgr.Fumble = dr["FUMBLE"].ToString();
                                objFieldSumryNgr.MisField = dr["MISSFIELD"].ToString();
                                objFieldSumryNgr.RunOutMiss = dr["RUNOUTMISS"].ToString();
                                objFieldSumryNgr.ThrowaatStumps = dr["THROWSTUMPS"].ToString();
                                lstfieldingNegative.Add(objFieldSumryNgr);
                            }
                        }
                    }

                    // Catch drops are not filtered: every row of the third result set becomes one
                    // entry.
                    if (ObjDsfieldingPositive.Tables[2] != null)
                    {
                        foreach (DataRow dr in ObjDsfieldingPositive.Tables[2].Rows)
                        {
                            DataContract.FieldingSummaryCatchDrop objFieldSumryCD;
                            objFieldSumryCD = new DataContract.FieldingSummaryCatchDrop();
                            objFieldSumryCD.FielderCode = dr["FIELDERCODE"].ToString();
                            // The name column is FIELDERNAME here, whereas the other two sets use
                            // FIELDER.
                            objFieldSumryCD.FielderName = dr["FIELDERNAME"].ToString();
                            objFieldSumryCD.BatsmanCode = dr["BATSMANCODE"].ToString();
                            objFieldSumryCD.BatsmanName = dr["BATSMANNAME"].ToString();
                            objFieldSumryCD.BowlerCode = dr["BOWLERCODE"].ToString();
                            objFieldSumryCD.BowlerName = dr["BOWLERNAME"].ToString();
                            // Over and ball are joined with a dot, so OVERNOS 12 and BALLNOS 3
                            // give '12.3'. Both parts stay text, so no rounding or padding is
                            // applied.
                            objFieldSumryCD.DropOverNo = dr["OVERNOS"].ToString() + "." + dr["BALLNOS"].ToString();
                            objFieldSumryCD.Region = dr["REGION"].ToString();
                            objFieldSumryCD.BScoreOnDrop = dr["BATSMANSCORE"].ToString();
                            objFieldSumryCD.BScoreFinal = dr["BATSMANFINALCORE"].ToString();
                            // Team score and wickets at the drop are joined with a slash:
                            // TEAMSCORE 145 and WICKETS 3 give '145/3'.
                            objFieldSumryCD.TeamScoreOnDrop = dr["TEAMSCORE"].ToString() + "/" + dr["WICKETS"].ToString();
                            objFieldSumryCD.FOW = dr["FOW"].ToString();
                            objFieldSumryCD.WicketNo = dr["WKTNO"].ToString();
                            objFieldSumryCD.Partnership = dr["PARTNERSHIP"].ToString();
                            lstfieldingCatchDrop.Add(objFieldSumryCD);
                        }
                    }
                    // The three lists travel on an SCMatchStatus object, the same type
                    // GETSCORECARDMATCHRESULT returns, with only the fielding properties set here.
                    RetFieldSummary.lstFieldingPositive = lstfieldingPositive;
                    RetFieldSummary.lstFieldingNegative = lstfieldingNegative;
                    RetFieldSummary.lstFieldingCatchDrop = lstfieldingCatchDrop;
                    return CommonUtils.WriteJson(RetFieldSummary);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Splits players into two team lists for the batting KPI view. The first result set lists
        /// teams, the second lists players with their TEAMCODE, and each player is placed by the
        /// team row it matches.
        /// </summary>
        public Stream LOADBATTINGKPI(string MATCHCODE, string MATCHSTATUS)
        {
            try
            {
                using (SqlConnection ObjConnection = new SqlConnection(ConMatchCenter))
                {
                    DataContract.KPIDetails RetKPIDetails = new DataContract.KPIDetails();
                    List<DataContract.KPIPlayerTeam> lstKPIPlayerTeamA = new List<DataContract.KPIPlayerTeam>();
                    List<DataContract.KPIPlayerTeam> lstKPIPlayerTeamB = new List<DataContract.KPIPlayerTeam>();

                    SqlCommand ObjCmd = new SqlCommand("SP_APT_FETCHBATTINGKPI", ObjConnection);
                    ObjCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    // MATCHSTATUS is passed to the procedure unchanged as text.
                    ObjCmd.Parameters.Add("@MATCHSTATUS", SqlDbType.NVarChar).Value = MATCHSTATUS;
                    SqlDataAdapter ObjAdapter = new SqlDataAdapter(ObjCmd);

                    ObjCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ObjDs = new DataSet();
                    ObjAdapter.Fill(ObjDs);
                    if (ObjDs.Tables[0] != null)
                    {
                        // countPlayers counts team rows, not players. It starts at 1 and rises
                        // once per team row, so only the first team row's players go to list A.
                        int countPlayers = 1;
                        foreach (DataRow dr in ObjDs.Tables[0].Rows)
                        {
                            DataContract.KPIPlayerTeam objKPIPlayerTeam;
                            // For each team row the whole player table is scanned, so the work is
                            // teams times players: with 2 teams and 22 players that is 44
                            // comparisons.
                            if (ObjDs.Tables[1] != null)
                            {
                                foreach (DataRow dr1 in ObjDs.Tables[1].Rows)
                                {
                                    // TEAMCODE values are compared with string ==, which is
                                    // ordinal. Any difference in case or trailing spaces keeps a
                                    // player out of that team's list.
                                    if (dr["TEAMCODE"].ToString() == dr1["TEAMCODE"].ToString())
                                    {
                                        objKPIPlayerTeam = new DataContract.KPIPlayerTeam();
                                        objKPIPlayerTeam.PlayerCode = dr1["PLAYERCODE"].ToString();
                                        objKPIPlayerTeam.PlayerName = dr1["PLAYERNAME"].ToString();
                                        objKPIPlayerTeam.TeamCode = dr1["TEAMCODE"].ToString();
                                        objKPIPlayerTeam.TeamName = dr1["TEAMNAME"].ToString();
                                        // With team rows T1 then T2, T1's players go to
                                        // lstKPIPlayerTeamA and T2's go to lstKPIPlayerTeamB. A
                                        // third or later team row would also add its players to
                                        // list B.
                                        if (countPlayers == 1)
                                            lstKPIPlayerTeamA.Add(objKPIPlayerTeam);
                                        else
                                            lstKPIPlayerTeamB.Add(objKPIPlayerTeam);
                                    }
                                }
                            }
                            // The counter rises even when no player matched, so a team row with no
                            // players still pushes the next team into list B.
                            countPlayers++;
                        }
                    }
                    // A player whose TEAMCODE matches no team row is added to neither list.
                    RetKPIDetails.lstKPIPlayerTeamA = lstKPIPlayerTeamA;
                    RetKPIDetails.lstKPIPlayerTeamB = lstKPIPlayerTeamB;
                    return CommonUtils.WriteJson(RetKPIDetails);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
