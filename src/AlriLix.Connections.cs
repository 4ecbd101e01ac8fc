/*
 * Serves cricket analytics data as JSON streams. Each public method opens a connection from a
 * configured connection string, runs one or more stored procedures through a SqlDataAdapter, and
 * copies the result-table rows into DataContract objects. CommonUtils.WriteJson then serializes
 * those objects into the returned Stream. The session summary turns a match type and session
 * number into an over range and derives percentage widths from the figures it reads. The other
 * methods record page views and read or write support-staff mappings between teams kept under two
 * connection strings, Connectionstring and ConMatchCenter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;

using System.Configuration;
using System.Security.Cryptography;


using System.Linq.Expressions;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Read from configuration each time an instance is built. If the named entry is missing,
        /// the ConnectionStrings indexer returns null and ToString throws while the object is being
        /// constructed.
        /// </summary>
        public string Connectionstring = ConfigurationManager.ConnectionStrings["Conn"].ToString();
        public string ConMatchCenter = ConfigurationManager.ConnectionStrings["MatchCenter"].ToString();
        public string ConMatchCenterAll = ConfigurationManager.ConnectionStrings["MatchCenterAll"].ToString();
        string[] MultiDayMatchTypes = new string[] { "MSC023", "MSC114" };

        int TestGaitindex = 0;
        int keyvalue = 0;

        /// <summary>
        /// Maps event-type codes to colour strings in #RRGGBB form. Several codes share one colour;
        /// MSC040, MSC398 and MSC399 all map to #d9534f. Reading an absent code through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        Dictionary<string, string> DicEventTypeColor = new Dictionary<string, string>()
        {
            {"MSC032","#039cfd"},
            {"MSC033","#ff7aa3"},
            {"MSC034","#f1b53d"},
            {"MSC035","#aa6708"},
            {"MSC036","#5cb85c"},
            {"MSC037","#31b0d5"},
            {"MSC038","#ec971f"},
            {"MSC039","#4f2577"},
            {"MSC040","#d9534f"},
            {"MSC398","#d9534f"},
            {"MSC399","#d9534f"},
            {"MSC403","#ec971f"},
            {"EVT1","#00415F"}
        };

        int k = 2;

        /// <summary>
        /// Static, so one value is shared by every instance of the class and every caller. It
        /// starts as an empty string.
        /// </summary>
        public static string ASSESSMENTENTRYCODE = "";

        /// <summary>
        /// String-only carrier for an event summary; the start and end dates are kept as strings,
        /// so no date parsing or validation happens here.
        /// </summary>
        public class cal
        {
            public string Summary { get; set; }
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public string venue { get; set; }
            public string Status { get; set; }
        }

        /// <summary>
        /// Minimum and maximum held as strings, so comparing them as numbers needs parsing first.
        /// </summary>
        public class values
        {
            public string MIN_VALUE { get; set; }
            public string MAX_VALUE { get; set; }
        }

        /// <summary>
        /// Pairs a name with an integer value.
        /// </summary>
        private class MaxCalculation
        {
            public string Name { get; set; }
            public int Value { get; set; }
        }

        /// <summary>
        /// Every batting statistic is a string, so any formatting must be applied before
        /// assignment.
        /// </summary>
        private class RecentPerformanceBattingStats
        {
            public string Fifties { get; set; }
            public string Thirties { get; set; }
            public string BounderiesPer { get; set; }
            public string FirstInningsRuns { get; set; }
            public string SecondInningsRuns { get; set; }
            public string StrikeRate { get; set; }
            public string DismissedRegion { get; set; }
            public string DismissedMode { get; set; }
            public string ProductiveShots { get; set; }
            public string RunsScoredRegions { get; set; }
        }

        private partial class RecentPerformanceBowlingStats
        {
            /// <summary>
            /// Like the batting class, every bowling figure is a string. The class is declared
            /// partial, so other declarations may add members.
            /// </summary>
            public string TOTALWICKETSTAKEN { get; set; }
            public string MORETHAN6RUNSCONCEDEDOVERS { get; set; }
            public string LESSTHAN6RUNSCONCEDEDOVERS { get; set; }
            public string DOTBALLPERCENTAGE { get; set; }
            public string BOUNDARYPERCENTAGE { get; set; }
            public string TOPORDERDISMISSALS { get; set; }
            public string MIDDLEORDERDISMISSALS { get; set; }
            public string LOWERORDERDISMISSALS { get; set; }
            public string MOSTRUNSCONCEDEDREGIONRHB { get; set; }
            public string MOSTRUNSCONCEDEDREGIONLHB { get; set; }
            public string BOWLERINDUCTEDWICKETPMLINE { get; set; }
            public string BOWLERINDUCTEDWICKETPMLENGTH { get; set; }
        }

        /// <summary>
        /// Builds one session's summary for an innings. It maps the session number to an over range
        /// and calls SP_APT_FETCHSESSIONSUMMARYDETAILS_SINGLEDAY once. It reads five result tables
        /// by position: 0 partnerships, 1 batting, 2 bowling, 3 pace/spin totals, 4 team totals.
        /// Each table fills its own list, and the lists go into a SessionSummaryDetails that is
        /// serialized as JSON.
        /// </summary>
        public Stream LOADSESSIONSUMMARYSINGLEDAYALLDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    DataContract.SessionSummaryDetails lstsessionsummary = new DataContract.SessionSummaryDetails();

                    List<DataContract.KPIMatchScoreSummary> teamsummary = new List<DataContract.KPIMatchScoreSummary>();
                    List<DataContract.KPIScorePartnership> partnerships = new List<DataContract.KPIScorePartnership>();
                    List<DataContract.KPIPacevsSpin> pacecard = new List<DataContract.KPIPacevsSpin>();
                    List<DataContract.KPIPacevsSpin> spincard = new List<DataContract.KPIPacevsSpin>();
                    List<DataContract.KPIMatchScoreSummary> lstbat = new List<DataContract.KPIMatchScoreSummary>();
                    List<DataContract.KPIMatchScoreSummary> lstbowl = new List<DataContract.KPIMatchScoreSummary>();

                    // Both bounds stay empty strings when MATCHTYPE or SESSIONNO matches none of
                    // the branches below. The empty strings are still sent to the procedure.
                    string Start = "";
                    string End = "";
                    // For these two types, sessions 1 to 3 split overs 0 to 49 into 0–9, 10–39 and
                    // 40–49, and session 4 covers the whole 0–49. For example, SESSIONNO "2" sends
                    // "10" and "39".
                    if (MATCHTYPE == "MSC022" || MATCHTYPE == "MSC115")
                    {
                        if (SESSIONNO == "1")
                        {
                            Start = "0";
                            End = "9";
                        }
                        if (SESSIONNO == "2")
                        {
                            Start = "10";
                            End = "39";
                        }
                        if (SESSIONNO == "3")
                        {
                            Start = "40";
                            End = "49";
                        }
                        if (SESSIONNO == "4")
                        {
                            Start = "0";
                            End = "49";
                        }
                    }
                    else if (MATCHTYPE == "MSC024" || MATCHTYPE == "MSC116")
                    {
                        // For these two types the same scheme covers overs 0 to 19: 0–5, 6–14 and
                        // 15–19, with session 4 spanning 0–19.
                        if (SESSIONNO == "1")
                        {
                            Start = "0";
                            End = "5";
                        }
                        if (SESSIONNO == "2")
                        {
                            Start = "6";
                            End = "14";
                        }
                        if (SESSIONNO == "3")
                        {
                            Start = "15";
                            End = "19";
                        }
                        if (SESSIONNO == "4")
                        {
                            Start = "0";
                            End = "19";
                        }
                    }

                    // Every parameter, over bounds included, is sent as NVarChar text.
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHSESSIONSUMMARYDETAILS_SINGLEDAY", con);
                    cmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    cmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNINGSNO;
                    cmd.Parameters.Add("@STARTOVER", SqlDbType.NVarChar).Value = Start;
                    cmd.Parameters.Add("@ENDOVER", SqlDbType.NVarChar).Value = End;

                    SqlDataAdapter adp = new SqlDataAdapter(cmd);

                    // Setting the command type after building the adapter still takes effect,
                    // because the adapter uses this same command object when Fill runs.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // The connection is not opened explicitly, so Fill opens it and closes it
                    // again. The code below indexes Tables[0] to Tables[4], so the procedure must
                    // return at least five result sets; otherwise an exception propagates.
                    adp.Fill(ds);

                    // Team totals per innings. Each row is tagged with the requested session
                    // number rather than a value from the data.
                    if (ds.Tables[4].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            DataContract.KPIMatchScoreSummary lstscores = new DataContract.KPIMatchScoreSummary();
                            lstscores.SessionNo = SESSIONNO;
                            lstscores.TeamName = dr["TEAMNAME"].ToString();
                            lstscores.Overs = dr["OVERS"].ToString();
                            lstscores.Runs = dr["RUNS"].ToString();
                            lstscores.RR = dr["RUNRATE"].ToString();
                            lstscores.Wkts = dr["WICKETS"].ToString();
                            lstscores.Dots = dr["DOTS"].ToString();

                            teamsummary.Add(lstscores);
                        }
                    }

                    // Two passes over partnerships. The first finds the largest RUNS value, so
                    // each player's share below is scaled against the biggest partnership, not
                    // against the row's own total.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Convert.ToInt32 throws FormatException if RUNS is not an integer string,
                        // for example a decimal value.
                        int max = Convert.ToInt32(ds.Tables[0].Rows[0]["RUNS"].ToString());

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            int runs = Convert.ToInt32(dr["RUNS"].ToString());
                            if (runs > max)
                            {
                                max = runs;
                            }
                        }

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.KPIScorePartnership lstscores = new DataContract.KPIScorePartnership();
                            decimal Runsc = Convert.ToDecimal(dr["RUNS"].ToString());
                            decimal Runsa = Convert.ToDecimal(dr["PLAYER1"].ToString());
                            decimal Runsb = Convert.ToDecimal(dr["PLAYER2"].ToString());
                            lstscores.PlayerAName = dr["STRIKER1"].ToString();
                            lstscores.PlayerBName = dr["NONSTRIKER1"].ToString();
                            lstscores.PlayerARuns = dr["PLAYER1"].ToString();
                            lstscores.PlayerBRuns = dr["PLAYER2"].ToString();
                            lstscores.PlayerABalls = dr["PLAYER1BALLS"].ToString();
                            lstscores.PlayerBBalls = dr["PLAYER2BALLS"].ToString();
                            lstscores.PartneshipRuns = dr["RUNS"].ToString();

                            decimal ExtrasRun = Convert.ToDecimal(dr["EXTRAS"].ToString());
                            // The Runsc > 0 guard also protects the division, because max is at
                            // least Runsc. For example, with max 80 and a row of PLAYER1 25,
                            // PLAYER2 12, EXTRAS 3, the shares are 31.25, 15 and 3.75. decimal
                            // Math.Round gives 31%, 15% and 4%.
                            if (Runsc > 0)
                            {
                                lstscores.PartneshipA = Convert.ToString(Math.Round((Decimal)((Runsa / max) * 100)).ToString("0")) + '%';
                                lstscores.PartneshipB = Convert.ToString(Math.Round((Decimal)((Runsb / max) * 100)).ToString("0")) + '%';

                                lstscores.Extras = Convert.ToString(Math.Round((Decimal)((ExtrasRun / max) * 100)).ToString("0")) + '%';
                            }
                            else
                            {
                                lstscores.PartneshipA = "0%";
                                lstscores.PartneshipB = "0%";

                                lstscores.Extras = "0%";
                            }


                            partnerships.Add(lstscores);
                        }
                    }

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.KPIMatchScoreSummary lstscores = new DataContract.KPIMatchScoreSummary();
                            lstscores.PlayerName = dr["PLAYERNAME"].ToString();
                            lstscores.Runs = dr["RUNS"].ToString();
                            lstscores.Balls = dr["BALLS"].ToString();
                            lstscores.Fours = dr["FOURS"].ToString();
                            lstscores.Sixs = dr["SIXS"].ToString();
                            decimal Balls = Convert.ToDecimal(dr["BALLS"].ToString());
                            // Strike rate is runs per ball times 100, to two decimals; 30 runs off
                            // 24 balls gives "125.00". Zero balls yields "0.00" instead of
                            // dividing by zero.
                            lstscores.SR = Balls > 0 ? ((Convert.ToDecimal(dr["RUNS"].ToString()) / Balls) * 100).ToString("0.00") : "0.00";

                            lstbat.Add(lstscores);
                        }
                    }

                    // Bowling figures, including economy and strike rate, are copied as supplied,
                    // with no recalculation here.
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.KPIMatchScoreSummary lstscores = new DataContract.KPIMatchScoreSummary();
                            lstscores.PlayerName = dr["PLAYERNAME"].ToString();
                            lstscores.PlayerCode = dr["PLAYERCODE"].ToString();
                            lstscores.Overs = dr["OVERS"].ToString();
                            lstscores.Runs = dr["RUNS"].ToString();
                            lstscores.Balls = dr["BALLS"].ToString();
                            lstscores.Eco = dr["ECON"].ToString();
                            lstscores.Wkts = dr["WICKETS"].ToString();
                            lstscores.SR = dr["SR"].ToString();

                            lstbowl.Add(lstscores);
                        }
                    }

                    // Rows with METASUBCODE MSC015 set the pace totals and MSC016 the spin totals.
                    // Other codes are ignored, and a later row with the same code overwrites an
                    // earlier one. A side with no row keeps zeros, and its widths below fall back
                    // to "0%" only when both sides are zero.
                    if (ds.Tables[3].Rows.Count > 0)
                    {
                        decimal PaceOvers = 0;
                        decimal PaceRuns = 0;
                        decimal PaceWkts = 0;
                        decimal PaceMaiden = 0;
                        decimal PaceAvg = 0;
                        decimal PaceSR = 0;
                        decimal PaceEcon = 0;
                        decimal PaceDots = 0;

                        decimal SpinOvers = 0;
                        decimal SpinRuns = 0;
                        decimal SpinWkts = 0;
                        decimal SpinMaiden = 0;
                        decimal SpinAvg = 0;
                        decimal SpinSR = 0;
                        decimal SpinEcon = 0;
                        decimal SpinDots = 0;

                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                PaceOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                PaceAvg = Convert.ToDecimal(dr["AVERG"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceEcon = Convert.ToDecimal(dr["ECON"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                            }

                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                SpinAvg = Convert.ToDecimal(dr["AVERG"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinEcon = Convert.ToDecimal(dr["ECON"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                            }

                        }

                        DataContract.KPIPacevsSpin pacestats = new DataContract.KPIPacevsSpin();
                        pacestats.PaceOvers = PaceOvers.ToString("0.0");
                        pacestats.PaceRuns = PaceRuns.ToString("0");
                        pacestats.PaceWkts = PaceWkts.ToString("0");
                        pacestats.PaceSR = PaceSR.ToString("0.00");
                        pacestats.PaceAvg = PaceAvg.ToString("0.00");
                        pacestats.PaceMaiden = PaceMaiden.ToString("0");
                        pacestats.PaceEcon = PaceEcon.ToString("0.00");
                        pacestats.PaceDots = PaceDots.ToString("0");


                        // Each width is the floor of pace's share of the pace-plus-spin total, so
                        // paired widths can sum below 100. For example, overs 12.3 and 7.3 give
                        // 62% and 37%. Overs are divided as plain decimals.
                        if ((PaceOvers + SpinOvers) > 0)
                            pacestats.PaceOversWidth = Math.Floor((PaceOvers / (PaceOvers + SpinOvers)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceOversWidth = "0%";

                        if ((PaceRuns + SpinRuns) > 0)
                            pacestats.PaceRunsWidth = Math.Floor((PaceRuns / (PaceRuns + SpinRuns)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceRunsWidth = "0%";

                        if ((PaceWkts + SpinWkts) > 0)
                            pacestats.PaceWktsWidth = Math.Floor((PaceWkts / (PaceWkts + SpinWkts)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceWktsWidth = "0%";

                        if ((PaceDots + SpinDots) > 0)
                            pacestats.PaceDotsWidth = Math.Floor((PaceDots / (PaceDots + SpinDots)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceDotsWidth = "0%";

                        if ((PaceMaiden + SpinMaiden) > 0)
                            pacestats.PaceMaidenWidth = Math.Floor((PaceMaiden / (PaceMaiden + SpinMaiden)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceMaidenWidth = "0%";

                        if ((PaceAvg + SpinAvg) > 0)
                            pacestats.PaceAvgWidth = Math.Floor((PaceAvg / (PaceAvg + SpinAvg)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceAvgWidth = "0%";

                        if ((PaceSR + SpinSR) > 0)
                            pacestats.PaceSRWidth = Math.Floor((PaceSR / (PaceSR + SpinSR)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceSRWidth = "0%";

                        if ((PaceEcon + SpinEcon) > 0)
                            pacestats.PaceEconWidth = Math.Floor((PaceEcon / (PaceEcon + SpinEcon)) * 100).ToString("0") + "%";
                        else
                            pacestats.PaceEconWidth = "0%";

                        // The spin card is a separate object that sets only spin fields. Its
                        // widths use the same denominators as the pace widths, so each pair
                        // describes one split.
                        DataContract.KPIPacevsSpin spinstats = new DataContract.KPIPacevsSpin();
                        spinstats.SpinOvers = SpinOvers.ToString("0.0");
                        spinstats.SpinRuns = SpinRuns.ToString("0");
                        spinstats.SpinWkts = SpinWkts.ToString("0");
                        spinstats.SpinSR = SpinSR.ToString("0.00");
                        spinstats.SpinAvg = SpinAvg.ToString("0.00");
                        spinstats.SpinMaiden = SpinMaiden.ToString("0");
                        spinstats.SpinDots = SpinDots.ToString("0");
                        spinstats.SpinEcon = SpinEcon.ToString("0.00");


                        if ((PaceOvers + SpinOvers) > 0)
                            spinstats.SpinOversWidth = Math.Floor((SpinOvers / (PaceOvers + SpinOvers)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinOversWidth = "0%";

                        if ((PaceRuns + SpinRuns) > 0)
                            spinstats.SpinRunsWidth = Math.Floor((SpinRuns / (PaceRuns + SpinRuns)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinRunsWidth = "0%";

                        if ((PaceWkts + SpinWkts) > 0)
                            spinstats.SpinWktsWidth = Math.Floor((SpinWkts / (PaceWkts + SpinWkts)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinWktsWidth = "0%";

                        if ((PaceDots + SpinDots) > 0)
                            spinstats.SpinDotsWidth = Math.Floor((SpinDots / (PaceDots + SpinDots)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinDotsWidth = "0%";

                        if ((PaceMaiden + SpinMaiden) > 0)
                            spinstats.SpinMaidenWidth = Math.Floor((SpinMaiden / (PaceMaiden + SpinMaiden)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinMaidenWidth = "0%";

                        if ((PaceAvg + SpinAvg) > 0)
                            spinstats.SpinAvgWidth = Math.Floor((SpinAvg / (PaceAvg + SpinAvg)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinAvgWidth = "0%";

                        if ((PaceSR + SpinSR) > 0)
                            spinstats.SpinSRWidth = Math.Floor((SpinSR / (PaceSR + SpinSR)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinSRWidth = "0%";

                        if ((PaceEcon + SpinEcon) > 0)
                            spinstats.SpinEconWidth = Math.Floor((SpinEcon / (PaceEcon + SpinEcon)) * 100).ToString("0") + "%";
                        else
                            spinstats.SpinEconWidth = "0%";

                        // Each card list gets exactly one entry, and only when table 3 has rows;
                        // otherwise both stay empty.
                        pacecard.Add(pacestats);
                        spincard.Add(spinstats);
                    }

                    lstsessionsummary.lstSessionTeamSummary = teamsummary;
                    lstsessionsummary.lstSessionPartnerships = partnerships;
                    lstsessionsummary.lstSessionPace = pacecard;
                    lstsessionsummary.lstSessionSpin = spincard;
                    lstsessionsummary.lstSessionBatCard = lstbat;
                    lstsessionsummary.lstSessionBowlCard = lstbowl;

                    // The connection is disposed when control leaves the using block after
                    // serialization.
                    return CommonUtils.WriteJson(lstsessionsummary);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so callers see the ADO.NET
                // or conversion exception unchanged.
                throw;
            }
        }

        /// <summary>
        /// Records a page view through DORVARIA_PAGEVIEWCOUNT_INSERT. Any result sets the procedure
        /// returns are discarded. The response is always a newly constructed ScreenPermissions that
        /// no input value fills in.
        /// </summary>
        public Stream PAGEVIEWCOUNTINSERT(DataContract.ScreenPermissions pageViewCount)
        {
            DataContract.ScreenPermissions Result = new DataContract.ScreenPermissions();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("DORVARIA_PAGEVIEWCOUNT_INSERT", con);

                    SqlDataAdapter adp = new SqlDataAdapter(cmd);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = pageViewCount.ClientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = pageViewCount.UserCode;

                    cmd.Parameters.Add("@PAGENAME", SqlDbType.NVarChar).Value = pageViewCount.pageName;
                    cmd.Parameters.Add("@DEVICETYPE", SqlDbType.NVarChar).Value = pageViewCount.Device;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Serialization happens only after the using block has disposed the connection, and
            // only when the insert did not throw.
            return CommonUtils.WriteJson(Result);
        }

        /// <summary>
        /// Reads from two connections in turn. The first, scoped by client code, returns staff rows
        /// in table 0 and team rows in table 1. The second, from ConMatchCenter, returns the
        /// available teams. The JSON property names do not match their contents: "aptteams" carries
        /// the staff list, "captemas" the first connection's teams, and "captemsAvailable" the
        /// second connection's teams.
        /// </summary>
        public Stream APT_FETCHSUPPORTSTAFF_MAP(DataContract.CricketPlayers Pram)
        {
            List<DataContract.SupportStaff> result = new List<DataContract.SupportStaff>();
            List<DataContract.SupportStaff> emp = new List<DataContract.SupportStaff>();
           List<DataContract.SupportStaff> Team = new List<DataContract.SupportStaff>();
            List<DataContract.SupportStaff> Capteam= new List<DataContract.SupportStaff>();
            
            try
            {
                  using (SqlConnection con1 = new SqlConnection(Connectionstring))
                  {
                        SqlCommand cmd = new SqlCommand("APT_FETCH_MAPSUPPORTSTAFF", con1);
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                        
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        
                        // Because the connection is opened explicitly, Fill leaves it open, so it
                        // is closed right after.
                        con1.Open();
                        DataSet ds = new DataSet();
                        adp.Fill(ds);
                        con1.Close();

                        // Tables[0] and Tables[1] are both read, so the procedure must return at
                        // least two result sets.
                        if(ds != null)
                        {
                              foreach(DataRow dr in ds.Tables[0].Rows)
                              {
                                    DataContract.SupportStaff data = new DataContract.SupportStaff();

                                    data.supportStaffCode = dr["SSCODE"].ToString();
                                    data.supportStaffName = dr["SUPPORTSTAFF"].ToString();
                                    data.Teamcode  = dr["TEAMCODE"].ToString();
                                    

                                    emp.Add(data);

                              }
                             

                              foreach(DataRow dr in ds.Tables[1].Rows)
                              {
                                    DataContract.SupportStaff data = new DataContract.SupportStaff();
                                    data.Teamcode  = dr["TEAMCODE"].ToString();
                                    data.Teamname = dr["TEAMNAME"].ToString();
                                    

                                    Team.Add(data);

                              }
                        }
                  }

                  // This procedure takes no parameters, so the teams it returns do not depend on
                  // the client code.
                  using (SqlConnection con = new SqlConnection(ConMatchCenter))
                  {
                        SqlCommand cmd = new SqlCommand("SP_APT_FETCHCAPSUPPORTSTAFF_TEAMMAP", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);

                        con.Open();
                        DataSet ds1 = new DataSet();
                        adp.Fill(ds1);
                        con.Close();
                        if(ds1 != null)
                        {
                              foreach(DataRow dr in ds1.Tables[0].Rows)
                              {
                                    DataContract.SupportStaff data = new DataContract.SupportStaff();
                              //available list

                                    data.CAPTeamcode  = dr["TEAMCODE"].ToString();
                                    data.CAPTeamname = dr["TEAMNAME"].ToString();
                
                                    Capteam.Add(data);

                              }
                        }
                  }
                  // result refers to the same list as emp; nothing is copied.
                  result = emp;
            }
            catch (Exception)
            {
                  throw;
            }
            // An anonymous object is serialized, so its property names become the JSON keys
            // callers depend on.
            return CommonUtils.WriteJson( new { aptteams = result ,captemas = Team,captemsAvailable=Capteam});
        }

        /// <summary>
        /// Inserts each entry of lstMappingSupportStaffs with its own
        /// SELNORIX_SUPPORTSTAFF_MAPPINGINSERT call. Each call carries the shared user and client
        /// codes. All calls fill one DataSet, and the method returns the rows of its second table
        /// as AssessmentEntry items.
        /// </summary>
        public Stream APT_INSERTSUPPORTSTAFF_MAP(DataContract.CricketPlayers Pram)
        {
            List<DataContract.AssessmentEntry> result = new List<DataContract.AssessmentEntry>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    // An empty list makes no calls and returns an empty list. A null list throws
                    // NullReferenceException on Count.
                    for (int i = 0; i < Pram.lstMappingSupportStaffs.Count; i++)
                    {
                        // The connection is opened and closed on each iteration. If a call throws,
                        // the using block still disposes it, and entries already sent are not
                        // rolled back here.
                        con.Open();
                        SqlCommand cmd = new SqlCommand("SELNORIX_SUPPORTSTAFF_MAPPINGINSERT", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        cmd.Parameters.Add("@APTTEAMCODE", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].APTTeams;
                        cmd.Parameters.Add("@APTTEAMNAME", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].APTTeamName;
                        cmd.Parameters.Add("@CAPTEAMCODE", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].CAPTeams;
                        cmd.Parameters.Add("@CAPTEAMNAME", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].CAPTeamName;

                        cmd.Parameters.Add("@STAFFCODE", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].SupportStaffCode;
                        cmd.Parameters.Add("@STAFFNAME", SqlDbType.NVarChar).Value = Pram.lstMappingSupportStaffs[i].SupportStaffName;
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                        // Fill without a table name maps result sets onto the same default table
                        // names on every call. Rows from later iterations are therefore appended
                        // to the tables created by the first one.
                        adp.Fill(ds);
                        con.Close(); 

                    }
                    // Only the second result set is returned; with fewer than two tables the
                    // response is an empty list.
                    if (ds != null && ds.Tables.Count > 1)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows )
                        {
                            DataContract.AssessmentEntry data = new DataContract.AssessmentEntry();

                            data.supportStaffCode = dr["STAFFCODE"].ToString();
                            data.supportStaffName = dr["STAFFNAME"].ToString();
                            data.CAPTeamname = dr["CAPTEAMNAME"].ToString();
                        

                            result.Add(data);

                        }
                    }
                    
                }
            }
            catch (Exception)
            {
                throw;
            }
            // The serialized list holds staff code, staff name and team name for every row
            // accumulated in the second table.
            return CommonUtils.WriteJson(result);
        }
    }
}
