/*
 * Runs one filtered player-statistics query and turns its result sets into a response stream. The
 * method binds the request's filter fields to a stored procedure and fills a DataSet. It copies
 * each of eight tables into a list of column-name-to-value dictionaries plus a list of its column
 * names. It then reads the sixth table again to build a recent-performance summary: batting
 * figures when the role is "BATSMEN", bowling figures otherwise. Everything is passed to
 * CommonUtils.WriteJson, whose Stream is returned, using the class's ConMatchCenterAll connection
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        public Stream GETPLAYERFILTEREDDETAILS(ALRILIX.DataContract.statsPlayerDetailsInput statsComp)
        {
            #region Variable Declaration
            // Paired lists: dataN holds the rows of result table N as dictionaries and columnNameN
            // holds its column names. Both stay empty when a table has no rows, and both are sent
            // in the response under these same names.
            List<object> data = new List<object>();
            List<string> columnName = new List<string>();
            List<object> data1 = new List<object>();
            List<string> columnName1 = new List<string>();
            List<object> data2 = new List<object>();
            List<string> columnName2 = new List<string>();
            List<object> data3 = new List<object>();
            List<string> columnName3 = new List<string>();
            List<object> data4 = new List<object>();
            List<string> columnName4 = new List<string>();
            List<object> data5 = new List<object>();
            List<string> columnName5 = new List<string>();
            List<object> data6 = new List<object>();
            List<string> columnName6 = new List<string>();
            List<object> data7 = new List<object>();
            List<string> columnName7 = new List<string>();
            // Default summary objects; they reach the response unchanged when table 5 has no rows
            // or the procedure returns no tables.
            RecentPerformanceBattingStats recentBattingStats = new RecentPerformanceBattingStats();
            RecentPerformanceBowlingStats recentBowlingStats = new RecentPerformanceBowlingStats();
            ALRILIX.DataContract.PlayerStatsAuction PS;
            List<ALRILIX.DataContract.FetchTournaments> FT;
            SqlCommand cmd;
            SqlDataAdapter da;
            DataSet ds;//Holding Datasource
            JavaScriptSerializer serializer;
            List<Dictionary<string, object>> rows;//List of dictionary
            Dictionary<string, object> dict;
            DataRow row;
            DataColumn Col;
            decimal decfours;
            decimal decruns;
            decimal decballsfaced;
            string dismissalMode;
            string dismissalRegion;
            string addMax;
            List<MaxCalculation> shotLayer;
            string maxRuns;
            List<MaxCalculation> regionLayer;
            #endregion
            try
            {
                // The using block disposes the connection on every exit, including when Fill or
                // one of the parses below throws.
                using (SqlConnection MyCon = new SqlConnection(ConMatchCenterAll))
                {
                    #region TO GET BATTING AND BOWLING STATS DETAILS
                    PS = new ALRILIX.DataContract.PlayerStatsAuction();
                    FT = new List<ALRILIX.DataContract.FetchTournaments>();
                    // The command type is set to StoredProcedure further down, before Fill runs,
                    // so the adapter calls the procedure by name with these parameters.
                    cmd = new SqlCommand("PP_GETPLAYERFILTEREDDETAILS", MyCon);
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = statsComp.competitionCode;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = statsComp.playerRole;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = statsComp.playerCode;
                    cmd.Parameters.Add("@GROUNDCODE", SqlDbType.NVarChar).Value = statsComp.groundCode;
                    cmd.Parameters.Add("@INNINGS", SqlDbType.NVarChar).Value = statsComp.innings;
                    cmd.Parameters.Add("@BATSTYLE", SqlDbType.NVarChar).Value = statsComp.batStyle;
                    cmd.Parameters.Add("@AGAINSTBATSTYLE", SqlDbType.NVarChar).Value = statsComp.againstBatStyle;
                    cmd.Parameters.Add("@BOWLTYPE", SqlDbType.NVarChar).Value = statsComp.bowlType;
                    cmd.Parameters.Add("@BOWLSTYLE", SqlDbType.NVarChar).Value = statsComp.bowlStyle;
                    cmd.Parameters.Add("@BOWLSPEC", SqlDbType.NVarChar).Value = statsComp.bowlSpec;
                    cmd.Parameters.Add("@AGAINSTBOWLTYPE", SqlDbType.NVarChar).Value = statsComp.againstBowlType;
                    cmd.Parameters.Add("@AGAINSTBOWLSTYLE", SqlDbType.NVarChar).Value = statsComp.againstBowlStyle;
                    cmd.Parameters.Add("@AGAINSTBOWLSPEC", SqlDbType.NVarChar).Value = statsComp.againstBowlSpec;
                    cmd.Parameters.Add("@BATTINGORDER", SqlDbType.NVarChar).Value = statsComp.battingOrder;
                    // Over bounds arrive as strings: null or empty becomes 0, so firstFromOver ""
                    // gives 0 and firstToOver "6" gives 6. A non-numeric string makes
                    // Convert.ToInt32 throw FormatException before any query runs.
                    cmd.Parameters.Add("@FIRSTFROMOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.firstFromOver) ? 0 : Convert.ToInt32(statsComp.firstFromOver);
                    cmd.Parameters.Add("@FIRSTTOOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.firstToOver)?0:Convert.ToInt32(statsComp.firstToOver);
                    cmd.Parameters.Add("@SECONDFROMOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.secondFromOver) ? 0 : Convert.ToInt32(statsComp.secondFromOver);
                    cmd.Parameters.Add("@SECONDTOOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.secondToOver)?0: Convert.ToInt32(statsComp.secondToOver);
                    cmd.Parameters.Add("@THIRDFROMOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.thirdFromOver) ? 0 : Convert.ToInt32(statsComp.thirdFromOver);
                    cmd.Parameters.Add("@THIRDTOOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.thirdToOver)?0:Convert.ToInt32(statsComp.thirdToOver);
                    cmd.Parameters.Add("@FOURTHFROMOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.fourthFromOver) ? 0 : Convert.ToInt32(statsComp.fourthFromOver);
                    cmd.Parameters.Add("@FOURTHTOOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.fourthToOver)?0:Convert.ToInt32(statsComp.fourthToOver);
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = statsComp.fromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = statsComp.toDate;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = statsComp.matchType;
                    da = new SqlDataAdapter(cmd);
                    // CommandTimeout is in seconds, so the procedure may run for up to 5000
                    // seconds before a timeout SqlException.
                    da.SelectCommand.CommandTimeout = 5000;
                    cmd.CommandType = CommandType.StoredProcedure;
                    ds = new DataSet();
                    // Fill opens the connection if it is closed and runs the procedure. It adds
                    // one DataTable per result set, in order, as Tables[0], Tables[1] and so on.
                    da.Fill(ds);
                    MyCon.Close();
                    serializer = new JavaScriptSerializer();
                    rows = new List<Dictionary<string, object>>();
                    // The loops below read Tables[0] through Tables[7] by index, so whenever the
                    // procedure returns any result set it is expected to return at least eight.
                    // The summary also requires table 5 to carry every column it names.
                    if (ds.Tables.Count > 0)
                    {
                        #region FIRST TABLE
                        // Each row becomes a dictionary keyed by column name and holding the raw
                        // cell value, so database nulls are stored as DBNull.Value rather than
                        // null.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[0].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data.Add(dict);
                            // This is reassigned on every row, so it ends as the keys of the last
                            // row. Every row of a table shares the same columns in the same order,
                            // so this is the table's column list; it stays empty when the table
                            // has no rows.
                            columnName = dict.Keys.ToList();
                        }
                        #endregion
                        #region SECOND TABLE
                        // Same copy as the first table; only the source index and target lists
                        // change, and the later tables follow this pattern up to Tables[7].
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[1].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data1.Add(dict);
                            columnName1 = dict.Keys.ToList();
                        }
                        #endregion
                        #region THIRD TABLE
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[2].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data2.Add(dict);
                            columnName2 = dict.Keys.ToList();
                        }
                        #endregion
                        #region FOURTH TABLE
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[3].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data3.Add(dict);
                            columnName3 = dict.Keys.ToList();
                        }
                        #endregion
                        #region FIFTH TABLE
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[4].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data4.Add(dict);
                            columnName4 = dict.Keys.ToList();
                        }
                        #endregion
                        #region SIXTH TABLE
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            row = dr;
                            dict = new Dictionary<string, object>();
                            foreach (DataColumn col in ds.Tables[5].Columns)
                            {
                                Col = col;
                                dict.Add(col.ColumnName, dr[col]);
                            }
                            data5.Add(dict);
                            columnName5 = dict.Keys.ToList();
                        }
                        #endregion
                        #region SEVENTH TABLE
                            // Tables[6] and Tables[7] are copied into data6 and data7 the same
                            // way; the summary that follows reads neither of them.
                            foreach (DataRow dr in ds.Tables[6].Rows)
                            {
                                row = dr;
                                dict = new Dictionary<string, object>();
                                foreach (DataColumn col in ds.Tables[6].Columns)
                                {
                                    Col = col;
                                    dict.Add(col.ColumnName, dr[col]);
                                }
                                data6.Add(dict);
                                columnName6 = dict.Keys.ToList();
                            }
                            #endregion
                            #region EIGHTH TABLE
                            foreach (DataRow dr in ds.Tables[7].Rows)
                            {
                                row = dr;
                                dict = new Dictionary<string, object>();
                                foreach (DataColumn col in ds.Tables[7].Columns)
                                {
                                    Col = col;
                                    dict.Add(col.ColumnName, dr[col]);
                                }
                                data7.Add(dict);
                                columnName7 = dict.Keys.ToList();
                            }
                            #region PlayerStats - Recent Performance
                            // The role test is an exact, case-sensitive comparison. Any other
                            // value, null included, takes the bowling branch and reads bowling
                            // columns from the same table.
                            if (statsComp.playerRole == "BATSMEN")
                            {
                                // Both branches summarise Tables[5], the same rows sent as data5;
                                // with no rows the summary objects keep their defaults.
                                if (ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                                {
                                    // Totals over all rows. Each cell goes through ToString before
                                    // parsing, so every row must hold a numeric value in these
                                    // columns: a DBNull cell becomes "" and Convert.ToInt32
                                    // throws.
                                    decfours = (decimal)int.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["FOURS"].ToString())).ToString());
                                    decimal decsixes = (decimal)int.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["SIXES"].ToString())).ToString());
                                    // Trailing asterisks are trimmed before parsing, so a cell
                                    // such as "45*" counts as 45. The same trimming is applied
                                    // wherever RUNSSCORED is read below.
                                    decruns = (decimal)int.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["RUNSSCORED"].ToString().TrimEnd('*'))).ToString());
                                    decballsfaced = (decimal)int.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["BALLS"].ToString())).ToString());

                                    // Picks the most frequent dismissal: rows are grouped by
                                    // DISMISSALS, null keys are dropped and groups are ordered by
                                    // count. The ordering is stable and groups come in order of
                                    // first appearance, so on a tie the value seen first in the
                                    // table wins.
                                    var dismissalModeCounts = ds.Tables[5].AsEnumerable().GroupBy(r => r.Field<string>("DISMISSALS")).Select(r => new { Str = r.Key, Count = r.Count() }).Where(r => r.Str != null).OrderByDescending(X => X.Count).ToList();
                                    dismissalMode = string.Empty;
                                    if (dismissalModeCounts.Count > 0)
                                    {
                                        dismissalMode = dismissalModeCounts[0].Str.ToString();
                                        // A leading "-" is replaced by the runner-up when there is
                                        // one: counts {"-":3, "Caught":2} give "Caught", while
                                        // {"-":3} alone keeps "-". With no non-null value the
                                        // result stays empty.
                                        if (dismissalMode == "-")
                                        {
                                            if (dismissalModeCounts.Count > 1)
                                            {
                                                dismissalMode = dismissalModeCounts[1].Str.ToString();
                                            }
                                        }
                                    }

                                    // Same selection as the dismissal mode, applied to
                                    // DISMISSEDREGION.
                                    var dismissalRegionCounts = ds.Tables[5].AsEnumerable().GroupBy(r => r.Field<string>("DISMISSEDREGION")).Select(r => new { Str = r.Key, Count = r.Count() }).Where(r => r.Str != null).OrderByDescending(X => X.Count).ToList();
                                    dismissalRegion = string.Empty;
                                    if (dismissalRegionCounts.Count > 0)
                                    {
                                        dismissalRegion = dismissalRegionCounts[0].Str.ToString();
                                        if (dismissalRegion == "-")
                                        {
                                            if (dismissalRegionCounts.Count > 1)
                                            {
                                                dismissalRegion = dismissalRegionCounts[1].Str.ToString();
                                            }
                                        }
                                    }

                                    addMax = "-";
                                    // Sums runs for each distinct MOSTPRODUCTIVESHOT value, so a
                                    // shot named in three rows with 20, 15 and 10 runs totals 45.
                                    // The key is the raw cell object, so DBNull forms its own
                                    // group.
                                    var shotRepeatables = ds.Tables[5].AsEnumerable().GroupBy(p => p["MOSTPRODUCTIVESHOT"]).Select(r => new { Shot = r.Key, Runs = r.Sum(s => decimal.Parse(s["RUNSSCORED"].ToString().TrimEnd('*'))) }).ToList();

                                    shotLayer = new List<AlriLix.MaxCalculation>();

                                    foreach (var c in shotRepeatables)
                                    {
                                        // Groups whose shot is "-" are left out. Convert.ToInt16
                                        // needs the total to fit in -32768 to 32767; a larger sum
                                        // throws OverflowException.
                                        if (!c.Shot.ToString().Equals("-") && !c.Runs.ToString().Equals("-"))
                                            shotLayer.Add(new AlriLix.MaxCalculation() { Name = c.Shot.ToString(), Value = Convert.ToInt16(c.Runs) });
                                    }

                                    // Max followed by Find returns the first shot, in group order,
                                    // that reaches the highest total, so a tie goes to the shot
                                    // that appeared first. With no eligible shot the value stays
                                    // "-".
                                    if (shotLayer.Count > 0)
                                    {
                                        int maxShotRuns = shotLayer.Max(X => X.Value);
                                        addMax = shotLayer.Find(X => X.Value == maxShotRuns).Name;

                                    }
                                    else
                                    {
                                        addMax = "-";
                                    }

                                    maxRuns = "-";
                                    // Same run-weighted choice as the productive shot, grouped by
                                    // MOSTRUNSSCOREDREGION; maxRuns ends up holding a region name,
                                    // not a number.
                                    var regionRepeatables = ds.Tables[5].AsEnumerable().GroupBy(p => p["MOSTRUNSSCOREDREGION"]).Select(r => new { Region = r.Key, Runs = r.Sum(s => decimal.Parse(s["RUNSSCORED"].ToString().TrimEnd('*'))) }).ToList();

                                    regionLayer = new List<AlriLix.MaxCalculation>();

                                    foreach (var c in regionRepeatables)
                                    {
                                        if (!c.Region.ToString().Equals("-") && !c.Runs.ToString().Equals("-"))
                                            regionLayer.Add(new AlriLix.MaxCalculation() { Name = c.Region.ToString(), Value = Convert.ToInt16(c.Runs) });
                                    }

                                    if (regionLayer.Count > 0)
                                    {
                                        int maxRegionRuns = regionLayer.Max(X => X.Value);
                                        maxRuns = regionLayer.Find(X => X.Value == maxRegionRuns).Name;
                                    }
                                    else
                                    {
                                        maxRuns = "-";
                                    }

                                    // Scores of 50 and above count toward Fifties and 30 to 49
                                    // toward Thirties. A row with "72*" adds to Fifties only, and
                                    // one with 30 adds to Thirties. Each score is parsed as Int16,
                                    // so it must fit that range.
                                    recentBattingStats.Fifties = ds.Tables[5].AsEnumerable().Where(x => (Convert.ToInt16(x["RUNSSCORED"].ToString().TrimEnd('*')) >= 50)).Count().ToString();
                                    recentBattingStats.Thirties = ds.Tables[5].AsEnumerable().Where(x => Convert.ToInt16(x["RUNSSCORED"].ToString().TrimEnd('*')) < 50 && Convert.ToInt16(x["RUNSSCORED"].ToString().TrimEnd('*')) >= 30).Count().ToString();
                                    // Runs are split by INNINGSBATTING; rows with any value other
                                    // than 1 or 2 fall into neither total.
                                    recentBattingStats.FirstInningsRuns = ds.Tables[5].AsEnumerable().Where(x => Convert.ToInt16(x["INNINGSBATTING"].ToString()) == 1).Sum(x => Convert.ToInt32(x["RUNSSCORED"].ToString().TrimEnd('*'))).ToString();
                                    recentBattingStats.SecondInningsRuns = ds.Tables[5].AsEnumerable().Where(x => Convert.ToInt16(x["INNINGSBATTING"].ToString()) == 2).Sum(x => Convert.ToInt32(x["RUNSSCORED"].ToString().TrimEnd('*'))).ToString();
                                    // Share of runs from boundaries: 10 fours and 2 sixes in 104
                                    // runs give (40 + 12) / 104 * 100 = "50.00". Zero runs yields
                                    // "0.00" instead of dividing by zero. N2 follows the current
                                    // culture, so separators may vary.
                                    recentBattingStats.BounderiesPer = decruns > 0 ? (((decfours * 4) + (decsixes * 6)) / decruns * 100).ToString("N2") : 0.ToString("N2");
                                    // Runs per 100 balls: 104 runs off 80 balls give 104 / 80 *
                                    // 100 = "130.00". Zero balls yields "0.00".
                                    recentBattingStats.StrikeRate = decballsfaced > 0 ? (decruns / decballsfaced * 100).ToString("N2") : 0.ToString("N2");
                                    recentBattingStats.DismissedRegion = dismissalRegion;
                                    recentBattingStats.DismissedMode = dismissalMode;
                                    recentBattingStats.ProductiveShots = addMax;
                                    recentBattingStats.RunsScoredRegions = maxRuns;


                                }
                            }
                            else
                            {
                                // Column names here differ from the batting ones, so table 5 must
                                // carry the bowling columns whenever the role is not "BATSMEN".
                                if (ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                                {
                                    decimal balls = decimal.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32( x["BALLS"].ToString())).ToString());
                                    decimal runs = decimal.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["RUNS"].ToString())).ToString());
                                    decimal dotballs = decimal.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["DOTBALLS"].ToString())).ToString());
                                    decimal fours = decimal.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["FOURS"].ToString())).ToString());
                                    decimal sixes = decimal.Parse(ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["SIXES"].ToString())).ToString());
                                    // Unlike the batting branch, these stay empty strings, not
                                    // "0.00", when runs or balls are zero.
                                    string bound = string.Empty;
                                    string dotb = string.Empty;

                                    if (runs != 0)
                                    {
                                        // For example, 6 fours and 3 sixes among 60 runs conceded
                                        // give (24 + 18) / 60 * 100 = "70.00".
                                        bound = (((fours * 4) + (sixes * 6)) / runs * 100).ToString("N2");
                                    }

                                    if (balls != 0)
                                    {
                                        // For example, 48 dot balls out of 120 give 48 / 120 * 100
                                        // = "40.00".
                                        dotb = (dotballs / balls * 100).ToString("N2");
                                    }

                                    // Counts are summed across all rows. Top, middle and lower
                                    // order dismissals are summed separately and are not checked
                                    // against the wicket total.
                                    recentBowlingStats.TOTALWICKETSTAKEN = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["WICKETS"].ToString())).ToString();
                                    recentBowlingStats.MORETHAN6RUNSCONCEDEDOVERS = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["MORETHAN6RUNSOVERS"].ToString())).ToString();
                                    recentBowlingStats.LESSTHAN6RUNSCONCEDEDOVERS = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["LESSTHAN6RUNSOVERS"].ToString())).ToString();
                                    recentBowlingStats.DOTBALLPERCENTAGE = dotb;
                                    recentBowlingStats.BOUNDARYPERCENTAGE = bound;
                                    recentBowlingStats.TOPORDERDISMISSALS = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32( x["TOPORDER"].ToString())).ToString();
                                    recentBowlingStats.MIDDLEORDERDISMISSALS = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["MIDDLEORDER"].ToString())).ToString();
                                    recentBowlingStats.LOWERORDERDISMISSALS = ds.Tables[5].AsEnumerable().Sum(x => Convert.ToInt32(x["LOWERORDER"].ToString())).ToString();
                                    // Region, line and length come from the first row only rather
                                    // than being aggregated. An empty or DBNull cell is reported
                                    // as "-", since DBNull.ToString() returns "".
                                    recentBowlingStats.MOSTRUNSCONCEDEDREGIONRHB = string.IsNullOrEmpty(ds.Tables[5].Rows[0]["MOSTRUNSCONCEDDEDRHB"].ToString()) ? "-" : ds.Tables[5].Rows[0]["MOSTRUNSCONCEDDEDRHB"].ToString();
                                    recentBowlingStats.MOSTRUNSCONCEDEDREGIONLHB = string.IsNullOrEmpty(ds.Tables[5].Rows[0]["MOSTRUNSCONCEDDEDLHB"].ToString()) ? "-" : ds.Tables[5].Rows[0]["MOSTRUNSCONCEDDEDLHB"].ToString();
                                    recentBowlingStats.BOWLERINDUCTEDWICKETPMLINE = string.IsNullOrEmpty(ds.Tables[5].Rows[0]["MOSTWICLINE"].ToString()) ? "-" : ds.Tables[5].Rows[0]["MOSTWICLINE"].ToString();
                                    recentBowlingStats.BOWLERINDUCTEDWICKETPMLENGTH = string.IsNullOrEmpty(ds.Tables[5].Rows[0]["MOSTWICLENGTH"].ToString()) ? "-" : ds.Tables[5].Rows[0]["MOSTWICLENGTH"].ToString();
                                }
                            }
                        #endregion
                        #endregion
                    }
                    // Hands every list and both summary objects to CommonUtils.WriteJson and
                    // returns its Stream. Both summaries are always included, and the one for the
                    // branch not taken keeps its defaults.
                    return CommonUtils.WriteJson(new
                    {
                        columnName = columnName,
                        data = data,
                        columnName1 = columnName1,
                        data1 = data1,
                        columnName2 = columnName2,
                        data2 = data2,
                        columnName3 = columnName3,
                        data3 = data3,
                        columnName4=columnName4,
                        data4=data4,
                        columnName5=columnName5,
                        data5=data5,
                        recentBattingStats = recentBattingStats,
                        recentBowlingStats=recentBowlingStats,
                        columnName6 = columnName6,
                        data6 = data6,
                        columnName7 = columnName7,
                        data7 = data7
                    });
                    #endregion
                }

            }
            catch (Exception ex)
            {
                // Rethrows with the original stack, so any database, parsing or overflow error
                // reaches the caller. The connection has already been disposed by the using block
                // at that point.
                throw;
            }
        }
    }
}
