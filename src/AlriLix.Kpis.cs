/*
 * Each public method here runs one stored procedure over the ConMatchCenter connection, fills a
 * DataSet, copies the result tables into DataContract objects, and returns them as JSON through
 * CommonUtils.WriteJson. The batting and bowling methods build a KPIDetails object, and the
 * session summary method builds a SessionSummaryDetails object. Results are read by table position
 * (Tables[0], Tables[1], …) and by column name, so the order and column names of each procedure's
 * result sets are the contract this code depends on. Every value is copied as a string. The
 * methods share no state beyond the connection string, so each call stands alone and they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Performance Tile
        /// <summary>
        /// Builds the batting KPI payload for one player in one match from six result sets of
        /// SP_APT_FETCHBATTINGKPIFORPLAYER: player details, match scores, innings summaries, scores
        /// against each bowler, wagon-wheel segments and pitch-map points, read in that order as
        /// tables 0 to 5.
        /// </summary>
        public Stream LOADBATTINGKPIFORPLAYER(string MATCHCODE, string TEAMCODE, string PLAYERCODE)
        {
            try
            {
                // The using block disposes the connection when the method returns or throws. The
                // connection is never opened here; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again afterwards.
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    // Only the list properties and BatStyle of this KPIDetails are filled by this
                    // method. Its other members keep whatever defaults the DataContract type gives
                    // them.
                    var objAPTPerformanceKPIBat = new DataContract.KPIDetails();
                    var lstKPIPlayerDetails = new List<DataContract.KPIPlayerDetails>();
                    var lstMatchScore = new List<DataContract.KPIPlayerDetails>();
                    var lstKPIMatchScoreSummary = new List<DataContract.KPIMatchScoreSummary>();
                    var lstKPIScoreAgainstBowler = new List<DataContract.KPIScoreAgainstBowler>();
                    var lstSpiderWagonWheelValues = new List<DataContract.SpiderWagonWheelValues>();
                    var lstPitchMapValues = new List<DataContract.PitchMapValues>();

                    // All three arguments are sent as NVarChar parameters, so codes are passed
                    // through as text exactly as received.
                    SqlCommand objAPTPerformanceCmd = new SqlCommand("SP_APT_FETCHBATTINGKPIFORPLAYER", objConnection);
                    objAPTPerformanceCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    objAPTPerformanceCmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    objAPTPerformanceCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    SqlDataAdapter da = new SqlDataAdapter(objAPTPerformanceCmd);
                    // Setting CommandType after building the adapter still takes effect, because
                    // the adapter keeps a reference to this same command object and only executes
                    // it inside Fill.
                    objAPTPerformanceCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill adds one DataTable per result set, in the order the procedure returns
                    // them, so Tables[0] is the first SELECT, Tables[1] the second, and so on.
                    da.Fill(ds);
                    if (ds.Tables[0] != null)
                    {
                       
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.KPIPlayerDetails objKPIPlayerDetails = new DataContract.KPIPlayerDetails();
                            // A NULL column becomes an empty string because DBNull.ToString
                            // returns an empty string. A column name missing from the result set
                            // makes the DataRow indexer throw ArgumentException.
                            objKPIPlayerDetails.PlayerCode = dr["PLAYERCODE"].ToString();
                            objKPIPlayerDetails.PlayerName = dr["PLAYERNAME"].ToString();
                            objKPIPlayerDetails.BatStyle = dr["BATSTYLE"].ToString();
                            objKPIPlayerDetails.BattingStyle = dr["BATTINGSTYLE"].ToString();
                            objKPIPlayerDetails.PlayerRole = dr["PLAYERROLE"].ToString();
                            objKPIPlayerDetails.PlayerPhoto = dr["PHOTO"].ToString();
                            lstKPIPlayerDetails.Add(objKPIPlayerDetails);
                        }                      
                    }
                    if (ds.Tables[1] != null)
                    {
                        
                        // Each row of table 1 gives one score entry keyed by BATSMANCODE, with
                        // RUNS copied as text, so lstMatchScore can hold entries for several
                        // batters and not only PLAYERCODE.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.KPIPlayerDetails objKPIPlayerDetails = new DataContract.KPIPlayerDetails();
                            objKPIPlayerDetails.PlayerCode = dr["BATSMANCODE"].ToString();
                            objKPIPlayerDetails.MatchScore = dr["RUNS"].ToString();
                            lstMatchScore.Add(objKPIPlayerDetails);
                        }
                    }

                    if (ds.Tables[2] != null)
                    {
                      
                        // Table 2 yields one summary per row. Each row carries the team name and
                        // innings number, so a batter who batted twice produces two entries.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            var objKPIMatchScoreSummary = new DataContract.KPIMatchScoreSummary();
                            objKPIMatchScoreSummary.TeamName = dr["TEAMNAME"].ToString();
                            objKPIMatchScoreSummary.InningsNo = dr["INNINGSNO"].ToString();
                            objKPIMatchScoreSummary.Runs = dr["RUNS"].ToString();
                            objKPIMatchScoreSummary.Balls = dr["BALLS"].ToString();
                            objKPIMatchScoreSummary.Dots = dr["DOT"].ToString();
                            objKPIMatchScoreSummary.Beaten = dr["BEATEN"].ToString();
                            objKPIMatchScoreSummary.Unc = dr["UNC"].ToString();
                            objKPIMatchScoreSummary.FF = dr["FF"].ToString();
                            objKPIMatchScoreSummary.BF = dr["BF"].ToString();
                            objKPIMatchScoreSummary.Ones = dr["ONES"].ToString();
                            objKPIMatchScoreSummary.Twos = dr["TWOS"].ToString();
                            objKPIMatchScoreSummary.Threes = dr["THREES"].ToString();
                            objKPIMatchScoreSummary.Fours = dr["FOURS"].ToString();
                            objKPIMatchScoreSummary.Sixs = dr["SIXS"].ToString();
                            objKPIMatchScoreSummary.SR = dr["SR"].ToString();                           
                            lstKPIMatchScoreSummary.Add(objKPIMatchScoreSummary);
                        }
                    }

                    if (ds.Tables[3] != null)
                    {
                        
                        // Each row of table 3 is the player's record against one bowler, including
                        // the innings number and the wicket type, so one bowler can appear once
                        // per innings.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            var objKPIScoreAgainstBowler = new DataContract.KPIScoreAgainstBowler();
                            objKPIScoreAgainstBowler.BowlerCode = dr["BOWLERCODE"].ToString();
                            objKPIScoreAgainstBowler.BowlerName = dr["BOWLERNAME"].ToString();
                            objKPIScoreAgainstBowler.Runs = dr["RUNS"].ToString();
                            objKPIScoreAgainstBowler.Balls = dr["BALLS"].ToString();
                            objKPIScoreAgainstBowler.Dots = dr["DOT"].ToString();
                            objKPIScoreAgainstBowler.Beaten = dr["BEATEN"].ToString();
                            objKPIScoreAgainstBowler.Unc = dr["UNC"].ToString();
                            objKPIScoreAgainstBowler.FF = dr["FF"].ToString();
                            objKPIScoreAgainstBowler.BF = dr["BF"].ToString();
                            objKPIScoreAgainstBowler.Ones = dr["ONES"].ToString();
                            objKPIScoreAgainstBowler.Twos = dr["TWOS"].ToString();
                            objKPIScoreAgainstBowler.Threes = dr["THREES"].ToString();
                            objKPIScoreAgainstBowler.Fours = dr["FOURS"].ToString();
                            objKPIScoreAgainstBowler.Sixs = dr["SIXS"].ToString();
                            objKPIScoreAgainstBowler.SR = dr["SR"].ToString();
                            objKPIScoreAgainstBowler.innsNo = dr["INNINGSNO"].ToString();
                            objKPIScoreAgainstBowler.wktType = dr["WKTTYPE"].ToString();
                            lstKPIScoreAgainstBowler.Add(objKPIScoreAgainstBowler);
                        }
                    }

                    if (ds.Tables[4] != null)
                    {
                        
                        // Each row of table 4 is one wagon-wheel segment: a line from (WWX1, WWY1)
                        // to (WWX2, WWY2) with its colour, runs and sector region code.
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            // BatStyle is copied from the first row of table 0 on every pass,
                            // always with the same value. It is set only when table 4 or table 5
                            // has rows, and it needs table 0 to hold at least one row; otherwise
                            // Rows[0] throws IndexOutOfRangeException.
                            objAPTPerformanceKPIBat.BatStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                            var objSpiderWagonWheelValues = new DataContract.SpiderWagonWheelValues();
                            objSpiderWagonWheelValues.WWX1 = dr["WWX1"].ToString();
                            objSpiderWagonWheelValues.WWX2 = dr["WWX2"].ToString();
                            objSpiderWagonWheelValues.WWY1 = dr["WWY1"].ToString();
                            objSpiderWagonWheelValues.WWY2 = dr["WWY2"].ToString();
                            objSpiderWagonWheelValues.Colour = dr["COLOUR"].ToString();
                            objSpiderWagonWheelValues.Runs = dr["RUNS"].ToString();
                            objSpiderWagonWheelValues.SectorregionCode = dr["SECTORREGIONCODE"].ToString();
                            lstSpiderWagonWheelValues.Add(objSpiderWagonWheelValues);
                        }
                    }
                    if (ds.Tables[5] != null)
                    {
                       
                        // Each row of table 5 is one pitch-map point pair (PMX1, PMY1)–(PMX2,
                        // PMY2) with colour and runs. The BatStyle assignment repeats the one made
                        // for the wagon wheel.
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            objAPTPerformanceKPIBat.BatStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                            var objPitchMapValues = new DataContract.PitchMapValues();
                            objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                            objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                            objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                            objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                            objPitchMapValues.Colour = dr["COLOUR"].ToString();
                            objPitchMapValues.Runs = dr["RUNS"].ToString();
                            lstPitchMapValues.Add(objPitchMapValues);
                        }
                    }

                    // Every list is attached even when its table had no rows, so the JSON carries
                    // empty arrays rather than missing lists.
                    objAPTPerformanceKPIBat.lstKPIPlayerDetails = lstKPIPlayerDetails;
                    objAPTPerformanceKPIBat.lstMatchScore = lstMatchScore;
                    objAPTPerformanceKPIBat.lstKPIMatchScoreSummary = lstKPIMatchScoreSummary;
                    objAPTPerformanceKPIBat.lstKPIScoreAgainstBowler = lstKPIScoreAgainstBowler;
                    objAPTPerformanceKPIBat.lstSpiderWagonWheelValues = lstSpiderWagonWheelValues;
                    objAPTPerformanceKPIBat.lstPitchMapValues = lstPitchMapValues;
                   
                    // The payload is handed to CommonUtils.WriteJson, and the stream it returns is
                    // passed straight back to the caller.
                    return CommonUtils.WriteJson(objAPTPerformanceKPIBat);
                }
            }
            catch (Exception)
            {       
                // A bare throw rethrows the original exception with its stack trace, so SQL or
                // column errors reach the caller unchanged and nothing is logged here.
                throw;
            }

        }


        /// <summary>
        /// Returns the batting figures of one player in one innings, split by day and session, from
        /// the single result set of SP_APT_FETCHBATTINGKPISESSIONWISE.
        /// </summary>
        public Stream BATTINGKPISESSIONWISE(string MATCHCODE,string INNS, string PLAYERCODE)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    var objAPTPerformanceKPIBat = new DataContract.KPIDetails();
                    var lstKPIPlayerDetails = new List<DataContract.KPIPlayerDetails>();
                    var lstMatchScore = new List<DataContract.KPIPlayerDetails>();
                    var lstKPIMatchScoreSummary = new List<DataContract.KPIMatchScoreSummary>();
                    var lstKPIScoreAgainstBowler = new List<DataContract.KPIScoreAgainstBowler>();
                    var lstSpiderWagonWheelValues = new List<DataContract.SpiderWagonWheelValues>();
                    var lstPitchMapValues = new List<DataContract.PitchMapValues>();

                    SqlCommand objAPTPerformanceCmd = new SqlCommand("SP_APT_FETCHBATTINGKPISESSIONWISE", objConnection);
                    objAPTPerformanceCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    // The INNS argument is passed as the @INNSNO parameter, as text.
                    objAPTPerformanceCmd.Parameters.Add("@INNSNO", SqlDbType.NVarChar).Value = INNS;
                    objAPTPerformanceCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    SqlDataAdapter da = new SqlDataAdapter(objAPTPerformanceCmd);
                    objAPTPerformanceCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                   
                    if (ds.Tables[0] != null)
                    {
                        // Each row is one day and session of the innings. For example, a row with
                        // DAYNO 2 and SESSIONNO 1 becomes one summary with DayNo "2" and SessionNo
                        // "1".
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var objPointMapInsight = new DataContract.KPIMatchScoreSummary();
                            objPointMapInsight.InningsNo = dr["INNINGSNO"].ToString();
                            // PlayerCode comes from the argument, not from the row, so every entry
                            // is tagged with the requested player.
                            objPointMapInsight.PlayerCode = PLAYERCODE;
                            objPointMapInsight.DayNo = dr["DAYNO"].ToString();
                            objPointMapInsight.SessionNo = dr["SESSIONNO"].ToString();
                            objPointMapInsight.Runs = dr["RUNS"].ToString();
                            objPointMapInsight.Balls = dr["BALLS"].ToString();
                            objPointMapInsight.Dots = dr["DOT"].ToString();
                            objPointMapInsight.Beaten = dr["BEATEN"].ToString();
                            objPointMapInsight.Unc = dr["UNC"].ToString();
                            objPointMapInsight.FF = dr["FF"].ToString();
                            objPointMapInsight.BF = dr["BF"].ToString();
                            objPointMapInsight.Ones = dr["ONES"].ToString();
                            objPointMapInsight.Twos = dr["TWOS"].ToString();
                            objPointMapInsight.Threes = dr["THREES"].ToString();
                            objPointMapInsight.Fours = dr["FOURS"].ToString();
                            objPointMapInsight.Sixs = dr["SIXS"].ToString();
                            objPointMapInsight.SR = dr["SR"].ToString();
                            lstKPIMatchScoreSummary.Add(objPointMapInsight);
                        }


                    }  
                    // Only the summary list is attached. The other lists declared above are never
                    // filled or attached, so those KPIDetails members keep their defaults in the
                    // JSON.
                    objAPTPerformanceKPIBat.lstKPIMatchScoreSummary = lstKPIMatchScoreSummary;
                    return CommonUtils.WriteJson(objAPTPerformanceKPIBat);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged to the caller.
                throw;
            }

        }


        /// <summary>
        /// Builds the rosters of the two sides for a match: table 0 lists teams, table 1 lists
        /// players with their TEAMCODE, and players are grouped by the position of their team in
        /// table 0.
        /// </summary>
        public Stream LOADBOWLINGKPI(string MATCHCODE, string MATCHSTATUS)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    var objAPTPerformanceKPIBat = new DataContract.KPIDetails();
                    var lstAPTPerformanceKPIPlayerTeamA = new List<DataContract.KPIPlayerTeam>();
                    var lstAPTPerformanceKPIPlayerTeamB = new List<DataContract.KPIPlayerTeam>();

                    SqlCommand objAPTPerformanceCmd = new SqlCommand("SP_APT_FETCHBOWLINGKPI", objConnection);
                    objAPTPerformanceCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    // MATCHSTATUS is only forwarded to the procedure; this method never reads it.
                    objAPTPerformanceCmd.Parameters.Add("@MATCHSTATUS", SqlDbType.NVarChar).Value = MATCHSTATUS;
                    SqlDataAdapter da = new SqlDataAdapter(objAPTPerformanceCmd);
                    objAPTPerformanceCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                   
                    
                    if (ds.Tables[0] != null)
                    {
                        // ref1 counts team rows starting at 1. Players of the first team row go to
                        // list A, and players of every later team row go to list B.
                        int ref1 = 1;
                        
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (ds.Tables[1] != null)
                            {
                                // For each team row the whole player table is scanned, so the work
                                // is the number of team rows times the number of player rows.
                                foreach (DataRow dr1 in ds.Tables[1].Rows)
                                {

                                    // The team codes are compared as strings with ==, which is an
                                    // exact ordinal match, case and trailing spaces included.
                                    if (dr["TEAMCODE"].ToString() == dr1["TEAMCODE"].ToString())
                                    {

                                        var objAPTPerformanceKPIPlayerTeam = new DataContract.KPIPlayerTeam();
                                        objAPTPerformanceKPIPlayerTeam.PlayerCode = dr1["PLAYERCODE"].ToString();
                                        objAPTPerformanceKPIPlayerTeam.PlayerName = dr1["PLAYERNAME"].ToString();
                                        objAPTPerformanceKPIPlayerTeam.TeamCode = dr1["TEAMCODE"].ToString();
                                        objAPTPerformanceKPIPlayerTeam.TeamName = dr1["TEAMNAME"].ToString();
                                        // Example: table 0 holds T1 then T2. Players with TEAMCODE
                                        // T1 are added while ref1 is 1 and go to team A, and T2
                                        // players go to team B. A third team row would also go to
                                        // team B.
                                        if (ref1 == 1)
                                            lstAPTPerformanceKPIPlayerTeamA.Add(objAPTPerformanceKPIPlayerTeam);
                                        else
                                            lstAPTPerformanceKPIPlayerTeamB.Add(objAPTPerformanceKPIPlayerTeam);
                                    }

                                }
                            }
                            // ref1 advances once per team row even when no player matched, so
                            // position in table 0, not the match count, decides the list.
                            ref1++;
                        }

                    }
                  
                    // Only the two roster lists are set on the KPIDetails payload. When table 0 is
                    // empty, both are sent as empty lists.
                    objAPTPerformanceKPIBat.lstKPIPlayerTeamA = lstAPTPerformanceKPIPlayerTeamA;
                    objAPTPerformanceKPIBat.lstKPIPlayerTeamB = lstAPTPerformanceKPIPlayerTeamB;
                    return CommonUtils.WriteJson(objAPTPerformanceKPIBat);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged to the caller.
                throw;
            }

        }

        /// <summary>
        /// Builds the bowling KPI payload for one player in one match from five result sets of
        /// SP_APT_FETCHBOWLINGKPIFORPLAYER: details, match figures, innings summaries, figures
        /// against each batter, and pitch-map points split by the batter's hand.
        /// </summary>
        public Stream LOADBOWLINGKPIFORPLAYER(string MATCHCODE, string TEAMCODE, string PLAYERCODE)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    var objAPTPerformanceKPIBat = new DataContract.KPIDetails();
                    var lstKPIPlayerDetails = new List<DataContract.KPIPlayerDetails>();
                    var lstMatchScore = new List<DataContract.KPIPlayerDetails>();
                    var lstKPIMatchScoreSummary = new List<DataContract.KPIMatchScoreSummary>();
                    var lstKPIScoreAgainstBowler = new List<DataContract.KPIScoreAgainstBowler>();
                    var lstPitchMapValuesLeft = new List<DataContract.PitchMapValues>();
                    var lstPitchMapValuesRight = new List<DataContract.PitchMapValues>();

                    SqlCommand objAPTPerformanceCmd = new SqlCommand("SP_APT_FETCHBOWLINGKPIFORPLAYER", objConnection);
                    objAPTPerformanceCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    objAPTPerformanceCmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    objAPTPerformanceCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    SqlDataAdapter da = new SqlDataAdapter(objAPTPerformanceCmd);
                    objAPTPerformanceCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0] != null)
                    {                      
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.KPIPlayerDetails objKPIPlayerDetails = new DataContract.KPIPlayerDetails();
                            objKPIPlayerDetails.PlayerCode = dr["PLAYERCODE"].ToString();
                            objKPIPlayerDetails.PlayerName = dr["PLAYERNAME"].ToString();
                            // The bowling style column BOWLSTYLE is stored in the BatStyle
                            // property; the JSON consumer reads the bowler's style from that
                            // field.
                            objKPIPlayerDetails.BatStyle = dr["BOWLSTYLE"].ToString();
                            objKPIPlayerDetails.PlayerRole = dr["PLAYERROLE"].ToString();
                            objKPIPlayerDetails.PlayerPhoto = dr["PHOTO"].ToString();
                            lstKPIPlayerDetails.Add(objKPIPlayerDetails);
                        }
                    }
                    if (ds.Tables[1] != null)
                    {
                      
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.KPIPlayerDetails objKPIPlayerDetails = new DataContract.KPIPlayerDetails();
                            objKPIPlayerDetails.PlayerCode = dr["BOWLERCODE"].ToString();
                            // Adding a char to a string concatenates it, so WICKETS 3 and RUNS 45
                            // give "3/45". If either column is NULL, that side is empty, giving
                            // for example "/45".
                            objKPIPlayerDetails.MatchScore = dr["WICKETS"].ToString() + '/' + dr["RUNS"].ToString();
                            lstMatchScore.Add(objKPIPlayerDetails);
                        }
                    }

                    if (ds.Tables[2] != null)
                    {
                        
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            var objKPIMatchScoreSummary = new DataContract.KPIMatchScoreSummary();
                            // As in the session methods, PlayerCode is the requested player and is
                            // not read from the row.
                            objKPIMatchScoreSummary.PlayerCode = PLAYERCODE;
                            objKPIMatchScoreSummary.InningsNo = dr["INNINGSNO"].ToString();
                            objKPIMatchScoreSummary.Overs = dr["OVERS"].ToString();
                            objKPIMatchScoreSummary.Runs = dr["RUNS"].ToString();
                            objKPIMatchScoreSummary.Overs = dr["OVERS"].ToString();
                            objKPIMatchScoreSummary.Maiden = dr["MAIDENS"].ToString();
                            // Bowling tables use DOTBALLS and SIXES as column names, where the
                            // batting tables use DOT and SIXS, although they fill the same
                            // properties.
                            objKPIMatchScoreSummary.Dots = dr["DOTBALLS"].ToString();
                            objKPIMatchScoreSummary.Fours = dr["FOURS"].ToString();
                            objKPIMatchScoreSummary.Sixs = dr["SIXES"].ToString();
                            objKPIMatchScoreSummary.SR = dr["SR"].ToString();
                            objKPIMatchScoreSummary.Wkts = dr["WICKETS"].ToString();
                            objKPIMatchScoreSummary.Eco = dr["ECONOMY"].ToString();
                            // The average is read from a column named AVERG, and it must keep that
                            // exact name in the procedure's output.
                            objKPIMatchScoreSummary.Avg = dr["AVERG"].ToString();
                            objKPIMatchScoreSummary.Wide = dr["WIDES"].ToString();
                            objKPIMatchScoreSummary.NoBall = dr["NOBALLS"].ToString();
                            lstKPIMatchScoreSummary.Add(objKPIMatchScoreSummary);
                        }
                    }

                    if (ds.Tables[3] != null)
                    {
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            var objKPIScoreAgainstBowler = new DataContract.KPIScoreAgainstBowler();
                            // Here each row describes a batter faced by the bowler. The batter's
                            // PLAYERCODE and PLAYERNAME are stored in the BowlerCode and
                            // BowlerName properties reused from the batting contract.
                            objKPIScoreAgainstBowler.BowlerCode = dr["PLAYERCODE"].ToString();
                            objKPIScoreAgainstBowler.BowlerName = dr["PLAYERNAME"].ToString();
                            objKPIScoreAgainstBowler.Runs = dr["RUNS"].ToString();
                            objKPIScoreAgainstBowler.Balls = dr["BALLS"].ToString();
                            objKPIScoreAgainstBowler.Dots = dr["DOT"].ToString();
                            objKPIScoreAgainstBowler.Beaten = dr["BEATEN"].ToString();
                            objKPIScoreAgainstBowler.Unc = dr["UNC"].ToString();
                            objKPIScoreAgainstBowler.FF = dr["FF"].ToString();
                            objKPIScoreAgainstBowler.BF = dr["BF"].ToString();
                            objKPIScoreAgainstBowler.Ones = dr["ONES"].ToString();
                            objKPIScoreAgainstBowler.Twos = dr["TWOS"].ToString();
                            objKPIScoreAgainstBowler.Threes = dr["THREES"].ToString();
                            objKPIScoreAgainstBowler.Fours = dr["FOURS"].ToString();
                            objKPIScoreAgainstBowler.Sixs = dr["SIXS"].ToString();
                            objKPIScoreAgainstBowler.SR = dr["SR"].ToString();
                            objKPIScoreAgainstBowler.innsNo = dr["INNINGSNO"].ToString();
                            lstKPIScoreAgainstBowler.Add(objKPIScoreAgainstBowler);
                        }
                    }

                    if (ds.Tables[4] != null)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            // Rows are split by an exact, case-sensitive match on BATTINGSTYLE.
                            // "RIGHT" goes to the right-hander list and "LEFT" to the left-hander
                            // list, so a row matches at most one. Any other value, including NULL
                            // (empty string), is left out of the payload.
                            if (dr["BATTINGSTYLE"].ToString() == "RIGHT")
                            {
                                var objPitchMapValues = new DataContract.PitchMapValues();
                                objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                                objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                                objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                                objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                                objPitchMapValues.Colour = dr["COLOUR"].ToString();
                                objPitchMapValues.Runs = dr["RUNS"].ToString();
                                lstPitchMapValuesRight.Add(objPitchMapValues);
                            }
                            if (dr["BATTINGSTYLE"].ToString() == "LEFT")
                            {
                                var objPitchMapValues = new DataContract.PitchMapValues();
                                objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                                objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                                objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                                objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                                objPitchMapValues.Colour = dr["COLOUR"].ToString();
                                objPitchMapValues.Runs = dr["RUNS"].ToString();
                                lstPitchMapValuesLeft.Add(objPitchMapValues);
                            }
                        }
                    }

                    objAPTPerformanceKPIBat.lstKPIPlayerDetails = lstKPIPlayerDetails;
                    objAPTPerformanceKPIBat.lstMatchScore = lstMatchScore;
                    objAPTPerformanceKPIBat.lstKPIMatchScoreSummary = lstKPIMatchScoreSummary;
                    // The list built from table 3 is published as lstKPIScoreAgainstBatsmen, not
                    // lstKPIScoreAgainstBowler, so batting and bowling payloads expose different
                    // JSON members.
                    objAPTPerformanceKPIBat.lstKPIScoreAgainstBatsmen = lstKPIScoreAgainstBowler;
                    // Pitch maps are attached as two separate lists by the batter's hand, unlike
                    // the batting method's single lstPitchMapValues.
                    objAPTPerformanceKPIBat.lstPitchMapLeftBatsmen = lstPitchMapValuesLeft;
                    objAPTPerformanceKPIBat.lstPitchMapRightBatsmen = lstPitchMapValuesRight;

                    return CommonUtils.WriteJson(objAPTPerformanceKPIBat);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged to the caller.
                throw;
            }

        }

        /// <summary>
        /// Returns one bowler's figures for one innings, split by day and session, from the single
        /// result set of SP_APT_FETCHBOWLINGKPISESSIONWISE.
        /// </summary>
        public Stream BOWLINGKPISESSIONWISE(string MATCHCODE,string INNS, string PLAYERCODE)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    var objAPTPerformanceKPIBat = new DataContract.KPIDetails();
                    var lstKPIPlayerDetails = new List<DataContract.KPIPlayerDetails>();
                    var lstMatchScore = new List<DataContract.KPIPlayerDetails>();
                    var lstKPIMatchScoreSummary = new List<DataContract.KPIMatchScoreSummary>();

                    SqlCommand objAPTPerformanceCmd = new SqlCommand("SP_APT_FETCHBOWLINGKPISESSIONWISE", objConnection);
                    objAPTPerformanceCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    objAPTPerformanceCmd.Parameters.Add("@INNSNO", SqlDbType.NVarChar).Value = INNS;
                    objAPTPerformanceCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    SqlDataAdapter da = new SqlDataAdapter(objAPTPerformanceCmd);
                    objAPTPerformanceCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var objPointMapInsight = new DataContract.KPIMatchScoreSummary();
                            objPointMapInsight.InningsNo = dr["INNINGSNO"].ToString();
                            objPointMapInsight.PlayerCode = PLAYERCODE;
                            objPointMapInsight.DayNo = dr["DAYNO"].ToString();
                            objPointMapInsight.SessionNo = dr["SESSIONNO"].ToString();
                            objPointMapInsight.Runs = dr["RUNS"].ToString();
                            // Overs are copied as text, in whatever format the procedure returns
                            // them.
                            objPointMapInsight.Overs = dr["OVERS"].ToString();
                            objPointMapInsight.Wkts = dr["WICKETS"].ToString();
                            objPointMapInsight.Dots = dr["DOTBALLS"].ToString();
                            objPointMapInsight.Ones = dr["ONES"].ToString();
                            objPointMapInsight.Twos = dr["TWOS"].ToString();
                            objPointMapInsight.Threes = dr["THREES"].ToString();
                            objPointMapInsight.Fours = dr["FOURS"].ToString();
                            objPointMapInsight.Sixs = dr["SIXES"].ToString();
                            objPointMapInsight.SR = dr["SR"].ToString();
                            // The economy column is ECON here but ECONOMY in
                            // LOADBOWLINGKPIFORPLAYER; each name must match its own procedure.
                            objPointMapInsight.Eco = dr["ECON"].ToString();
                            objPointMapInsight.Avg = dr["AVERG"].ToString();
                            objPointMapInsight.NoBall = dr["NOBALLS"].ToString();
                            objPointMapInsight.Wide = dr["WIDES"].ToString();
                            lstKPIMatchScoreSummary.Add(objPointMapInsight);
                        }


                    }                   
                    // Only the summary list is attached; the unused lists declared above are not
                    // set on the payload.
                    objAPTPerformanceKPIBat.lstKPIMatchScoreSummary = lstKPIMatchScoreSummary;
                    return CommonUtils.WriteJson(objAPTPerformanceKPIBat);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged to the caller.
                throw;
            }

        }
        #endregion


        #region SessionSummary
        /// <summary>
        /// Builds the selectable days, sessions, innings and powerplay entries for a match from
        /// SP_APT_FETCHSESSIONSUMMARY. Table 0 holds days, table 1 sessions, table 2 innings and
        /// table 3 the match type.
        /// </summary>
        public Stream LOADSESSIONSUMMARY(string MATCHCODE, string MATCHSTATUS)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(ConMatchCenter))
                {
                    // lstInnings and lstPP are filled only for the match types listed below, and
                    // stay empty for every other type.
                    var objSessionSummaryDetails = new DataContract.SessionSummaryDetails();
                    var lstDays = new List<DataContract.SCInnsDetails>();
                    var lstSessions = new List<DataContract.SCInnsDetails>();
                    var lstInnings = new List<DataContract.SCInnsDetails>();
                    var lstPP = new List<DataContract.SCInnsDetails>();

                    SqlCommand objSessionSummaryCmd = new SqlCommand("SP_APT_FETCHSESSIONSUMMARY", objConnection);
                    objSessionSummaryCmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    objSessionSummaryCmd.Parameters.Add("@MATCHSTATUS", SqlDbType.NVarChar).Value = MATCHSTATUS;
                    SqlDataAdapter da = new SqlDataAdapter(objSessionSummaryCmd);
                    objSessionSummaryCmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    
                    if (ds.Tables[0] != null)
                    {
                        
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var objScIllInsDetails = new DataContract.SCInnsDetails();
                            // The label is the prefix plus the raw number with no space: DAYNO 2
                            // gives Dayno "Day2" and No "2".
                            objScIllInsDetails.Dayno = "Day" + dr["DAYNO"].ToString();
                            objScIllInsDetails.No = dr["DAYNO"].ToString();
                            lstDays.Add(objScIllInsDetails);
                        }
                    }

                    if (ds.Tables[1] != null)
                    {
                        
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            var objScIllInsDetails = new DataContract.SCInnsDetails();
                            // In the same way, SESSIONNO 3 gives Sessionno "Session3" and No "3".
                            objScIllInsDetails.Sessionno = "Session" + dr["SESSIONNO"].ToString();
                            objScIllInsDetails.No = dr["SESSIONNO"].ToString();
                            lstSessions.Add(objScIllInsDetails);
                        }
                    }


                    // The match type decides which of the remaining lists are filled. Table 3 is
                    // read before table 2 because table 2 is only used in one branch.
                    if (ds.Tables[3] != null)
                    {
                        // Only the first row of table 3 is read. The procedure must return at
                        // least one row there, or Rows[0] throws IndexOutOfRangeException.
                        DataRow dr = ds.Tables[3].Rows[0];
                        string MATCHTYPE = dr["MATCHTYPE"].ToString();
                        string MATCHTYPEDESC;
                        // Exactly these four MATCHTYPE codes are treated as single-day, compared
                        // with case-sensitive string equality. Every other code, including an
                        // empty one, falls to the multi-day branch.
                        if (dr["MATCHTYPE"].ToString() == "MSC022" || dr["MATCHTYPE"].ToString() == "MSC024" || dr["MATCHTYPE"].ToString() == "MSC116" || dr["MATCHTYPE"].ToString() == "MSC115")
                        {
                            MATCHTYPEDESC = "SingleDay";

                            // Innings entries are built from table 2 only for single-day types.
                            // INNINGSNO 1 gives Inningsno "Innings1" and No "1".
                            foreach (DataRow dr1 in ds.Tables[2].Rows)
                            {
                                var obj = new DataContract.SCInnsDetails();
                                obj.Inningsno = "Innings" + dr1["INNINGSNO"].ToString();
                                obj.No = dr1["INNINGSNO"].ToString();
                                lstInnings.Add(obj);
                            }
                            // The loop runs for i = 1, 2 and 3 and adds three fixed powerplay
                            // entries, "PP1" to "PP3", with No "1" to "3". These come from no
                            // table. They are stored in Sessionno, the same property the session
                            // entries use.
                            for (Int32 i = 1; i < 4; i++)
                            {
                                var obj = new DataContract.SCInnsDetails();
                                obj.Sessionno = "PP" + i;
                                obj.No = i.ToString();
                                lstPP.Add(obj);
                            }
                        }
                        else
                        {
                            // For multi-day matches, table 2 is not read and neither innings nor
                            // powerplay entries are created.
                            MATCHTYPEDESC = "MultiDay";
                        }
                        // MatchType carries the raw code, and MatchTypeDesc carries either
                        // "SingleDay" or "MultiDay".
                        objSessionSummaryDetails.MatchType = MATCHTYPE;
                        objSessionSummaryDetails.MatchTypeDesc = MATCHTYPEDESC;
                    }
                    // All four lists are attached even when empty, so the JSON always includes
                    // them.
                    objSessionSummaryDetails.lstDays = lstDays;
                    objSessionSummaryDetails.lstSessions = lstSessions;
                    objSessionSummaryDetails.lstInnings = lstInnings;
                    objSessionSummaryDetails.lstPP = lstPP;
                    // The summary is handed to CommonUtils.WriteJson, and the resulting stream is
                    // returned to the caller.
                    return CommonUtils.WriteJson(objSessionSummaryDetails);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged to the caller.
                throw;
            }

        }

        #endregion
    }
}
