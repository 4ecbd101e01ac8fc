/*
 * Serves cricket auction and tournament data as JSON streams: each method runs one stored
 * procedure over the ConMatchCenterAll connection, fills a DataSet and maps its result tables by
 * position into data-contract objects that CommonUtils.WriteJson serializes. The roster methods
 * nest players under teams by matching TEAMCODE and report failures as a Status and Message inside
 * the JSON. The stats and tournament methods rethrow instead, so their errors reach the caller.
 * Insert and delete return the refreshed roster in the same shape as FETCH_TNPLPLAYERDETAILS, so a
 * client can redraw after a change without a second call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALRILIX.DataContract;
using System.IO;

using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns two flat lists: teams from the first result set and players from the second.
        /// Players are not linked to teams here; the nested view comes from
        /// FETCH_TNPLPLAYERDETAILS.
        /// </summary>
        public Stream FETCH_TNPLTEAMS()
        {
            // Created before the try block so that the catch block can still fill in Status and
            // Message and return a body.
            teamsListGARSAVIK Output = new teamsListGARSAVIK();
            List<FetchGARSAVIKTeams> Teams = new List<FetchGARSAVIKTeams>();
            List<FetchGARSAVIKPlayers> Players = new List<FetchGARSAVIKPlayers>();
            try
            {
                // The using block disposes the connection even when Fill or the mapping throws.
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHTNPLTEAMS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Because the connection is opened explicitly, Fill leaves it open afterwards,
                    // so the Close below is what releases it before mapping starts.
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Result sets are read by position. If the procedure returns fewer than
                        // two, Tables[n] throws, and the catch turns that into a Status of false
                        // with the exception text.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            FetchGARSAVIKTeams Team = new FetchGARSAVIKTeams();
                            // A NULL column is a DBNull, whose ToString gives an empty string, so
                            // missing values reach the client as "" rather than null. A misspelt
                            // column name throws and is reported through the catch.
                            Team.TeamCode = dr["TEAMCODE"].ToString();
                            Team.TeamName = dr["TEAMNAME"].ToString();
                            Team.TeamShortName = dr["SHORTTEAMNAME"].ToString();
                            Teams.Add(Team);
                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            FetchGARSAVIKPlayers Player = new FetchGARSAVIKPlayers();
                            // The player code comes from the TNPLCODE column, the same column the
                            // roster methods use for PlayerCode.
                            Player.PlayerCode = dr["TNPLCODE"].ToString();
                            Player.PlayerName = dr["PLAYERNAME"].ToString();
                            Players.Add(Player);
                        }
                        // The lists are attached only after both loops finish, so a failure
                        // part-way through never puts a half-built list on Output.
                        Output.Teams = Teams;
                        Output.Players = Players;
                        Output.Status = true;
                        Output.Message = "Success";
                    }
                }
            }

            catch (Exception ex)
            {
                // Failure still produces a normal JSON response, so callers must check Status
                // rather than rely on an exception or HTTP error.
                Output.Status = false;
                Output.Message = ex.Message;
            }
            return CommonUtils.WriteJson(Output);
        }

        /// <summary>
        /// Builds the auction roster: every team from the first result set, each carrying the
        /// players from the second result set whose TEAMCODE matches its own.
        /// </summary>
        public Stream FETCH_TNPLPLAYERDETAILS()
        {
            TNPLteamsDetails Output = new TNPLteamsDetails();
            List<GARSAVIKTeamPlayers> Teams = new List<GARSAVIKTeamPlayers>();
            
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_TNPLPLAYERAUCTIONDETAILS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Each team row scans the whole player table. With 8 teams and 160 player
                        // rows that is 1,280 comparisons. A player row whose TEAMCODE matches no
                        // team is left out of the output, and each team's players keep the order
                        // of the player table.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            GARSAVIKTeamPlayers Team = new GARSAVIKTeamPlayers();
                            Team.TeamCode = dr["TEAMCODE"].ToString();
                            Team.TeamName = dr["TEAMNAME"].ToString();
                            Team.TeamLogo = dr["TEAMPHOTOLINK"].ToString();                         
                            foreach (DataRow tp in ds.Tables[1].Rows)
                            {

                                // String == is an ordinal, case-sensitive comparison, so "T1" and
                                // "t1" or a value with trailing spaces do not match and that
                                // player is dropped.
                                if (Team.TeamCode == tp["TEAMCODE"].ToString())
                                {
                                    FetchGARSAVIKPlayers Player = new FetchGARSAVIKPlayers();
                                    Player.PlayerCode = tp["TNPLCODE"].ToString();
                                    Player.PlayerName = tp["PLAYERNAME"].ToString();
                                    Player.PlayerProficiency = tp["PROFICIENCY"].ToString();
                                    Player.PlayerPhoto = tp["PLAYERPHOTO"].ToString();
                                    // Players are appended straight onto Team.Players, so a new
                                    // GARSAVIKTeamPlayers must come with its list already created.
                                    // Otherwise the NullReferenceException ends up in the catch as
                                    // a failed status.
                                    Team.Players.Add(Player);
                                }
                            }
                            Team.TeamShortName = dr["SHORTTEAMNAME"].ToString();
                            Teams.Add(Team);
                        }
                        // Status and Message are set only when the whole mapping succeeds.
                        Output.Teams = Teams;                    
                        Output.Status = true;
                        Output.Message = "Success";
                    }
                }
            }

            catch (Exception ex)
            {
                Output.Status = false;
                Output.Message = ex.Message;
            }
            return CommonUtils.WriteJson(Output);
        }

        /// <summary>
        /// Returns the lookup lists for the auction filters (player roles, batting styles, bowling
        /// styles, competitions) together with per-player stats filtered by the four input values.
        /// Unlike the roster methods, any exception propagates to the caller rather than becoming a
        /// status.
        /// </summary>
        public Stream FETCHAUCTIONTNPLPLAYERSTATS(statsPlayerDetailsInput Input)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction Stats = new PlayerStatsAuction();
                    List<statsPlayerDetailsList> statsPlayerDtls = new List<statsPlayerDetailsList>();
                    List<statsPlayerDetails> statsPlayerType = new List<statsPlayerDetails>();
                    List<statsPlayerDetails> batType = new List<statsPlayerDetails>();
                    List<statsPlayerDetails> bowlTYpe = new List<statsPlayerDetails>();
                    List<statsPlayerDetails> compDetails = new List<statsPlayerDetails>();
                    #region

                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHAUCTIONTNPLPLAYERSDETAILS", con);
                    // All four filters go to the procedure as NVarChar, and the procedure decides
                    // how empty or unmatched values filter the rows.
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Input.competition;
                    cmd.Parameters.Add("@PLAYERROLE", SqlDbType.NVarChar).Value = Input.playerRole;
                    cmd.Parameters.Add("@BATSTYLE", SqlDbType.NVarChar).Value = Input.batStyle;
                    cmd.Parameters.Add("@BOWLSTYLE", SqlDbType.NVarChar).Value = Input.bowlStyle;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // SelectCommand is the same cmd object. CommandTimeout is in seconds, so this
                    // allows 5000 seconds, about 83 minutes, before the query is abandoned.
                    da.SelectCommand.CommandTimeout = 5000;
                    // Setting CommandType after the adapter is built still takes effect, because
                    // the adapter holds this same command and reads it when Fill runs.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // No Open call is made, so Fill opens the connection itself and closes it
                    // again, and it is already closed when Close runs.
                    da.Fill(ds);
                    con.Close();
                    #endregion
                    // Expected result-set order is 0 roles, 1 batting styles, 2 bowling styles, 3
                    // player stats, 4 competitions. Fewer than five sets makes Tables[n] throw,
                    // and that error reaches the caller.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            statsPlayerDetails statsay = new statsPlayerDetails();
                            // The role, batting-style and bowling-style lists all reuse
                            // statsPlayerDetails as a code and description pair.
                            statsay.playerTypeCode = dr["TYPECODE"].ToString();
                            statsay.playerTypeDesc = dr["TYPEDESC"].ToString();
                            statsPlayerType.Add(statsay);
                        }
                    }
                    if (ds.Tables[1] != null)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            statsPlayerDetails statsay = new statsPlayerDetails();
                            statsay.playerTypeCode = dr["BATCODE"].ToString();
                            statsay.playerTypeDesc = dr["BATDESC"].ToString();
                            batType.Add(statsay);
                        }
                    }
                    if (ds.Tables[2] != null)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            statsPlayerDetails statsay = new statsPlayerDetails();
                            statsay.playerTypeCode = dr["BOWLCODE"].ToString();
                            statsay.playerTypeDesc = dr["BOWLDESC"].ToString();
                            bowlTYpe.Add(statsay);
                        }
                    }
                    if (ds.Tables[4] != null)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            statsPlayerDetails stats = new statsPlayerDetails();
                            // Only competitionCode is filled for competition entries; the other
                            // fields of statsPlayerDetails stay at their defaults.
                            stats.competitionCode = dr["COMPETITIONCODE"].ToString();
                            compDetails.Add(stats);
                        }
                    }

                    if (ds.Tables[3] != null)
                    {
                        // The counter starts at 1 and drives the alternating row classes below.
                        int i = 1;
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            statsPlayerDetailsList statsay = new statsPlayerDetailsList();
                            statsay.PlayerCode = dr["PLAYERCODE"].ToString();
                            statsay.PlayerName = dr["PLAYERNAME"].ToString();
                            statsay.Origin = dr["PLAYERORIGIN"].ToString();
                            // CAPS is upper-cased so the client can compare capped status without
                            // caring about letter case.
                            statsay.CappedOrNot = dr["CAPS"].ToString().ToUpper();
                            statsay.BatStyle = dr["BATSTYLE"].ToString();
                            statsay.BatOrder = dr["BATORDER"].ToString();
                            statsay.Matches = dr["MATCHES"].ToString();
                            // Every statistic is passed through as the procedure's text, so
                            // averages and strike rates keep whatever rounding and formatting the
                            // database applied.
                            statsay.Inns = dr["BATINNS"].ToString();
                            statsay.NOs = dr["NOS"].ToString();
                            statsay.Runs = dr["BATRUNS"].ToString();
                            statsay.Balls = dr["BATBALLS"].ToString();
                            statsay.HS = dr["HS"].ToString();
                            statsay.dots = dr["BATDOTS"].ToString();
                            statsay.BatAve = dr["BATAVE"].ToString();
                            statsay.BatSR = dr["BATSR"].ToString();
                            statsay.dotspercent = dr["DBPER"].ToString();
                            statsay.boundaries = dr["BOUNDPER"].ToString();
                            statsay.BowlAve = dr["BOWLAVE"].ToString();
                            statsay.BowlSR = dr["BOWLSR"].ToString();
                            statsay.Econ = dr["ECON"].ToString();
                            statsay.BowlInns = dr["BOWLINNS"].ToString();
                            statsay.BowlDB = dr["BOWLDB"].ToString();
                            statsay.BowlDBPercent = dr["BOWLDBPER"].ToString();
                            statsay.Bowlboundariespercent = dr["BOWLBOUNDPER"].ToString();
                            statsay.thirties = dr["THIRTIES"].ToString();
                            statsay.fifties = dr["FIFTIES"].ToString();
                            statsay.hunderds = dr["HUNDREDS"].ToString();
                            statsay.Fours = dr["BATFOURS"].ToString();
                            statsay.Sixs = dr["BATSIXES"].ToString();
                            statsay.BowlBalls = dr["BOWLBALLS"].ToString();
                            statsay.BowlRuns = dr["BOWLRUNS"].ToString();
                            statsay.wickets = dr["WICKETS"].ToString();
                            statsay.threes = dr["THREES"].ToString();
                            statsay.catches = dr["CATCHES"].ToString();
                            statsay.stumpings = dr["STUMPINGS"].ToString();
                            // The raw role and style codes are kept on each row so the client can
                            // filter rows against the lookup lists' playerTypeCode values.
                            statsay.playerTypecode = dr["PLAYERROLE"].ToString();
                            statsay.batstylecode = dr["BATTINGSTYLE"].ToString();
                            statsay.bowlstylecode = dr["BOWLINGSTYLE"].ToString();
                            // Zebra striping for the table: the first row (i = 1) gets "row02",
                            // the second (i = 2) gets "row01", and so on alternately.
                            if (i % 2 == 0)
                            {
                                statsay.className = "row01";
                            }
                            else
                            {
                                statsay.className = "row02";
                            }
                            statsPlayerDtls.Add(statsay);
                            i++;
                        }
                    }
                    Stats.PlayerType = statsPlayerType;
                    Stats.BattingStyle = batType;
                    Stats.BowlingStyle = bowlTYpe;
                    Stats.Competition = compDetails;
                    Stats.PlayerDetailsList = statsPlayerDtls;
                    // Returning inside the using block still disposes the connection after
                    // serialization.
                    return CommonUtils.WriteJson(Stats);
                }

            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so no JSON body is produced
                // on failure.
                throw;
            }
        }


        /// <summary>
        /// Records a player's purchase by a team and returns the whole roster as rebuilt from the
        /// two result sets that the insert procedure sends back.
        /// </summary>
        public Stream INSERTAUCTIONTNPLPLAYERS(auctionPlayerInsertInput Input)
        {
            TNPLteamsDetails Output = new TNPLteamsDetails();
            List<GARSAVIKTeamPlayers> Teams = new List<GARSAVIKTeamPlayers>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction Stats = new PlayerStatsAuction();
                    List<statsPlayerDetailsList> statsPlayerDtls = new List<statsPlayerDetailsList>();
                    SqlCommand cmd = new SqlCommand("SP_APT_INSERTAUCTIONTNPLPLAYERS", con);
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Input.playerCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.teamCode;
                    // Amount and round number are sent as NVarChar, so any numeric conversion or
                    // validation happens inside the procedure.
                    cmd.Parameters.Add("@AMOUNT", SqlDbType.NVarChar).Value = Input.amount;
                    cmd.Parameters.Add("@ROUNDNO", SqlDbType.NVarChar).Value = Input.roundNo;
                    cmd.Parameters.Add("@TNPLCODE", SqlDbType.NVarChar).Value = Input.GARSAVIKCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.userCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 means the call waits indefinitely for the procedure to
                    // finish.
                    da.SelectCommand.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Same team and player nesting as FETCH_TNPLPLAYERDETAILS. A change to the
                        // roster JSON shape has to be made here, in DELETEPLAYERAUCTION and in
                        // that method alike.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            GARSAVIKTeamPlayers Team = new GARSAVIKTeamPlayers();
                            Team.TeamCode = dr["TEAMCODE"].ToString();
                            Team.TeamName = dr["TEAMNAME"].ToString();
                            Team.TeamLogo = dr["TEAMPHOTOLINK"].ToString();
                            foreach (DataRow tp in ds.Tables[1].Rows)
                            {

                                if (Team.TeamCode == tp["TEAMCODE"].ToString())
                                {
                                    FetchGARSAVIKPlayers Player = new FetchGARSAVIKPlayers();
                                    Player.PlayerCode = tp["TNPLCODE"].ToString();
                                    Player.PlayerName = tp["PLAYERNAME"].ToString();
                                    Player.PlayerProficiency = tp["PROFICIENCY"].ToString();
                                    Player.PlayerPhoto = tp["PLAYERPHOTO"].ToString();
                                    Team.Players.Add(Player);
                                }
                            }
                            Team.TeamShortName = dr["SHORTTEAMNAME"].ToString();
                            Teams.Add(Team);
                        }
                        Output.Teams = Teams;
                        Output.Status = true;
                        Output.Message = "Success";
                    }
                }
            }

            catch (Exception ex)
            {
                // A failed insert is reported through Status and Message. Whether any part of the
                // insert had already been applied depends on the procedure.
                Output.Status = false;
                Output.Message = ex.Message;
            }
            return CommonUtils.WriteJson(Output);
        }

        /// <summary>
        /// Removes a player from a team's auction roster and returns the refreshed roster. It takes
        /// the same input type as the insert, but only playerCode, teamCode, GARSAVIKCode and
        /// userCode are sent.
        /// </summary>
        public Stream DELETEPLAYERAUCTION(auctionPlayerInsertInput Input)
        {
             TNPLteamsDetails Output = new TNPLteamsDetails();
            List<GARSAVIKTeamPlayers> Teams = new List<GARSAVIKTeamPlayers>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction Stats = new PlayerStatsAuction();
                    List<statsPlayerDetailsList> statsPlayerDtls = new List<statsPlayerDetailsList>();
                    SqlCommand cmd = new SqlCommand("SP_APT_DELETEAUCTIONTNPLPLAYERS", con);
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Input.playerCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.teamCode;
                    cmd.Parameters.Add("@TNPLCODE", SqlDbType.NVarChar).Value = Input.GARSAVIKCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.userCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A timeout of 0 lets the delete run without a time limit.
                    da.SelectCommand.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // The roster after deletion is built from the delete procedure's own two
                        // result sets, matched on TEAMCODE exactly as in the fetch.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            GARSAVIKTeamPlayers Team = new GARSAVIKTeamPlayers();
                            Team.TeamCode = dr["TEAMCODE"].ToString();
                            Team.TeamName = dr["TEAMNAME"].ToString();
                            Team.TeamLogo = dr["TEAMPHOTOLINK"].ToString();
                            foreach (DataRow tp in ds.Tables[1].Rows)
                            {

                                if (Team.TeamCode == tp["TEAMCODE"].ToString())
                                {
                                    FetchGARSAVIKPlayers Player = new FetchGARSAVIKPlayers();
                                    Player.PlayerCode = tp["TNPLCODE"].ToString();
                                    Player.PlayerName = tp["PLAYERNAME"].ToString();
                                    Player.PlayerProficiency = tp["PROFICIENCY"].ToString();
                                    Player.PlayerPhoto = tp["PLAYERPHOTO"].ToString();
                                    Team.Players.Add(Player);
                                }
                            }
                            Team.TeamShortName = dr["SHORTTEAMNAME"].ToString();
                            Teams.Add(Team);
                        }
                        Output.Teams = Teams;
                        Output.Status = true;
                        Output.Message = "Success";
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors become a Status of false with the exception text, the same as for the
                // insert.
                Output.Status = false;
                Output.Message = ex.Message;
            }
            return CommonUtils.WriteJson(Output);

        }

        /// <summary>
        /// Lists every competition with its summary fields. The Input argument is not read, and the
        /// procedure is called without parameters.
        /// </summary>
        public Stream GETTOURNAMENTS(PlayerStatsAuction Input)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction Stats = new PlayerStatsAuction();
                    List<FetchTournaments> Tournaments = new List<FetchTournaments>();
                    #region

                    SqlCommand cmd = new SqlCommand("PP_FETCHCOMPETITIONDETAILS", con);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Allows up to 5000 seconds for the query.
                    da.SelectCommand.CommandTimeout = 5000;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    #endregion
                    // Only the first result set is read.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            FetchTournaments Tourna = new FetchTournaments();
                            Tourna.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            Tourna.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            Tourna.CompetitionGroupName = dr["COMPETITIONGROUPNAME"].ToString();
                            Tourna.CompetitionLogo = dr["COMPETITIONLOGO"].ToString();
                            Tourna.CompetitionYear = dr["COMPETITIONYEAR"].ToString();
                            Tourna.CompetitionMonths = dr["COMPETITIONMONTHS"].ToString();
                            Tourna.CompetitionBestBat = dr["COMPETITIONBESTBAT"].ToString();
                            Tourna.CompetitionBestBatPhoto = dr["COMPETITIONBESTBATPHOTO"].ToString();
                            Tourna.CompetitionBestBowl = dr["COMPETITIONBESTBOWL"].ToString();
                            Tourna.CompetitionBestBowlPhoto = dr["COMPETITIONBESTBOWLPHOTO"].ToString();
                            Tourna.CompetitionType = dr["COMPETITIONTYPE"].ToString();
                            Tourna.CompetitionMatchCount = dr["COMPETITIONMATCHCOUNT"].ToString();
                            // The winner name and logo come from WINNERTEAM and WINNERTEAMLOGO,
                            // whose names differ from the COMPETITION-prefixed pattern of the
                            // other columns.
                            Tourna.CompetitionWinner = dr["WINNERTEAM"].ToString();
                            Tourna.CompetitionWinnerLogo = dr["WINNERTEAMLOGO"].ToString();
                            Tournaments.Add(Tourna);
                        }
                    }
                    // The bare list is serialized with no status wrapper, so an empty result gives
                    // an empty JSON array.
                    return CommonUtils.WriteJson(Tournaments);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        public Stream GETTOURNAMENTDETAILS(statsPlayerComp statsComp)
        {
             List<List<object>> tableData = new List<List<object>>();
                    List<object> rows = new List<object>();
                    List<object> columns = new List<object>();
                    List<string> retcolumns = new List<string>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction Stats = new PlayerStatsAuction();
                    List<FetchTournaments> Tournaments = new List<FetchTournaments>();
                   
                    #region

                    SqlCommand cmd = new SqlCommand("PP_GETTOURNAMENTDETAILS", con);
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = statsComp.competitionCode;
                    // The value chosen here selects which table the procedure returns, and so
                    // which columns appear in the response.
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = statsComp.playerRole;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.SelectCommand.CommandTimeout = 5000;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    #endregion
                    JavaScriptSerializer oSerializer = new JavaScriptSerializer();

                    List<Dictionary<string, object>> lstDictionary = new
                    List<Dictionary<string, object>>();

                    // Each row becomes a dictionary keyed by column name, so new columns added to
                    // the procedure reach the client with no code change.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Dictionary<string, object> drow = new Dictionary<string, object>();
                        foreach (DataColumn col in ds.Tables[0].Columns)
                        {
                            // Values are stored as their raw column objects instead of ToString,
                            // so numeric columns can serialize as numbers.
                            drow.Add(col.ColumnName, dr[col]);
                        }
                        rows.Add(drow);
                        // Reassigned on every row, but all rows share the table's columns, so it
                        // ends as the column list, for example ["PLAYER","RUNS"]. With zero rows
                        // it stays empty even when the procedure defined columns.
                        retcolumns = drow.Keys.ToList<string>();
                    }

                    // The anonymous object serializes as two properties, retcolumns and rows,
                    // which the client can use to draw headers and cells.
                    return CommonUtils.WriteJson(new { retcolumns = retcolumns,rows = rows } );
                }

            }
            catch (Exception)
            {
                // Rethrows unchanged, so failures reach the caller as exceptions rather than JSON.
                throw;
            }
        }
    }

}
