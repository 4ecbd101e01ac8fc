/*
 * Serves team-level cricket statistics as JSON: each public method runs one stored procedure
 * against the ConMatchCenter database, fills a DataSet with every result set it returns, maps the
 * rows by column name into data-contract objects, and passes a wrapper object to
 * CommonUtils.WriteJson, whose Stream is the response. The four methods share no state; each opens
 * and disposes its own connection, and result sets are read by position, so the order of tables
 * the procedures return is part of the contract. Most columns are copied with ToString, so a
 * database NULL becomes an empty string rather than an error. Team composition holds the only real
 * logic: it groups per-match player rows by match and compares each match's lineup with the one
 * before it. Exceptions from the database or from numeric conversions are caught and rethrown, so
 * they reach the caller.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Linq;
using System.ServiceModel.Web;
using ALRILIX.DataContract;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds a head-to-head comparison of two teams from SP_APT_HTOHRESULTS, filtered by
        /// competition, ground, each team's innings number, an over range and the toss-winning
        /// team. On success the response holds three lists: toss decisions, match results and
        /// team-wide stats.
        /// </summary>
        public Stream APT_HTHRESULTS(HEADTOHEADInputs Pram)
        {
            List<TossDecision> tossresults = new List<TossDecision>();
            List<MatchResults> matchresults = new List<MatchResults>();
            List<TeamwideResults> teamvsresults = new List<TeamwideResults>();

            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_HTOHRESULTS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Every filter is sent as NVarChar whatever it means, so the procedure does
                    // any numeric conversion itself.
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.CompetitionCode;
                    cmd.Parameters.Add("@TEAMACODE", SqlDbType.NVarChar).Value = Pram.TeamACode;
                    cmd.Parameters.Add("@TEAMBCODE", SqlDbType.NVarChar).Value = Pram.TeamBCode;
                    cmd.Parameters.Add("@GROUNDCODE", SqlDbType.NVarChar).Value = Pram.GroundCode;
                    cmd.Parameters.Add("@ATINSNO", SqlDbType.NVarChar).Value = Pram.ATInnsNum;
                    cmd.Parameters.Add("@BTINSNO", SqlDbType.NVarChar).Value = Pram.BTInnsNum;
                    cmd.Parameters.Add("@FROMOVER", SqlDbType.NVarChar).Value = Pram.FromOver;
                    cmd.Parameters.Add("@TOOVER", SqlDbType.NVarChar).Value = Pram.ToOver;
                    cmd.Parameters.Add("@TEAMWONCODE", SqlDbType.NVarChar).Value = Pram.TossWonTeamCode;
                    // Zero removes the command timeout entirely, so a slow query holds this
                    // request open instead of failing after the ADO.NET default of 30 seconds.
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Fill would open and close the connection by itself; because it is opened
                    // here, Fill leaves it open, and the explicit Close releases it before the
                    // mapping loops, with the using block as a backstop.
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Tables 0 and 1 are indexed without a count check, so the procedure must
                        // return at least two result sets. Each row of set 0 becomes one
                        // TossDecision with all counts kept as text.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            TossDecision result = new TossDecision();
                            result.TotalMatches = row["MATCHES"].ToString();
                            result.TosswonTeamA = row["TOSSWONATEAM"].ToString();
                            result.TosswonTeamB = row["TWBT"].ToString();
                            result.DecisionBattingA = row["ATEAMBAT"].ToString();
                            result.DecisionBowlingA = row["ATBO"].ToString();
                            result.DecisionBattingB = row["TWBTBAT"].ToString();
                            result.DecisionBowlingB = row["TWBTBO"].ToString();
                            result.BatFirstInnsTeamA = row["TWAB1MATCHWON"].ToString();
                            result.BatFirstInnsTeamB = row["TWBB1MW"].ToString();
                            result.BatSecondInnsTeamA = row["TWAB2MW"].ToString();
                            result.BatSecondInnsTeamB = row["TWBB2MW"].ToString();
                            tossresults.Add(result);
                        }
                        // Set 1 gives wins per team split into home, away and play-off, plus total
                        // matches and no-results.
                        foreach (DataRow row1 in ds.Tables[1].Rows)
                        {
                            MatchResults result1 = new MatchResults();
                            result1.TeamA = row1["ATMW"].ToString();
                            result1.TeamB = row1["BTMW"].ToString();

                            result1.HomeAT = row1["ATHOME"].ToString();
                            result1.HomeBT = row1["BTHOME"].ToString();
                            result1.AwayAT = row1["ATAWAY"].ToString();
                            result1.AwayBT = row1["BTAWAY"].ToString();
                            result1.PlayOffAT = row1["ATPLAYOFF"].ToString();
                            result1.PlayOffBT = row1["BTPLAYOFF"].ToString();
                            result1.Matches = row1["MATCHES"].ToString();
                            result1.NR = row1["NR"].ToString();
                            matchresults.Add(result1);
                        }
                        // The third result set is optional; when the procedure returns only two,
                        // teamvsresults stays an empty list in the JSON.
                        if (ds.Tables.Count > 2)
                        {
                            // rd is a blank placeholder, used only when the third set exists but
                            // has no rows, so the client still gets one element instead of an
                            // empty list.
                            TeamwideResults rd = new TeamwideResults();
                            foreach (DataRow row2 in ds.Tables[2].Rows)
                            {
                                TeamwideResults result2 = new TeamwideResults();
                                // Batting & Bowling   General Stats
                                result2.ATRuns = row2["ARUNS"].ToString();
                                result2.ATBalls = row2["ABALLS"].ToString();
                                result2.ATOvers = row2["ARPO"].ToString();
                                result2.ATBATSR = row2["ABATSR"].ToString();
                                result2.ABowlingSR = row2["ABOWLINGSR"].ToString();
                                result2.ATWkts = row2["AWKTS"].ToString();
                                result2.ATHighscore = row2["AHIGHSCORE"].ToString();
                                result2.ATLowscore = row2["ALOWSCORE"].ToString();
                                result2.ATBound = row2["ABOUND"].ToString();
                                result2.ADotBall = row2["ADOTBALL"].ToString();
                                // Only the four average columns are converted to decimal. Their
                                // text is parsed with the current culture, and a NULL turns into
                                // an empty string that makes Convert.ToDecimal throw
                                // FormatException, so the procedure must return numbers here.
                                result2.AAvgRuns = Convert.ToDecimal(row2["AAVGRUNS"].ToString());
                                result2.AAvgwkts = Convert.ToDecimal(row2["AAVGWKTS"].ToString());
                                result2.AAVGRW = row2["AAVGRW"].ToString();
                                result2.ABowlingAvg = row2["ABOWLINGAVG"].ToString();
                                result2.ATLogo = row2["ATLOGO"].ToString();

                                // Team B  details

                                result2.BTBalls = row2["BBALLS"].ToString();
                                result2.BTRuns = row2["BRUNS"].ToString();
                                result2.BTOvers = row2["BRPO"].ToString();
                                result2.BTBATSR = row2["BBATSR"].ToString();
                                result2.BBowlingSR = row2["BBOWLINGSR"].ToString();
                                result2.BTWkts = row2["BWKTS"].ToString();
                                result2.BTHighscore = row2["BHIGHSCORE"].ToString();
                                result2.BTLowscore = row2["BLOWSCORE"].ToString();
                                result2.BTBound = row2["BBOUND"].ToString();
                                result2.BDotBall = row2["BDOTBALL"].ToString();
                                result2.BAvgRuns = Convert.ToDecimal(row2["BAVGRUNS"].ToString());
                                result2.BAvgwkts = Convert.ToDecimal(row2["BAVGWKTS"].ToString());
                                result2.BAVGRW = row2["BAVGRW"].ToString();
                                result2.BBowlingAvg = row2["BBOWLINGAVG"].ToString();
                                result2.BTLogo = row2["BTLOGO"].ToString();
                                teamvsresults.Add(result2);
                            }
                            // Example: third set present with zero rows gives [rd]; with three
                            // rows it gives three entries and rd is discarded.
                            if (teamvsresults.ToList().Count == 0) teamvsresults.Add(rd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a column name the result set lacks, which makes the
                // DataRow indexer throw ArgumentException, goes to the caller, and no partial
                // result is returned.
                throw ex;
            }
            // The anonymous object's property names become the JSON keys, so renaming them changes
            // the response shape clients read.
            return CommonUtils.WriteJson(new
            {
                TossDecisionresult = tossresults,
                MatchResult = matchresults,
                TeamCompResult = teamvsresults
            });
        }

        /// <summary>
        /// Describes how a team's lineup changed across a competition. Set 0 is the squad, set 2
        /// lists the matches in the order they are compared, and set 1 holds one row per player per
        /// match keyed by MATCHCODE. The method groups set 1 under each match in set 2, counts
        /// roles, and records who came in and who dropped out compared with the previous match, all
        /// inside one TeamMaster_DC.
        /// </summary>
        public Stream APT_TEAMCOMPOSITION(string COMPETITIONCODE, string TEAMCODE)
        {
            try
            {
                List<Teamplayercomp> lstplayercomp = new List<Teamplayercomp>();
                List<TeamplayerMatches> lstplayerMatchComp = new List<TeamplayerMatches>();
                List<TeamCompResults> lstTeamCompResults = new List<TeamCompResults>();
                List<TeamplayercompReplaces> lstTeamplayercompReplaces = new List<TeamplayercompReplaces>();
                TeamMaster_DC ob2 = new TeamMaster_DC();
                ob2.lstplayercomp1 = null;
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    // No CommandTimeout is set, so this call keeps the 30-second default, unlike
                    // the head-to-head and overview calls.
                    SqlCommand cmd = new SqlCommand("SP_APT_TEAMCOMPOSITION", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Squad list: every player row in set 0, independent of any match.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            Teamplayercomp ob = new Teamplayercomp();
                            ob.Playercode = row["playercode"].ToString();
                            ob.PlayerName = row["PLAYERNAME"].ToString();
                            ob.BattingStyle = row["BATTINGSTYLE"].ToString();
                            ob.BowlingStyle = row["BOWLINGSTYLE"].ToString();
                            ob.BattingOrder = row["BATTINGORDER"].ToString();
                            ob.BowlingType = row["BOWLINGTYPE"].ToString();
                            ob.PlayerRole = row["PLAYERROLE"].ToString();
                            ob.PlayerPhoto = row["PLAYERPHOTOLINK"].ToString();
                            lstplayercomp.Add(ob);
                        }
                        ob2.lstplayercomp1 = lstplayercomp;

                        // sno counts processed matches from 1, and matchplayerlist carries the
                        // previous match's players from one iteration to the next; together they
                        // drive the match-to-match comparison.
                        int sno = 1;
                        List<Teamplayercomp> matchplayerlist = new List<Teamplayercomp>();
                        // One iteration per row of set 2, in that table's row order. Each pass
                        // scans all of set 1, so cost grows as matches times player rows, and set
                        // 1 rows whose MATCHCODE equals no MATCH value are never used.
                        for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                        {
                            TeamplayerMatches mplayer = new TeamplayerMatches();
                            List<Teamplayercomp> matchplayerlist1 = new List<Teamplayercomp>();
                            List<Teamplayercomp> matchplayerlistcompare = new List<Teamplayercomp>();
                            // Counters and result text are reset for each match, so each
                            // TeamCompResults reflects that match alone.
                            int batting = 0, bowling = 0, allrounders = 0;
                            string MatchRes1 = "";
                            foreach (DataRow row1 in ds.Tables[1].Rows)
                            {
                                if (ds.Tables[2].Rows[i]["MATCH"].ToString() == row1["MATCHCODE"].ToString())
                                {
                                    Teamplayercomp mplay = new Teamplayercomp();
                                    mplay.Playercode = row1["playercode"].ToString();
                                    mplay.PlayerName = row1["PLAYERNAME"].ToString();
                                    mplay.PlayerRole = row1["PLAYERROLE"].ToString();
                                    mplay.PlayerRoleCode = row1["ROLETYPE"].ToString();
                                    mplay.Comments = row1["COMMENTS"].ToString();
                                    mplay.TeamCode = row1["Opponent"].ToString();
                                    mplay.TeamName = row1["SHORTTEAMNAME"].ToString();
                                    // MATCHDATE must hold a date; Convert.ToDateTime throws on
                                    // DBNull. The pattern gives two-digit day, two-digit month and
                                    // four-digit year, and because no culture is passed the '/'
                                    // separators become the current culture's date separator.
                                    mplay.MatchDate = Convert.ToDateTime(row1["MATCHDATE"]).ToString("dd/MM/yyyy");
                                    mplay.Venue = row1["CITY"].ToString();
                                    matchplayerlist1.Add(mplay);

                                    // A row lands in at most one counter: three role codes count
                                    // as batting, one as bowling, one as all-rounder, and any
                                    // other ROLETYPE is listed but not counted. The all-rounder
                                    // test is a separate if, but since the codes differ it cannot
                                    // count a row twice.
                                    if (row1["ROLETYPE"].ToString() == "MSC007" || row1["ROLETYPE"].ToString() == "MSC010" || row1["ROLETYPE"].ToString() == "MSC011") batting++;
                                    else if (row1["ROLETYPE"].ToString() == "MSC008") bowling++;
                                    if (row1["ROLETYPE"].ToString() == "MSC009") allrounders++;

                                    // Overwritten for each matching row, so the match result is
                                    // the MATCHWONTEAM and COMMENTS of the last player row for
                                    // that match, joined by one space; a match with no player rows
                                    // keeps the empty string.
                                    MatchRes1 = row1["MATCHWONTEAM"].ToString() + ' ' + row1["COMMENTS"].ToString();

                                    // A slimmer copy with only code and name is kept for the
                                    // lineup comparison, apart from the detailed list sent to the
                                    // client.
                                    Teamplayercomp mplayc = new Teamplayercomp();
                                    mplayc.Playercode = row1["playercode"].ToString();
                                    mplayc.PlayerName = row1["PLAYERNAME"].ToString();
                                    matchplayerlistcompare.Add(mplayc);
                                }
                            }
                            List<TeamplayercompReplaceslst> replacereplay = new List<TeamplayercompReplaceslst>();
                            List<TeamplayercompReplaceslst> replacereplay1 = new List<TeamplayercompReplaceslst>();
                            TeamplayercompReplaces ob = new TeamplayercompReplaces();

                            // The first match has no predecessor, so it only becomes the baseline
                            // and both change lists stay empty for it.
                            if (sno == 1) matchplayerlist = matchplayerlistcompare;
                            else
                            {
                                // Players in this match who were absent from the previous one go
                                // to replacereplay, exposed as lstplayerstoreplace. Matching uses
                                // Playercode only and just tests for a zero count, so a player
                                // listed twice in this match would be added twice.
                                foreach (Teamplayercomp obj in matchplayerlistcompare)
                                {
                                    Teamplayercomp obj1 = obj;
                                    int count = 0;
                                    TeamplayercompReplaceslst objx = new TeamplayercompReplaceslst();
                                    foreach (Teamplayercomp objy in matchplayerlist)
                                    {
                                        Teamplayercomp obj2 = objy;
                                        if (obj2.Playercode == obj1.Playercode)
                                        {
                                            count++;
                                        }
                                    }
                                    if (count == 0)
                                    {
                                        objx.Playercode = obj1.Playercode;
                                        objx.PlayerName = obj1.PlayerName;
                                    }
                                    // objx is new on every pass, so Playercode is null unless the
                                    // zero-count branch set it; an empty-string code from a NULL
                                    // column still counts as set.
                                    if (objx.Playercode != null)
                                    {
                                        replacereplay.Add(objx);
                                    }
                                }

                                // Reverse pass: previous-match players missing now go to
                                // replacereplay1, exposed as lstplayerstoOut. Example: previous
                                // {P1,P2,P3} and current {P1,P2,P4} give in [P4] and out [P3].
                                foreach (Teamplayercomp objt in matchplayerlist)
                                {
                                    Teamplayercomp obj1 = objt;
                                    int count = 0;
                                    TeamplayercompReplaceslst objx = new TeamplayercompReplaceslst();
                                    foreach (Teamplayercomp objy in matchplayerlistcompare)
                                    {
                                        Teamplayercomp obj2 = objy;
                                        if (obj2.Playercode == obj1.Playercode)
                                        {
                                            count++;
                                        }
                                    }
                                    if (count == 0)
                                    {
                                        objx.Playercode = obj1.Playercode;
                                        objx.PlayerName = obj1.PlayerName;
                                    }
                                    if (objx.Playercode != null)
                                    {
                                        replacereplay1.Add(objx);
                                    }
                                }
                                // The current lineup becomes the baseline for the next iteration,
                                // so each comparison is with the immediately preceding match, not
                                // with the first one.
                                matchplayerlist = matchplayerlistcompare;
                            }
                            ob.lstplayerstoreplace = replacereplay;
                            ob.lstplayerstoOut = replacereplay1;
                            // TeamCompResults, TeamplayerMatches and TeamplayercompReplaces are
                            // each added once per match, so index k in all three lists refers to
                            // the same row of set 2.
                            TeamCompResults m1Score = new TeamCompResults();
                            m1Score.Battingcount = batting;
                            m1Score.Bowlingcount = bowling;
                            m1Score.Allroundercount = allrounders;
                            m1Score.MatchResult = MatchRes1;
                            lstTeamCompResults.Add(m1Score);
                            mplayer.MatchTeamPlayers = matchplayerlist1;
                            lstplayerMatchComp.Add(mplayer);
                            lstTeamplayercompReplaces.Add(ob);
                            sno++;
                        }
                        ob2.lstTeamplayercompReplaces = lstTeamplayercompReplaces;
                        ob2.lstplayerMatchComp = lstplayerMatchComp;
                        ob2.lstTeamCompResults = lstTeamCompResults;
                    }
                }
                // Serialization runs inside the try, so a failure there is rethrown like a
                // database error.
                return CommonUtils.WriteJson(ob2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches a team's batting figures from SP_APT_TEAMBATTING, filtered by competition,
        /// innings number, result and a type value. It returns chart points (one VALUE per player)
        /// from set 0 and a full per-batsman line from set 1; every figure stays text, so no
        /// conversion can fail.
        /// </summary>
        public Stream APT_TEAMBATTING(BattingInputs Pram)
        {
            List<Teambattingchart> results = new List<Teambattingchart>();
            List<Teamplayerbatting> results1 = new List<Teamplayerbatting>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_TEAMBATTING", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.CompetitionCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TeamCode;
                    cmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = Pram.InningsNum;
                    cmd.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = Pram.Result;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.Types;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Both result sets are indexed without a count check, so the procedure
                        // must return at least two.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            Teambattingchart result = new Teambattingchart();
                            result.Playercode = row["BATSMANCODE"].ToString();
                            result.PlayerName = row["PLAYERNAME"].ToString();
                            result.Values = row["VALUE"].ToString();
                            results.Add(result);
                        }
                        foreach (DataRow row1 in ds.Tables[1].Rows)
                        {
                            Teamplayerbatting result1 = new Teamplayerbatting();
                            result1.Playercode = row1["BATSMANCODE"].ToString();
                            result1.PlayerName = row1["PLAYERNAME"].ToString();
                            result1.BattingStyle = row1["BATSTYLE"].ToString();
                            result1.BattingOrder = row1["BATORDER"].ToString();
                            result1.TotalMatches = row1["MATCHES"].ToString();
                            result1.Innings = row1["INNS"].ToString();
                            result1.Balls = row1["BALLS"].ToString();
                            result1.Runs = row1["RUNS"].ToString();
                            result1.StrikRate = row1["SR"].ToString();
                            result1.DotBall = row1["DOTBALLS"].ToString();
                            result1.Average = row1["AVRG"].ToString();
                            result1.DotBallPercent = row1["DBP"].ToString();
                            // BALLS feeds both Balls and BallsFace, so the two fields always carry
                            // the same value.
                            result1.BallsFace = row1["BALLS"].ToString();
                            result1.Ducks = row1["DUCKS"].ToString();
                            result1.Fours = row1["FOURS"].ToString();
                            result1.Sixs = row1["SIXES"].ToString();
                            result1.BoundaryPercent = row1["BDRY"].ToString();
                            // Column names must match the procedure's output exactly, THIRYS
                            // included as spelled; a name the result set lacks makes the indexer
                            // throw and the whole call fails.
                            result1.Thirtys = row1["THIRYS"].ToString();
                            result1.Fiftys = row1["FIFTYS"].ToString();
                            result1.Cents = row1["CENTS"].ToString();
                            result1.BDryFreq = row1["BDRYFREQ"].ToString();
                            result1.NotOuts = row1["NOS"].ToString();
                            result1.Highscore = row1["HS"].ToString();
                            results1.Add(result1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(new { Teambattingcharts = results, Teamplayerbattings = results1 });
        }

        /// <summary>
        /// Assembles one team's dashboard from SP_APT_TEAMOVERVIEW: team and grounds from set 0,
        /// recent matches from set 1, a run-rate summary from set 2, and top batsmen, bowlers and
        /// fielders from sets 3 to 5, all in one TeamMaster_DC.
        /// </summary>
        public Stream APT_TEAMOVERVIEW(string COMPETITIONCODE, string TEAMCODE)
        {
            List<TeamOverview> results = new List<TeamOverview>();
            List<OVBatRecentMatches> results1 = new List<OVBatRecentMatches>();
            List<PlayersOverview> results3 = new List<PlayersOverview>();
            List<PlayersOverview> results4 = new List<PlayersOverview>();
            List<PlayersOverview> results5 = new List<PlayersOverview>();
            TeamMaster_DC obj1 = new TeamMaster_DC();
            // Every member starts null so any section left unfilled serializes as null;
            // OvBTResults is never assigned in this method and stays null.
            obj1.Overview = null; obj1.OvBatRecentmatch = null; obj1.OvATResults = null; obj1.OvBTResults = null; obj1.BatsmenOV = null; obj1.BowlersOV = null; obj1.FieldOV = null;
            try
            {

                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_TEAMOVERVIEW", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Overview is set in every case, to an empty list when set 0 has no rows.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                TeamOverview result = new TeamOverview();
                                result.GroundCode = row["GROUNDCODE"].ToString();
                                result.GroundCount = row["GRNDCOUNT"].ToString();
                                result.GroundName = row["GROUNDNAME"].ToString();
                                result.Venue = row["CITY"].ToString();
                                result.PlayerName = row["PLAYERNAME"].ToString();
                                // The short name is lowercased with the current culture's casing
                                // rules, so "ABC" becomes "abc".
                                result.TeamShortName = row["SHORTTEAMNAME"].ToString().ToLower();
                                result.TeamName = row["TEAMNAME"].ToString();
                                result.TeamPhotoLink = row["TEAMPHOTOLINK"].ToString();
                                results.Add(result);
                            }
                        }
                        obj1.Overview = results;
                        // Sets 2 to 5 are read only inside this block, so a team without
                        // recent-match rows gets null for recent matches, summary, batsmen,
                        // bowlers and fielders. When the block runs, the procedure must return at
                        // least six result sets, and the three player views become lists even when
                        // empty.
                        if (ds.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[1].Rows)
                            {
                                OVBatRecentMatches Result1 = new OVBatRecentMatches();

                                #region Recent Matches
                                Result1.ATMatchCode = row["MATCHCODE"].ToString();
                                // MATCHDATE is copied with plain ToString, so its text depends on
                                // the column type and the current culture, unlike the fixed
                                // pattern in APT_TEAMCOMPOSITION.
                                Result1.ATMatchDate = row["MATCHDATE"].ToString();
                                Result1.ATMatchName = row["MATCHNAME"].ToString();
                                Result1.ATBattingTeamCode = row["BATTINGTEAMCODE"].ToString();
                                Result1.ATInnNum = row["INNINGSNO"].ToString();
                                Result1.ATMaxInnsTotal = row["MAXINNSTTL"].ToString();
                                Result1.ATMaxInnsWckts = row["MAXINNSWCKTS"].ToString();
                                Result1.Venue = row["CITY"].ToString();
                                Result1.ATName = row["TEAMANAME"].ToString();
                                Result1.ATPhoto = row["TEAMAPHOTO"].ToString();
                                Result1.ATOvers = row["ATOVERS"].ToString();
                                Result1.ATRR = row["ATRR"].ToString();
                                Result1.ATStatus = row["ATRESULT"].ToString();
                                Result1.BTMatchCode = row["BMATCHCODE"].ToString();
                                Result1.BTMatchDate = row["BMATCHDATE"].ToString();
                                Result1.BTMatchName = row["BMATCHNAME"].ToString();
                                Result1.BTBattingTeamCode = row["BBATTINGTEAMCODE"].ToString();
                                Result1.BTInnNum = row["BINNINGSNO"].ToString();
                                Result1.BTMaxInnsTotal = row["BMAXINNSTTL"].ToString();
                                Result1.BTMaxInnsWckts = row["BMAXINNSWCKTS"].ToString();
                                Result1.BTName = row["TEAMBNAME"].ToString();
                                Result1.BTPhoto = row["TEAMBPHOTO"].ToString();
                                Result1.BTOvers = row["BTOVERS"].ToString();
                                Result1.BTRR = row["BTRR"].ToString();
                                Result1.BTStatus = row["BTRESULT"].ToString();
                                Result1.MatchResult = row["RESULT"].ToString();
                                results1.Add(Result1);
                                #endregion
                            }
                            obj1.OvBatRecentmatch = results1;

                            #region Overview Summary
                            // Only the first row of set 2 is read; any further rows are ignored.
                            if (ds.Tables[2].Rows.Count > 0)
                            {
                                DataTable dt = ds.Tables[2];
                                OverviewResults Result2 = new OverviewResults();
                                // RUNS and BRUNS go through Convert.ToInt16, so a total above
                                // 32767 throws OverflowException and a NULL throws
                                // FormatException; overs and rates are parsed as decimals in the
                                // current culture.
                                Result2.ATRuns = Convert.ToInt16(dt.Rows[0]["RUNS"].ToString());
                                Result2.ATOvers = Convert.ToDecimal(dt.Rows[0]["OVERS"].ToString());
                                Result2.ATRR = Convert.ToDecimal(dt.Rows[0]["RR"].ToString());
                                Result2.ATWon = dt.Rows[0]["WON"].ToString();
                                Result2.ATWcktsGvn = dt.Rows[0]["WICKETSGIVEN"].ToString();
                                Result2.ATWinper = dt.Rows[0]["WINPER"].ToString();
                                Result2.ATMatches = dt.Rows[0]["MATCHES"].ToString();

                                Result2.BTRuns = Convert.ToInt16(dt.Rows[0]["BRUNS"].ToString());
                                Result2.BTOvers = Convert.ToDecimal(dt.Rows[0]["BOVERS"].ToString());
                                Result2.BTRR = Convert.ToDecimal(dt.Rows[0]["BRR"].ToString());
                                Result2.BTWcktsTkn = dt.Rows[0]["WICKETSTAKEN"].ToString();
                                // Each derived string has its own guard, and one whose guard fails
                                // is not assigned. Example: ATRR 8.25 and BTRR 7.9 with positive
                                // overs give For "8.250", Against "7.900" and NetRR "0.350"; with
                                // BTRR 0, NetRR is not assigned even if ATRR is positive. The
                                // "0.000" pattern rounds to three decimals with the culture's
                                // separator.
                                if (Result2.BTOvers > 0) Result2.Against = Result2.BTRR.ToString("0.000");
                                if (Result2.BTRR > 0) Result2.NetRR = (Result2.ATRR - Result2.BTRR).ToString("0.000");
                                if (Result2.ATOvers > 0) Result2.For = Result2.ATRR.ToString("0.000");
                                obj1.OvATResults = Result2;
                            }
                            #endregion

                            #region BATSMENOverview
                            // Batsman rows carry runs and strike rate; which players appear, and
                            // how many, is decided by the procedure.
                            if (ds.Tables[3].Rows.Count > 0)
                            {
                                foreach (DataRow row in ds.Tables[3].Rows)
                                {
                                    PlayersOverview Result3 = new PlayersOverview();
                                    Result3.PlayerCode = row["BATSMANCODE"].ToString();
                                    Result3.PlayerName = row["PLAYERNAME"].ToString();
                                    Result3.PlayerPhotoLink = row["PLAYERPHOTOLINK"].ToString();
                                    Result3.Runs = row["RUNS"].ToString();
                                    Result3.SR = row["SR"].ToString();
                                    results3.Add(Result3);
                                }
                            }
                            obj1.BatsmenOV = results3;
                            #endregion

                            #region BOWLERSOverview
                            if (ds.Tables[4].Rows.Count > 0)
                            {
                                foreach (DataRow row in ds.Tables[4].Rows)
                                {
                                    PlayersOverview Result4 = new PlayersOverview();
                                    Result4.PlayerCode = row["BOWLERCODE"].ToString();
                                    Result4.PlayerName = row["PLAYERNAME"].ToString();
                                    Result4.PlayerPhotoLink = row["PLAYERPHOTOLINK"].ToString();
                                    Result4.Wickets = row["WICKETS"].ToString();
                                    Result4.SR = row["SR"].ToString();
                                    results4.Add(Result4);
                                }
                            }
                            obj1.BowlersOV = results4;
                            #endregion

                            #region FIELDERSOverview
                            // Fielders reuse PlayersOverview: CATCHES is stored in Wickets and
                            // ROUTS in SR, so clients must read those two fields with that meaning
                            // for FieldOV.
                            if (ds.Tables[5].Rows.Count > 0)
                            {
                                foreach (DataRow row in ds.Tables[5].Rows)
                                {
                                    PlayersOverview Result5 = new PlayersOverview();
                                    Result5.PlayerCode = row["FIELDERCODE"].ToString();
                                    Result5.PlayerName = row["PLAYERNAME"].ToString();
                                    Result5.PlayerPhotoLink = row["PLAYERPHOTOLINK"].ToString();
                                    Result5.Wickets = row["CATCHES"].ToString();
                                    Result5.SR = row["ROUTS"].ToString();
                                    results5.Add(Result5);
                                }
                            }
                            obj1.FieldOV = results5;
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Serialization is outside the try; sections skipped above appear as null in the JSON.
            return CommonUtils.WriteJson(obj1);
        }
    }
}
