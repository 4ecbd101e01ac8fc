/*
 * Exposes competition and match-statistics operations as service calls that read and write SQL
 * Server stored procedures and return their results as JSON streams. Each method opens its own
 * connection from the shared Connectionstring, adds typed parameters, fills a DataSet and maps the
 * result sets by position into ALRILIX.DataContract objects. CommonUtils.WriteJson turns that
 * object into the returned Stream. The read methods load dashboard teams, the competition master
 * lists, one competition with its teams, and match-statistics lookups. The write methods insert a
 * competition with its teams and per-player batting and bowling rows. Exceptions are rethrown, so
 * a failure produces no JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ALRILIX.DataContract;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Transactions;
using System.Data.Common;
using System.Xml.Xsl;
using System.IO.Compression;
using System.ServiceModel.Web;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel.Configuration;
using System.Dynamic;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

using System.Xml.Serialization;
using System.ServiceModel.Syndication;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Script.Serialization;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.SessionState;

using System.Resources;
using Microsoft.CSharp;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {



        /// <summary>
        /// Lists the teams of one category for a user and client, as code and name pairs, wrapped
        /// in a coach dashboard object whose Status is set to "Success" once the query has run.
        /// </summary>
        public Stream APTNL_DASHBOARD_TEAMSBYTYPE(APTNLDashboard Pram)
        {
            APTNLDashboard_Coach Dashboard_Coach = new APTNLDashboard_Coach();
            List<APTNLDashboard_Teams> TeamsList = new List<APTNLDashboard_Teams>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("APTNL_DASHBOARD_TEAMSBYTYPE", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.userCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.clientCode;
                    cmd.Parameters.Add("@TEAMCATEGORY", SqlDbType.NVarChar).Value = Pram.teamCategory;

                    // A CommandTimeout of zero removes the client-side time limit, so a slow
                    // procedure blocks this call for as long as it runs instead of failing after
                    // the default thirty seconds.
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    if (ds.Tables != null)
                    {
                        // If the procedure returns no result set at all, indexing Tables[0] throws
                        // before this row check, and the exception propagates through the catch
                        // below. A first set with zero rows leaves TeamsList empty.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                APTNLDashboard_Teams ar = new APTNLDashboard_Teams();

                                // Each row must carry TEAMCODE and TEAMNAME columns. A DBNull
                                // value becomes an empty string through ToString.
                                ar.teamCode = dr["TEAMCODE"].ToString();
                                ar.teamName = dr["TEAMNAME"].ToString();

                                TeamsList.Add(ar);
                            }

                        }

                    }
                    // The list is attached even when it is empty, so the response always carries a
                    // team list with the "Success" status once the query completes.
                    Dashboard_Coach.lstAssessmentTeams = TeamsList;
                    Dashboard_Coach.Status = "Success";
                }


            }
            catch (Exception ex)
            {

                // Rethrowing here means the caller sees the exception rather than a JSON body with
                // a failure status, since Status is only ever set to "Success".
                throw ex;
            }
            return CommonUtils.WriteJson(Dashboard_Coach);

        }

        /// <summary>
        /// Loads the lookups a competition screen needs for one client: games, teams and the
        /// existing competitions. No CommandTimeout is set, so SqlCommand's default thirty-second
        /// limit applies.
        /// </summary>
        public Stream LOADCOMPETITIONMASTER(string CLIENTCODE)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();
            // Each list is created up front, so it exists in the output even when its result set
            // has no rows.
            LoadCompetition.GamesList = new List<Games>();
            LoadCompetition.TeamsList = new List<TeamsList>();
            LoadCompetition.CompetitionMasterDetails = new List<CompMasterDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_COMPETITIONSMASTER_LOAD", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        // The procedure must return at least three result sets in this order:
                        // games (GAMECODE, GAMEDESC), teams (TEAMCODE, TEAMSHORTNAME) and
                        // competitions. A missing set makes the index throw.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Games gc = new Games();
                            gc.GameCode = dr["GAMECODE"].ToString();
                            gc.GameName = dr["GAMEDESC"].ToString();
                            LoadCompetition.GamesList.Add(gc);

                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            TeamsList tm = new TeamsList();
                            tm.TeamCode = dr["TEAMCODE"].ToString();
                            // The team's short name, not a full name, fills TeamName here.
                            tm.TeamName = dr["TEAMSHORTNAME"].ToString();
                            LoadCompetition.TeamsList.Add(tm);

                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            CompMasterDetails cm = new CompMasterDetails();
                            cm.GameCode = dr["GAMECODE"].ToString();
                            cm.GameName = dr["GAME"].ToString();
                            cm.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            cm.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            cm.MatchType = dr["MATCHTYPE"].ToString();
                            // STARTDATE is turned into a string, parsed back with the server's
                            // current culture, then formatted day first as dd/MM/yyyy. A DBNull
                            // value gives an empty string, and parsing that throws
                            // FormatException.
                            cm.StartDate = Convert.ToDateTime(dr["STARTDATE"].ToString()).ToString("dd/MM/yyyy");
                            cm.EndDate = Convert.ToDateTime(dr["ENDDATE"].ToString()).ToString("dd/MM/yyyy");
                            LoadCompetition.CompetitionMasterDetails.Add(cm);

                        }

                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;

            }
            return CommonUtils.WriteJson(LoadCompetition);

        }

        /// <summary>
        /// Creates a competition, then links each team in Parm.TeamCodelist to it. It returns the
        /// client's competition listing as returned by the insert procedure.
        /// </summary>
        public Stream INSERTCOMPETITIONMASTER(CompMasterDetails Parm)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();
            LoadCompetition.CompetitionMasterDetails = new List<CompMasterDetails>();
            List<Competition> Competitionlist = new List<Competition>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    SqlCommand cmd = new SqlCommand("SP_INSERT_COMPETITIONS", conn);
                    // The adapter holds a reference to cmd, so the parameters and CommandType set
                    // after this line still apply when Fill runs.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Parm.ClientCode;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                    cmd.Parameters.Add("@COMPETITIONNAME", SqlDbType.NVarChar).Value = Parm.CompetitionName;

                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = Parm.GameCode;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchType;
                    // Convert.ToDateTime parses the incoming text with the server's current
                    // culture, so the caller's date order must match it. A null string converts to
                    // DateTime.MinValue, which is below the SQL datetime range and fails when the
                    // command runs.
                    cmd.Parameters.Add("@STARTDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(Parm.StartDate);
                    cmd.Parameters.Add("@ENDDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(Parm.EndDate);
                    cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Parm.Status;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Parm.CreatedBy;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Parm.ModifiedBy;
                    conn.Open();
                    // SP_INSERT_COMPETITIONS is expected to return two sets. The first holds the
                    // new competition's code and the second holds the competition listing.
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        // Competitionlist collects the codes from the first set, but only row zero
                        // of that set is used later, as the key for the team inserts.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Competition cm = new Competition();
                            cm.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            Competitionlist.Add(cm);

                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            CompMasterDetails compDetails = new CompMasterDetails();
                            compDetails.GameCode = dr["GAMECODE"].ToString();
                            compDetails.GameName = dr["GAME"].ToString();
                            compDetails.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            compDetails.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            compDetails.MatchType = dr["MATCHTYPE"].ToString();
                            // The listing uses the same day-first dd/MM/yyyy format as
                            // LOADCOMPETITIONMASTER.
                            compDetails.StartDate = Convert.ToDateTime(dr["STARTDATE"].ToString()).ToString("dd/MM/yyyy");
                            compDetails.EndDate = Convert.ToDateTime(dr["ENDDATE"].ToString()).ToString("dd/MM/yyyy");
                            LoadCompetition.CompetitionMasterDetails.Add(compDetails);

                        }
                    }
                    int count = 0;
                    // There is one stored-procedure call per team, run in list order. An exception
                    // stops the loop, so the teams after the failing one are not sent, while
                    // earlier calls have already completed.
                    for (int i = 0; i < Parm.TeamCodelist.Count; i++)
                    {

                        SqlCommand cmns = new SqlCommand("SP_TEAMS_INSERT", conn);
                        cmns.CommandType = CommandType.StoredProcedure;
                        // Every team is linked to the competition code read from the first row of
                        // the first result set. If that set has no rows and the team list is not
                        // empty, this index throws.
                        cmns.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["COMPETITIONCODE"].ToString();
                        cmns.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Parm.TeamCodelist[i].TeamCode;

                        cmns.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Parm.Status;
                        // @COUNT receives the zero-based loop index. For a list of three teams the
                        // values sent are 0, 1 and 2.
                        cmns.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = i;
                        // ExecuteNonQuery needs an open connection, unlike Fill, which opens and
                        // closes a closed connection itself. The connection is therefore opened
                        // and closed around each call.
                        conn.Open();
                        cmns.ExecuteNonQuery();
                        conn.Close();
                        count++;
                    }

                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            // The returned listing was read before the team inserts ran, and it carries no team
            // lists. It reflects the competition rows only.
            return CommonUtils.WriteJson(LoadCompetition);

        }

        /// <summary>
        /// Fetches one competition, identified by competition and game code, together with its
        /// teams. The result is returned as a single-entry CompetitionMasterDetails list, or as an
        /// empty list when no rows come back.
        /// </summary>
        public Stream FETCHCOMPETITIONMASTER(CompMasterDetails Parm)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();
            List<TeamsList> Competitionlist = new List<TeamsList>();

            LoadCompetition.CompetitionMasterDetails = new List<CompMasterDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_COMPETITIONS_FETCH", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = Parm.GameCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    // Every row of the first set is one team of the competition, with the
                    // competition columns repeated. So the header fields come from row zero and
                    // the loop below reads only the team columns.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {

                        CompMasterDetails CMD = new CompMasterDetails();
                        CMD.GameName = ds.Tables[0].Rows[0]["GAME"].ToString();
                        // DataRow column lookup falls back to a case-insensitive match, so
                        // "CompetitionCode" finds a COMPETITIONCODE column as long as no other
                        // column differs only by case.
                        CMD.CompetitionCode = ds.Tables[0].Rows[0]["CompetitionCode"].ToString();
                        CMD.CompetitionName = ds.Tables[0].Rows[0]["COMPETITIONNAME"].ToString();
                        CMD.MatchType = ds.Tables[0].Rows[0]["MATCHTYPE"].ToString();
                        // This method formats dates month first, as MM/dd/yyyy, unlike the
                        // day-first format the load and insert methods return. Callers that read
                        // both must handle both orders.
                        CMD.StartDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["STARTDATE"].ToString()).ToString("MM/dd/yyyy");
                        CMD.EndDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ENDDATE"].ToString()).ToString("MM/dd/yyyy");
                        // With three rows the competition gets three TeamsList entries in row
                        // order, built from TEAMCODE and TEAMSHORTNAME.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            TeamsList ts = new TeamsList();
                            ts.TeamCode = ds.Tables[0].Rows[i]["TEAMCODE"].ToString();
                            ts.TeamName = ds.Tables[0].Rows[i]["TEAMSHORTNAME"].ToString();
                            Competitionlist.Add(ts);
                        }
                        CMD.TeamCodelist = Competitionlist;
                        LoadCompetition.CompetitionMasterDetails.Add(CMD);
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(LoadCompetition);

        }

        /// <summary>
        /// Loads everything a match-statistics screen needs for a client and user reference: games,
        /// competition-team pairs, teams, players with recovery status, and per-team batting
        /// counts. Each comes from one result set, in a fixed order.
        /// </summary>
        public Stream LOADMATCHSTATS(MatchStats Parm)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();
            LoadCompetition.GamesList = new List<Games>();
            LoadCompetition.TeamsList = new List<TeamsList>();
            LoadCompetition.MatchStatsdetails = new List<MatchStats>();
            LoadCompetition.StatsPlayers = new List<MatchStatsPlayers>();
            LoadCompetition.BatsCountList = new List<StatsResultsDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_MATCHSTATS_LOAD", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Parm.ClientCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Parm.UserrefCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        // The procedure must return five result sets in this order: games,
                        // competition-team pairs, teams, players, and batting counts. A missing
                        // set makes the matching Tables index throw.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Games gc = new Games();
                            gc.GameCode = dr["GAMECODE"].ToString();
                            gc.GameName = dr["GAMEDESC"].ToString();
                            LoadCompetition.GamesList.Add(gc);

                        }
                        // Each row pairs a competition with one team, so a competition with four
                        // teams appears four times in MatchStatsdetails.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            MatchStats ms = new MatchStats();
                            ms.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            ms.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            ms.TeamCode = dr["TEAMCODE"].ToString();
                            ms.TeamName = dr["TEAMSHORTNAME"].ToString();
                            LoadCompetition.MatchStatsdetails.Add(ms);

                        }

                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {

                            TeamsList tm = new TeamsList();
                            tm.TeamCode = dr["TEAMCODE"].ToString();
                            tm.TeamName = dr["TEAMNAME"].ToString();
                            LoadCompetition.TeamsList.Add(tm);

                        }

                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {

                            // Player holds the athlete code and PlayerName the display name.
                            // Teamcode lets the client group players under the teams listed above.
                            MatchStatsPlayers mst = new MatchStatsPlayers();
                            mst.Player = dr["ATHLETECODE"].ToString();
                            mst.PlayerName = dr["ATHLETENAME"].ToString();
                            mst.Teamcode = dr["TEAMCODE"].ToString();
                            mst.playerPhoto = dr["PLAYERPHOTO"].ToString();

                            // RECOERYSTATUS must be integer text. A DBNull value gives an empty
                            // string, and Convert.ToInt32 throws FormatException on it. The value
                            // maps as follows: exactly 0 gives "Fit to Play", below 50 gives
                            // "Under Rehab", and 50 or more gives "Injured". For example, 0 is
                            // fit, 30 is under rehab, 50 is injured, and a negative value such as
                            // -5 is under rehab.
                            if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) == 0)
                            {
                                mst.RecoveryStatus = "Fit to Play";
                                mst.StatusColor = "#1b7b0eed";
                            }
                            else if (Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50)
                            {
                                mst.RecoveryStatus = "Under Rehab";
                                mst.StatusColor = "#f19f11db";
                            }
                            else if (!(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50))
                            {
                                mst.RecoveryStatus = "Injured";
                                mst.StatusColor = "#e65232fc";
                            }
                            LoadCompetition.StatsPlayers.Add(mst);
                        }
                        // Each row gives one team's BATSCOUNT for a competition, game, category
                        // and match type, all kept as strings.
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {

                            StatsResultsDetails ST = new StatsResultsDetails();
                            ST.TeamCode = dr["TEAMCODE"].ToString();
                            ST.TeamName = dr["TEAMNAME"].ToString();
                            ST.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            ST.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            ST.Game = dr["GAMENAME"].ToString();
                            ST.Category = dr["CATEGORY"].ToString();
                            ST.BattingCount = dr["BATSCOUNT"].ToString();
                            ST.MatchType = dr["MATCHTYPE"].ToString();
                            LoadCompetition.BatsCountList.Add(ST);

                        }

                    }
                }
            }

            catch (Exception ex)
            {

                throw ex;
            }
            return CommonUtils.WriteJson(LoadCompetition);

        }

        /// <summary>
        /// Sends one SP_INSERT_BATTINGSTATS call per entry in Parm.BattingList. Match format,
        /// competition, team and audit users are shared by all entries. The returned JSON carries
        /// the two lists as created, still empty, so the caller receives no per-player results.
        /// </summary>
        public Stream BATTINGSTATS(BattingMatchStats Parm)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();

            LoadCompetition.BattingMatchlistdetails = new List<BattingStatsList>();
            LoadCompetition.BatsCountList = new List<StatsResultsDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    int count = 0;
                    // An empty BattingList makes no database call at all. An exception on any
                    // entry stops the loop, so the entries after it are not sent while earlier
                    // ones have already run.
                    for (int i = 0; i < Parm.BattingList.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand("SP_INSERT_BATTINGSTATS", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchFormat;
                        cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Parm.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerCode;
                        cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerName;
                        cmd.Parameters.Add("@PLAYERTEAMCODE", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerTeamCode;
                        // Matches, Innings, Runs and Balls go through Convert.ToDecimal, so a null
                        // string becomes 0 and an empty or non-numeric string throws
                        // FormatException before the call is made.
                        cmd.Parameters.Add("@MATCHES", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Matches);
                        cmd.Parameters.Add("@INNINGS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Innings);
                        // The optional statistics are sent as DBNull when null or empty, and
                        // otherwise as the raw string. SqlClient converts the string to decimal
                        // when the command executes, so "3" is sent as 3, while non-numeric text
                        // fails at that point.
                        cmd.Parameters.Add("@NOTOUTS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].NotOuts) ? (object)DBNull.Value : Parm.BattingList[i].NotOuts;
                        cmd.Parameters.Add("@RUNS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Runs);
                        cmd.Parameters.Add("@BALLS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Balls);
                        cmd.Parameters.Add("@HIGHSCORE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].HighScore) ? (object)DBNull.Value : Parm.BattingList[i].HighScore;
                        cmd.Parameters.Add("@AVERAGE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Average) ? (object)DBNull.Value : Parm.BattingList[i].Average;
                        cmd.Parameters.Add("@STRIKERATE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].StrikeRate) ? (object)DBNull.Value : Parm.BattingList[i].StrikeRate;
                        cmd.Parameters.Add("@DOTBALLS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].DotBalls) ? (object)DBNull.Value : Parm.BattingList[i].DotBalls;
                        cmd.Parameters.Add("@ONES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Ones) ? (object)DBNull.Value : Parm.BattingList[i].Ones;
                        cmd.Parameters.Add("@TWOS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Twos) ? (object)DBNull.Value : Parm.BattingList[i].Twos;
                        cmd.Parameters.Add("@THREES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Threes) ? (object)DBNull.Value : Parm.BattingList[i].Threes;
                        cmd.Parameters.Add("@FOURS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Fours) ? (object)DBNull.Value : Parm.BattingList[i].Fours;
                        cmd.Parameters.Add("@SIXES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Sixes) ? (object)DBNull.Value : Parm.BattingList[i].Sixes;
                        cmd.Parameters.Add("@HUNDRED", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Hundred) ? (object)DBNull.Value : Parm.BattingList[i].Hundred;
                        cmd.Parameters.Add("@FIFTY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Fifty) ? (object)DBNull.Value : Parm.BattingList[i].Fifty;
                        cmd.Parameters.Add("@THIRTY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Thirty) ? (object)DBNull.Value : Parm.BattingList[i].Thirty;
                        cmd.Parameters.Add("@CATCHES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Catches) ? (object)DBNull.Value : Parm.BattingList[i].Catches;
                        cmd.Parameters.Add("@STUMPINGS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Stumpings) ? (object)DBNull.Value : Parm.BattingList[i].Stumpings;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Parm.CreatedBy;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Parm.ModifiedBy;
                        // Fill is used only to run the procedure. Each call adds any returned rows
                        // into the same DataSet, which nothing in this method reads.
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        conn.Open();
                        da.Fill(ds);
                        count++;
                        conn.Close();

                    }

                }
            }

            catch (Exception ex)
            {
                throw ex;
            }

            // The response does not depend on the database output and contains only the empty
            // BattingMatchlistdetails and BatsCountList.
            return CommonUtils.WriteJson(LoadCompetition);
        }

        /// <summary>
        /// Sends one SP_INSERT_BOWLINGSTATS call per entry in Parm.BowlingList, with the shared
        /// match, competition, team and audit values. Like BATTINGSTATS, it returns only the empty
        /// lists it created.
        /// </summary>
        public Stream BOWLINGSTATS(BowlingMatchStats Parm)
        {
            LoadCompetition LoadCompetition = new LoadCompetition();
            LoadCompetition.BowlingMatchStatsdetails = new List<BowlingMatchStats>();
            LoadCompetition.BowlingMatchlistdetails = new List<BowlingStatsList>();
            LoadCompetition.BatsCountList = new List<StatsResultsDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    int count = 0;
                    // One call runs per bowler, in list order. An exception ends the loop with the
                    // earlier calls already done and the later entries not sent.
                    for (int i = 0; i < Parm.BowlingList.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand("SP_INSERT_BOWLINGSTATS", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchFormat;
                        cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Parm.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerCode;
                        cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerName;
                        cmd.Parameters.Add("@PLAYERTEAMCODE", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerTeamCode;
                        // Matches, Innings, Runs and Balls are required numbers. Convert.ToDecimal
                        // turns null into 0 and throws on empty or non-numeric text before the
                        // procedure runs.
                        cmd.Parameters.Add("@MATCHES", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Matches);
                        cmd.Parameters.Add("@INNINGS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Innings);
                        // The remaining figures, such as overs, wickets and economy, are optional.
                        // A null or empty string becomes DBNull, and any other text is sent as-is
                        // for SqlClient to convert to decimal at execution.
                        cmd.Parameters.Add("@OVERS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Overs) ? (object)DBNull.Value : Parm.BowlingList[i].Overs;
                        cmd.Parameters.Add("@RUNS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Runs);
                        cmd.Parameters.Add("@BALLS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Balls);
                        cmd.Parameters.Add("@WICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Wickets) ? (object)DBNull.Value : Parm.BowlingList[i].Wickets;
                        cmd.Parameters.Add("@ECONOMY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Economy) ? (object)DBNull.Value : Parm.BowlingList[i].Economy;
                        cmd.Parameters.Add("@MAIDEN", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Maiden) ? (object)DBNull.Value : Parm.BowlingList[i].Maiden;
                        cmd.Parameters.Add("@DOTBALL", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].DotBall) ? (object)DBNull.Value : Parm.BowlingList[i].DotBall;
                        // BBI and BBM are declared as decimal parameters like the other figures,
                        // so only text that converts to a decimal reaches the procedure without an
                        // error at execution.
                        cmd.Parameters.Add("@BBI", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].BBI) ? (object)DBNull.Value : Parm.BowlingList[i].BBI;
                        cmd.Parameters.Add("@BBM", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].BBM) ? (object)DBNull.Value : Parm.BowlingList[i].BBM;
                        cmd.Parameters.Add("@AVERAGE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Average) ? (object)DBNull.Value : Parm.BowlingList[i].Average;
                        cmd.Parameters.Add("@STRIKERATE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].StrikeRate) ? (object)DBNull.Value : Parm.BowlingList[i].StrikeRate;
                        cmd.Parameters.Add("@FOURWICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FourWickets) ? (object)DBNull.Value : Parm.BowlingList[i].FourWickets;
                        cmd.Parameters.Add("@FIVEWICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FiveWickets) ? (object)DBNull.Value : Parm.BowlingList[i].FiveWickets;
                        cmd.Parameters.Add("@FIVEWI", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FiveWI) ? (object)DBNull.Value : Parm.BowlingList[i].FiveWI;
                        cmd.Parameters.Add("@TENWM", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].TenWM) ? (object)DBNull.Value : Parm.BowlingList[i].TenWM;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Parm.CreatedBy;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Parm.ModifiedBy;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        conn.Open();
                        // The filled DataSet is not read afterwards. The connection is closed
                        // after each bowler so the next iteration can open it again.
                        da.Fill(ds);
                        conn.Close();
                        count++;
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }

            // The JSON holds BowlingMatchStatsdetails, BowlingMatchlistdetails and BatsCountList
            // exactly as initialised, all empty.
            return CommonUtils.WriteJson(LoadCompetition);
        }
    }
}
