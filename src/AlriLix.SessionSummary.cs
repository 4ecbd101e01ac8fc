/*
 * Builds JSON summaries of one match session, and a list of scorecard video clips, from
 * stored-procedure result sets. Each public method opens its own connection from ConMatchCenter
 * and runs one stored procedure through a SqlDataAdapter into a DataSet. It maps each result table
 * by position into lists of contract objects, and CommonUtils.WriteJson turns the assembled object
 * into the returned Stream. The two session methods read five tables at the same positions: 0
 * partnerships, 1 batting, 2 bowling, 3 two METASUBCODE rows compared side by side, and 4 team
 * totals. Nothing is kept between calls, and every exception inside the try blocks is rethrown
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using System.Transactions;
using System.Web.Script.Serialization;
using ALRILIX.DataContract;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Data.SqlClient;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region ---------- USER DEFINED FUNCTION ----------

        /*LOAD SESSION SUMMARY DETAILS*/
        public Stream LOADSESSIONSUMMARYDETAILS(string MATCHCODE, string MATCHSTATUS, string DAYNO, string SESSIONNO, string INNINGSNO)
        {
            // Any failure, from opening the connection to an unparsable cell, ends up in the catch
            // below, which rethrows it.
            try
            {
                // The connection starts closed, so Fill opens it and closes it again; the using
                // block disposes it on every exit, including the return.
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    // Every list is created up front and attached at the end, so each list
                    // property is non-null even when its table yields no rows.
                    SessionSummaryDetails objSessionSummaryDetails = new SessionSummaryDetails();
                    List<KPIMatchScoreSummary> lstSessionTeamSummary = new List<KPIMatchScoreSummary>();
                    List<KPIScorePartnership> lstSessionPartnerships = new List<KPIScorePartnership>();
                    List<KPIPacevsSpin> lstSessionPace = new List<KPIPacevsSpin>();
                    List<KPIPacevsSpin> lstSessionSpin = new List<KPIPacevsSpin>();
                    List<KPIMatchScoreSummary> lstSessionBatCard = new List<KPIMatchScoreSummary>();
                    List<KPIMatchScoreSummary> lstSessionBowlCard = new List<KPIMatchScoreSummary>();
                    // The four inputs go to the procedure as NVarChar text exactly as received;
                    // day, session and innings numbers are never parsed or checked here.
                    SqlCommand cmdFetchSessionDetaiils = new SqlCommand("SP_APT_FETCHSESSIONSUMMARYDETAILS", con);
                    cmdFetchSessionDetaiils.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    cmdFetchSessionDetaiils.Parameters.Add("@DAYNO", SqlDbType.NVarChar).Value = DAYNO;
                    cmdFetchSessionDetaiils.Parameters.Add("@SESSIONNO", SqlDbType.NVarChar).Value = SESSIONNO;
                    cmdFetchSessionDetaiils.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNINGSNO;
                    SqlDataAdapter adFetchSessionDetaiils = new SqlDataAdapter(cmdFetchSessionDetaiils);
                    // Setting CommandType after the adapter is built still takes effect, because
                    // the adapter holds this same command and reads it only when Fill runs.
                    cmdFetchSessionDetaiils.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill adds one DataTable per result set, in the order the procedure returns
                    // them; the code below addresses them only by index.
                    adFetchSessionDetaiils.Fill(ds);
                    // The procedure must return at least five result sets, because the
                    // DataTableCollection indexer throws for a missing position instead of
                    // returning null. If the table exists this check passes, and an empty table
                    // simply adds no rows.
                    if (ds.Tables[4] != null)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            KPIMatchScoreSummary objTeaamSummary = new KPIMatchScoreSummary();
                            // SessionNo comes from the request, not from the row, so every team
                            // row is tagged with the session that was asked for.
                            objTeaamSummary.SessionNo = SESSIONNO;
                            // Plain ToString copies are used throughout, so a DB null becomes an
                            // empty string here instead of failing.
                            objTeaamSummary.TeamName = dr["TEAMNAME"].ToString();
                            objTeaamSummary.Overs = dr["OVERS"].ToString();
                            objTeaamSummary.Runs = dr["RUNS"].ToString();
                            objTeaamSummary.RR = dr["RUNRATE"].ToString();
                            objTeaamSummary.Wkts = dr["WICKETS"].ToString();
                            lstSessionTeamSummary.Add(objTeaamSummary);
                        }
                    }
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            KPIScorePartnership objRunsPart = new KPIScorePartnership();
                            // The share base is the two batters' own runs added together, not the
                            // RUNS column, so anything in RUNS beyond PLAYER1 plus PLAYER2 stays
                            // out of the percentages. Convert.ToDecimal parses the cell text with
                            // the current culture and throws FormatException on an empty (null)
                            // cell.
                            decimal TotalRunsBefore = Convert.ToDecimal(dr["PLAYER1"].ToString()) + Convert.ToDecimal(dr["PLAYER2"].ToString());
                            decimal PlayerARuns = Convert.ToDecimal(dr["PLAYER1"].ToString());
                            decimal PlayerBruns = Convert.ToDecimal(dr["PLAYER2"].ToString());
                            objRunsPart.PlayerAName = dr["STRIKER1"].ToString();
                            objRunsPart.PlayerBName = dr["NONSTRIKER1"].ToString();
                            objRunsPart.PlayerARuns = dr["PLAYER1"].ToString();
                            objRunsPart.PlayerBRuns = dr["PLAYER2"].ToString();
                            objRunsPart.PlayerABalls = dr["PLAYER1BALLS"].ToString();
                            objRunsPart.PlayerBBalls = dr["PLAYER2BALLS"].ToString();
                            // PartneshipRuns still shows the procedure's RUNS value, which can
                            // differ from the sum used as the share base.
                            objRunsPart.PartneshipRuns = dr["RUNS"].ToString();
                            // Testing the sum first avoids a DivideByZeroException when neither
                            // batter has scored; both shares then read 0%.
                            if (TotalRunsBefore > 0)
                            {
                                // Convert.ToInt32 on a decimal rounds to the nearest whole number,
                                // with ties going to the even one. Example: PLAYER1 30 and PLAYER2
                                // 20 give 30/50*100 = 60% and 40%; 25 and 15 give 62.5 and 37.5,
                                // which round to 62% and 38%.
                                objRunsPart.PartneshipA = Convert.ToString(Convert.ToInt32((PlayerARuns / TotalRunsBefore) * 100)) + '%';
                                objRunsPart.PartneshipB = Convert.ToString(Convert.ToInt32((PlayerBruns / TotalRunsBefore) * 100)) + '%';
                            }
                            else
                            {
                                objRunsPart.PartneshipA = "0%";
                                objRunsPart.PartneshipB = "0%";
                            }
                            lstSessionPartnerships.Add(objRunsPart);
                        }
                    }
                    if (ds.Tables[1] != null)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            KPIMatchScoreSummary objLastDayBatCard = new KPIMatchScoreSummary();
                            objLastDayBatCard.PlayerName = dr["PLAYERNAME"].ToString();
                            objLastDayBatCard.TeamName = dr["TEAMNAME"].ToString();
                            objLastDayBatCard.Runs = dr["RUNS"].ToString();
                            objLastDayBatCard.Balls = dr["BALLS"].ToString();
                            objLastDayBatCard.Fours = dr["FOURS"].ToString();
                            objLastDayBatCard.Sixs = dr["SIXS"].ToString();
                            // The strike rate is computed here instead of read from the row: runs
                            // per ball times 100, shown with two decimals. It is 0.00 when BALLS
                            // is zero, so the division never runs. Example: RUNS 45 and BALLS 30
                            // give 150.00; RUNS 7 and BALLS 9 give 77.78.
                            objLastDayBatCard.SR = Convert.ToDecimal(dr["BALLS"].ToString()) == 0 ? "0.00" : (Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 100).ToString("0.00");
                            lstSessionBatCard.Add(objLastDayBatCard);
                        }
                    }
                    if (ds.Tables[2] != null)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            // Unlike the batting card, every bowling figure, the strike rate
                            // included, is copied as the procedure's text with no arithmetic or
                            // reformatting.
                            KPIMatchScoreSummary objLastDayBowlCard = new KPIMatchScoreSummary();
                            objLastDayBowlCard.PlayerName = dr["PLAYERNAME"].ToString();
                            objLastDayBowlCard.PlayerCode = dr["PLAYERCODE"].ToString();
                            objLastDayBowlCard.Overs = dr["OVERS"].ToString();
                            objLastDayBowlCard.Runs = dr["RUNS"].ToString();
                            objLastDayBowlCard.Balls = dr["BALLS"].ToString();
                            objLastDayBowlCard.Eco = dr["ECON"].ToString();
                            objLastDayBowlCard.Wkts = dr["WICKETS"].ToString();
                            objLastDayBowlCard.SR = dr["SR"].ToString();
                            lstSessionBowlCard.Add(objLastDayBowlCard);
                        }
                    }
                    // Table 3 is folded into exactly one pace object and one spin object. In this
                    // method they are added whenever the table exists, even with no rows, and then
                    // every figure is zero and every width is 0%.
                    if (ds.Tables[3] != null)
                    {
                        // The Pace and Plus variables belong to the MSC015 rows and the Spin and
                        // Minus variables to the MSC016 rows. They start at zero, so a code
                        // missing from the result set shows as zeros instead of failing.
                        decimal PaceOvers = 0;
                        decimal PaceRuns = 0;
                        decimal PaceWkts = 0;
                        decimal PaceMaiden = 0;

                        decimal SpinOvers = 0;
                        decimal SpinRuns = 0;
                        decimal SpinWkts = 0;
                        decimal SpinMaiden = 0;

                        decimal EconPlus = 0;
                        decimal EconMinus = 0;
                        decimal SrPlus = 0;
                        decimal SrMinus = 0;
                        decimal AvgPlus = 0;
                        decimal AvgMinus = 0;

                        // Each matching row overwrites its side's values instead of adding to
                        // them, so if two rows share a METASUBCODE the later one wins; rows with
                        // any other code are ignored.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {

                            // The code comparison is an exact, case-sensitive string match against
                            // the column text.
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                PaceOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                AvgPlus = Convert.ToDecimal(dr["AVERG"].ToString());
                                SrPlus = Convert.ToDecimal(dr["SR"].ToString());
                                EconPlus = Convert.ToDecimal(dr["ECON"].ToString());

                            }
                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                AvgMinus = Convert.ToDecimal(dr["AVERG"].ToString());
                                SrMinus = Convert.ToDecimal(dr["SR"].ToString());
                                EconMinus = Convert.ToDecimal(dr["ECON"].ToString());


                            }

                        }

                        // Overs keep one decimal, counts none, and average, strike rate and
                        // economy two; ToString rounds to the pattern instead of truncating, so
                        // 12.347 shows as 12.35.
                        KPIPacevsSpin objKPIPace = new KPIPacevsSpin();
                        objKPIPace.PaceOvers = PaceOvers.ToString("0.0");
                        objKPIPace.PaceRuns = PaceRuns.ToString("0");
                        objKPIPace.PaceWkts = PaceWkts.ToString("0");
                        objKPIPace.PaceSR = SrPlus.ToString("0.00");
                        objKPIPace.PaceAvg = AvgPlus.ToString("0.00");
                        objKPIPace.PaceMaiden = PaceMaiden.ToString("0");
                        objKPIPace.PaceEcon = EconPlus.ToString("0.00");

                        // Each width is the pace side's share of the pace-plus-spin total for one
                        // figure, floored to a whole percent. The matching spin width uses the
                        // same total, so the two widths add up to 100% or 99%. Example: 12.3 and
                        // 7.3 overs give floor(62.75) = 62% and floor(37.24) = 37%, a total of
                        // 99%.
                        if ((PaceOvers + SpinOvers) > 0)
                            objKPIPace.PaceOversWidth = Math.Floor((PaceOvers / (PaceOvers + SpinOvers) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceOversWidth = "0%";
                        if ((PaceRuns + SpinRuns) > 0)
                            objKPIPace.PaceRunsWidth = Math.Floor((PaceRuns / (PaceRuns + SpinRuns) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceRunsWidth = "0%";
                        // Wickets follow the same rule. For example, 3 and 1 give 75% and 25%, and
                        // no wickets at all gives 0% on both sides.
                        if ((PaceWkts + SpinWkts) > 0)
                            objKPIPace.PaceWktsWidth = Math.Floor((PaceWkts / (PaceWkts + SpinWkts) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceWktsWidth = "0%";
                        if ((PaceMaiden + SpinMaiden) > 0)
                            objKPIPace.PaceMaidenWidth = Math.Floor((PaceMaiden / (PaceMaiden + SpinMaiden) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceMaidenWidth = "0%";
                        // Average, strike rate and economy use the same share-of-total rule even
                        // though they are ratios, so the side with the larger value always gets
                        // the larger width.
                        if ((AvgPlus + AvgMinus) > 0)
                            objKPIPace.PaceAvgWidth = Math.Floor((AvgPlus / (AvgPlus + AvgMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceAvgWidth = "0%";
                        if ((SrPlus + SrMinus) > 0)
                            objKPIPace.PaceSRWidth = Math.Floor((SrPlus / (SrPlus + SrMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceSRWidth = "0%";
                        if ((EconPlus + EconMinus) > 0)
                            objKPIPace.PaceEconWidth = Math.Floor((EconPlus / (EconPlus + EconMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceEconWidth = "0%";

                        // The spin object is a separate KPIPacevsSpin that fills only the Spin
                        // properties, just as the pace object fills only the Pace ones; they go
                        // into different lists.
                        KPIPacevsSpin objKPISpin = new KPIPacevsSpin();
                        objKPISpin.SpinOvers = SpinOvers.ToString("0.0");
                        objKPISpin.SpinRuns = SpinRuns.ToString("0");
                        objKPISpin.SpinWkts = SpinWkts.ToString("0");
                        objKPISpin.SpinSR = SrMinus.ToString("0.00");
                        objKPISpin.SpinAvg = AvgMinus.ToString("0.00");
                        objKPISpin.SpinMaiden = SpinMaiden.ToString("0");
                        objKPISpin.SpinEcon = EconMinus.ToString("0.00");

                        // The denominators are the same as in the pace widths above, so when a
                        // total is zero both sides show 0%.
                        if ((PaceOvers + SpinOvers) > 0)
                            objKPISpin.SpinOversWidth = Math.Floor((SpinOvers / (PaceOvers + SpinOvers) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinOversWidth = "0%";
                        if ((PaceRuns + SpinRuns) > 0)
                            objKPISpin.SpinRunsWidth = Math.Floor((SpinRuns / (PaceRuns + SpinRuns) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinRunsWidth = "0%";
                        if ((PaceWkts + SpinWkts) > 0)
                            objKPISpin.SpinWktsWidth = Math.Floor((SpinWkts / (PaceWkts + SpinWkts) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinWktsWidth = "0%";
                        if ((PaceMaiden + SpinMaiden) > 0)
                            objKPISpin.SpinMaidenWidth = Math.Floor((SpinMaiden / (PaceMaiden + SpinMaiden) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinMaidenWidth = "0%";
                        if ((AvgPlus + AvgMinus) > 0)
                            objKPISpin.SpinAvgWidth = Math.Floor((AvgMinus / (AvgPlus + AvgMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinAvgWidth = "0%";
                        if ((SrPlus + SrMinus) > 0)
                            objKPISpin.SpinSRWidth = Math.Floor((SrMinus / (SrPlus + SrMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinSRWidth = "0%";
                        if ((EconPlus + EconMinus) > 0)
                            objKPISpin.SpinEconWidth = Math.Floor((EconMinus / (EconPlus + EconMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinEconWidth = "0%";

                        // Each list gets one element here, so lstSessionPace and lstSessionSpin
                        // always hold the same count, either one or none.
                        lstSessionPace.Add(objKPIPace);
                        lstSessionSpin.Add(objKPISpin);
                    }

                    objSessionSummaryDetails.lstSessionTeamSummary = lstSessionTeamSummary;
                    objSessionSummaryDetails.lstSessionPartnerships = lstSessionPartnerships;
                    objSessionSummaryDetails.lstSessionPace = lstSessionPace;
                    objSessionSummaryDetails.lstSessionSpin = lstSessionSpin;
                    objSessionSummaryDetails.lstSessionBatCard = lstSessionBatCard;
                    objSessionSummaryDetails.lstSessionBowlCard = lstSessionBowlCard;
                    // The result object is built entirely from in-memory rows, so disposing the
                    // connection as this return leaves the using block does not affect it.
                    return CommonUtils.WriteJson(objSessionSummaryDetails);
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }

        /*LOAD SESSION SUMMARY DETAILS FOR SINGLEDAY*/
        public Stream LOADSESSIONSUMMARYSINGLEDAYDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO)
        {
            // This follows the same flow as LOADSESSIONSUMMARYDETAILS, but the session is turned
            // into an over range here, and several tables also carry dot-ball counts.
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SessionSummaryDetails objSessionSummaryDetails = new SessionSummaryDetails();
                    List<KPIMatchScoreSummary> lstSessionTeamSummary = new List<KPIMatchScoreSummary>();
                    List<KPIScorePartnership> lstSessionPartnerships = new List<KPIScorePartnership>();
                    List<KPIPacevsSpin> lstSessionPace = new List<KPIPacevsSpin>();
                    List<KPIPacevsSpin> lstSessionSpin = new List<KPIPacevsSpin>();
                    List<KPIMatchScoreSummary> lstSessionBatCard = new List<KPIMatchScoreSummary>();
                    List<KPIMatchScoreSummary> lstSessionBowlCard = new List<KPIMatchScoreSummary>();

                    // Both bounds stay empty strings, and are sent that way, when MATCHTYPE or
                    // SESSIONNO matches none of the cases below.
                    string StartOver = "";
                    string EndOver = "";

                    // For MSC022 and MSC115, sessions 1, 2 and 3 become overs 0-9, 10-39 and
                    // 40-49. Example: SESSIONNO "2" sends "10" and "39".
                    if (MATCHTYPE == "MSC022" || MATCHTYPE == "MSC115")
                    {
                        // These are independent ifs on exact strings, so "01" or " 1" matches no
                        // session and leaves both bounds empty.
                        if (SESSIONNO == "1")
                        {
                            StartOver = "0";
                            EndOver = "9";
                        }
                        if (SESSIONNO == "2")
                        {
                            StartOver = "10";
                            EndOver = "39";
                        }
                        if (SESSIONNO == "3")
                        {
                            StartOver = "40";
                            EndOver = "49";
                        }
                    }
                    else if (MATCHTYPE == "MSC024" || MATCHTYPE == "MSC116")
                    {
                        // For MSC024 and MSC116, the three sessions become overs 0-5, 6-14 and
                        // 15-19.
                        if (SESSIONNO == "1")
                        {
                            StartOver = "0";
                            EndOver = "5";
                        }
                        if (SESSIONNO == "2")
                        {
                            StartOver = "6";
                            EndOver = "14";
                        }
                        if (SESSIONNO == "3")
                        {
                            StartOver = "15";
                            EndOver = "19";
                        }

                    }

                    // This procedure takes an over range instead of day and session, so SESSIONNO
                    // reaches the database only through StartOver and EndOver.
                    SqlCommand cmdFetchSessionDetaiils = new SqlCommand("SP_APT_FETCHSESSIONSUMMARYDETAILS_SINGLEDAY", con);
                    cmdFetchSessionDetaiils.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    cmdFetchSessionDetaiils.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNINGSNO;
                    cmdFetchSessionDetaiils.Parameters.Add("@STARTOVER", SqlDbType.NVarChar).Value = StartOver;
                    cmdFetchSessionDetaiils.Parameters.Add("@ENDOVER", SqlDbType.NVarChar).Value = EndOver;
                    SqlDataAdapter adFetchSessionDetaiils = new SqlDataAdapter(cmdFetchSessionDetaiils);
                    cmdFetchSessionDetaiils.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adFetchSessionDetaiils.Fill(ds);
                    // Here each table is checked for rows instead of for null. Indexing still
                    // needs all five result sets to exist, and an empty table just skips its
                    // block.
                    if (ds.Tables[4].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            KPIMatchScoreSummary objTeaamSummary = new KPIMatchScoreSummary();
                            objTeaamSummary.SessionNo = SESSIONNO;
                            objTeaamSummary.TeamName = dr["TEAMNAME"].ToString();
                            objTeaamSummary.Overs = dr["OVERS"].ToString();
                            objTeaamSummary.Runs = dr["RUNS"].ToString();
                            objTeaamSummary.RR = dr["RUNRATE"].ToString();
                            objTeaamSummary.Wkts = dr["WICKETS"].ToString();
                            // Team rows here also carry the DOTS column, which the multi-day
                            // method does not read.
                            objTeaamSummary.Dots = dr["DOTS"].ToString();
                            lstSessionTeamSummary.Add(objTeaamSummary);
                        }
                    }
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The first pass finds the largest RUNS value among the partnerships.
                        // Seeding with the first row means no sentinel value is needed.
                        // Convert.ToInt32 on the text throws if RUNS is empty or has a fractional
                        // part.
                        int HighestP1P2 = Convert.ToInt32(ds.Tables[0].Rows[0]["RUNS"].ToString());
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            int TotalRuns = Convert.ToInt32(dr["RUNS"].ToString());
                            if (TotalRuns > HighestP1P2)
                                HighestP1P2 = TotalRuns;
                        }
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            KPIScorePartnership objRunsPart = new KPIScorePartnership();
                            // Here the shares are taken against the largest partnership, not this
                            // row's own total, so every row is on one scale; this row's RUNS only
                            // decides which branch runs.
                            decimal TotalRunsBefore = Convert.ToDecimal(dr["RUNS"].ToString());
                            decimal PlayerARuns = Convert.ToDecimal(dr["PLAYER1"].ToString());
                            decimal PlayerBruns = Convert.ToDecimal(dr["PLAYER2"].ToString());
                            objRunsPart.PlayerAName = dr["STRIKER1"].ToString();
                            objRunsPart.PlayerBName = dr["NONSTRIKER1"].ToString();
                            objRunsPart.PlayerARuns = dr["PLAYER1"].ToString();
                            objRunsPart.PlayerBRuns = dr["PLAYER2"].ToString();
                            objRunsPart.PlayerABalls = dr["PLAYER1BALLS"].ToString();
                            objRunsPart.PlayerBBalls = dr["PLAYER2BALLS"].ToString();
                            objRunsPart.PartneshipRuns = dr["RUNS"].ToString();
                            // EXTRAS is parsed for every row, including rows that take the 0%
                            // branch, so an empty EXTRAS cell throws either way.
                            decimal Exttras = Convert.ToDecimal(dr["EXTRAS"].ToString());

                            // If RUNS is above zero, HighestP1P2 is at least that large, so the
                            // divisions below cannot hit zero. Example: with partnerships of 80
                            // and 40, the base is 80. For the 40 partnership, PLAYER1 25, PLAYER2
                            // 10 and EXTRAS 5 give 31.25, 12.5 and 6.25, and Math.Round, with ties
                            // to even, turns these into 31%, 12% and 6%.
                            if (TotalRunsBefore > 0)
                            {
                                // Dividing a decimal by the int HighestP1P2 widens the int, so the
                                // arithmetic stays decimal; ToString("0") only prints the value
                                // Math.Round has already rounded.
                                objRunsPart.PartneshipA = Convert.ToString(Math.Round((PlayerARuns / HighestP1P2) * 100).ToString("0")) + '%';
                                objRunsPart.PartneshipB = Convert.ToString(Math.Round((PlayerBruns / HighestP1P2) * 100).ToString("0")) + '%';
                                objRunsPart.Extras = Convert.ToString(Math.Round((Exttras / HighestP1P2) * 100).ToString("0")) + '%';
                            }
                            else
                            {
                                objRunsPart.PartneshipA = "0%";
                                objRunsPart.PartneshipB = "0%";
                                objRunsPart.Extras = "0%";
                            }

                            lstSessionPartnerships.Add(objRunsPart);
                        }
                    }
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            KPIMatchScoreSummary objLastDayBatCard = new KPIMatchScoreSummary();
                            objLastDayBatCard.PlayerName = dr["PLAYERNAME"].ToString();
                            objLastDayBatCard.Runs = dr["RUNS"].ToString();
                            objLastDayBatCard.Balls = dr["BALLS"].ToString();
                            objLastDayBatCard.Fours = dr["FOURS"].ToString();
                            objLastDayBatCard.Sixs = dr["SIXS"].ToString();
                            // The strike rate works as in the multi-day method: 0.00 for zero
                            // balls, otherwise runs per ball times 100 with two decimals.
                            objLastDayBatCard.SR = Convert.ToDecimal(dr["BALLS"].ToString()) == 0 ? "0.00" : (Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 100).ToString("0.00");
                            lstSessionBatCard.Add(objLastDayBatCard);
                        }
                    }
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            KPIMatchScoreSummary objLastDayBowlCard = new KPIMatchScoreSummary();
                            objLastDayBowlCard.PlayerName = dr["PLAYERNAME"].ToString();
                            objLastDayBowlCard.PlayerCode = dr["PLAYERCODE"].ToString();
                            objLastDayBowlCard.Overs = dr["OVERS"].ToString();
                            objLastDayBowlCard.Runs = dr["RUNS"].ToString();
                            objLastDayBowlCard.Balls = dr["BALLS"].ToString();
                            objLastDayBowlCard.Eco = dr["ECON"].ToString();
                            objLastDayBowlCard.Wkts = dr["WICKETS"].ToString();
                            objLastDayBowlCard.SR = dr["SR"].ToString();
                            lstSessionBowlCard.Add(objLastDayBowlCard);
                        }
                    }
                    // Unlike the multi-day method, the pace and spin objects are added only when
                    // table 3 has rows, so both lists come back empty for an empty table.
                    if (ds.Tables[3].Rows.Count > 0)
                    {
                        decimal PaceOvers = 0;
                        decimal PaceRuns = 0;
                        decimal PaceWkts = 0;
                        decimal PaceMaiden = 0;

                        decimal SpinOvers = 0;
                        decimal SpinRuns = 0;
                        decimal SpinWkts = 0;
                        decimal SpinMaiden = 0;

                        decimal EconPlus = 0;
                        decimal EconMinus = 0;
                        decimal SrPlus = 0;
                        decimal SrMinus = 0;
                        decimal AvgPlus = 0;
                        decimal AvgMinus = 0;
                        // Dot-ball counts are the extra per-side figure this method reads from
                        // table 3 and turns into a width.
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;

                        // As before, a later row with the same code overwrites the earlier one,
                        // and other codes are skipped.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                PaceOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                AvgPlus = Convert.ToDecimal(dr["AVERG"].ToString());
                                SrPlus = Convert.ToDecimal(dr["SR"].ToString());
                                EconPlus = Convert.ToDecimal(dr["ECON"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinOvers = Convert.ToDecimal(dr["OVERS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinMaiden = Convert.ToDecimal(dr["MAIDENS"].ToString());
                                AvgMinus = Convert.ToDecimal(dr["AVERG"].ToString());
                                SrMinus = Convert.ToDecimal(dr["SR"].ToString());
                                EconMinus = Convert.ToDecimal(dr["ECON"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                            }
                        }

                        KPIPacevsSpin objKPIPace = new KPIPacevsSpin();
                        objKPIPace.PaceOvers = PaceOvers.ToString("0.0");
                        objKPIPace.PaceRuns = PaceRuns.ToString("0");
                        objKPIPace.PaceWkts = PaceWkts.ToString("0");
                        objKPIPace.PaceSR = SrPlus.ToString("0.00");
                        objKPIPace.PaceAvg = AvgPlus.ToString("0.00");
                        objKPIPace.PaceMaiden = PaceMaiden.ToString("0");
                        objKPIPace.PaceEcon = EconPlus.ToString("0.00");
                        objKPIPace.PaceDots = PaceDots.ToString("0");

                        if ((PaceOvers + SpinOvers) > 0)
                            objKPIPace.PaceOversWidth = Math.Floor((PaceOvers / (PaceOvers + SpinOvers) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceOversWidth = "0%";
                        if ((PaceRuns + SpinRuns) > 0)
                            objKPIPace.PaceRunsWidth = Math.Floor((PaceRuns / (PaceRuns + SpinRuns) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceRunsWidth = "0%";
                        if ((PaceWkts + SpinWkts) > 0)
                            objKPIPace.PaceWktsWidth = Math.Floor((PaceWkts / (PaceWkts + SpinWkts) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceWktsWidth = "0%";
                        // The dot-ball width uses the same floored share-of-total rule. For
                        // example, 40 pace dots and 20 spin dots give 66% and 33%.
                        if ((PaceDots + SpinDots) > 0)
                            objKPIPace.PaceDotsWidth = Math.Floor((PaceDots / (PaceDots + SpinDots) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceDotsWidth = "0%";
                        if ((PaceMaiden + SpinMaiden) > 0)
                            objKPIPace.PaceMaidenWidth = Math.Floor((PaceMaiden / (PaceMaiden + SpinMaiden) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceMaidenWidth = "0%";
                        if ((AvgPlus + AvgMinus) > 0)
                            objKPIPace.PaceAvgWidth = Math.Floor((AvgPlus / (AvgPlus + AvgMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceAvgWidth = "0%";
                        if ((SrPlus + SrMinus) > 0)
                            objKPIPace.PaceSRWidth = Math.Floor((SrPlus / (SrPlus + SrMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceSRWidth = "0%";
                        if ((EconPlus + EconMinus) > 0)
                            objKPIPace.PaceEconWidth = Math.Floor((EconPlus / (EconPlus + EconMinus) * 100)).ToString("0") + "%";
                        else
                            objKPIPace.PaceEconWidth = "0%";

                        // The spin object again fills only Spin properties, now including SpinDots
                        // and SpinDotsWidth.
                        KPIPacevsSpin objKPISpin = new KPIPacevsSpin();
                        objKPISpin.SpinOvers = SpinOvers.ToString("0.0");
                        objKPISpin.SpinRuns = SpinRuns.ToString("0");
                        objKPISpin.SpinWkts = SpinWkts.ToString("0");
                        objKPISpin.SpinSR = SrMinus.ToString("0.00");
                        objKPISpin.SpinAvg = AvgMinus.ToString("0.00");
                        objKPISpin.SpinMaiden = SpinMaiden.ToString("0");
                        objKPISpin.SpinDots = SpinDots.ToString("0");
                        objKPISpin.SpinEcon = EconMinus.ToString("0.00");

                        if ((PaceOvers + SpinOvers) > 0)
                            objKPISpin.SpinOversWidth = Math.Floor((SpinOvers / (PaceOvers + SpinOvers) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinOversWidth = "0%";
                        if ((PaceRuns + SpinRuns) > 0)
                            objKPISpin.SpinRunsWidth = Math.Floor((SpinRuns / (PaceRuns + SpinRuns) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinRunsWidth = "0%";
                        if ((PaceWkts + SpinWkts) > 0)
                            objKPISpin.SpinWktsWidth = Math.Floor((SpinWkts / (PaceWkts + SpinWkts) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinWktsWidth = "0%";
                        // This uses the same dot-ball total as the pace side, so a session with no
                        // dots shows 0% on both.
                        if ((PaceDots + SpinDots) > 0)
                            objKPISpin.SpinDotsWidth = Math.Floor((SpinDots / (PaceDots + SpinDots) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinDotsWidth = "0%";
                        if ((PaceMaiden + SpinMaiden) > 0)
                            objKPISpin.SpinMaidenWidth = Math.Floor((SpinMaiden / (PaceMaiden + SpinMaiden) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinMaidenWidth = "0%";

                        if ((AvgPlus + AvgMinus) > 0)
                            objKPISpin.SpinAvgWidth = Math.Floor((AvgMinus / (AvgPlus + AvgMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinAvgWidth = "0%";


                        if ((SrPlus + SrMinus) > 0)
                            objKPISpin.SpinSRWidth = Math.Floor((SrMinus / (SrPlus + SrMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinSRWidth = "0%";


                        if ((EconPlus + EconMinus) > 0)
                            objKPISpin.SpinEconWidth = Math.Floor((EconMinus / (EconPlus + EconMinus) * 100)).ToString("0") + "%";
                        else
                            objKPISpin.SpinEconWidth = "0%";

                        // Both objects are added together, so the two lists stay the same length.
                        lstSessionPace.Add(objKPIPace);
                        lstSessionSpin.Add(objKPISpin);
                    }

                    objSessionSummaryDetails.lstSessionTeamSummary = lstSessionTeamSummary;
                    objSessionSummaryDetails.lstSessionPartnerships = lstSessionPartnerships;
                    objSessionSummaryDetails.lstSessionPace = lstSessionPace;
                    objSessionSummaryDetails.lstSessionSpin = lstSessionSpin;
                    objSessionSummaryDetails.lstSessionBatCard = lstSessionBatCard;
                    objSessionSummaryDetails.lstSessionBowlCard = lstSessionBowlCard;


                    // As in the multi-day method, every list property is set, even when it is
                    // empty.
                    return CommonUtils.WriteJson(objSessionSummaryDetails);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /* RETRIVE SCORECARD VIDEOS PATH*/
        public Stream GETSCORECARDVIDEOSFILEPATH(string PLAYERCODE,string MATCHCODE, string INNGS, string VALUE,string TYPE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    // The response wraps a single list of clips, and that list is attached even
                    // when no rows come back.
                    ScoreCardVideoFilePath objScoreCardVideoFilePath = new ScoreCardVideoFilePath();
                    List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValuesRuns = new List<ScoreCardVideoFilePathValues>();

                    // PLAYERCODE is sent as @STRIKERCODE; INNGS, VALUE and TYPE are passed through
                    // unchanged as text.
                    SqlCommand cmdFetchSessionDetaiils = new SqlCommand("SP_APT_SCORECARD_FETCHVIDEOSPATH", con);
                    cmdFetchSessionDetaiils.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmdFetchSessionDetaiils.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    cmdFetchSessionDetaiils.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNGS;
                    cmdFetchSessionDetaiils.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = VALUE;
                    cmdFetchSessionDetaiils.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;
                    SqlDataAdapter adFetchSessionDetaiils = new SqlDataAdapter(cmdFetchSessionDetaiils);
                    cmdFetchSessionDetaiils.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adFetchSessionDetaiils.Fill(ds);
                    // The indexer throws if the procedure returns no result set at all; with one
                    // present, an empty table yields an empty list.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            ScoreCardVideoFilePathValues objScoreCardVideoFilePathValues = new ScoreCardVideoFilePathValues();
                            // The last four characters of VIDEOFILE are cut off and .mp4 is
                            // appended, so clip.avi becomes clip.mp4. A value shorter than four
                            // characters, including the empty string from a null cell, makes
                            // Remove throw ArgumentOutOfRangeException.
                            string filepath = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            objScoreCardVideoFilePathValues.VIDEOFILE = filepath + ".mp4";
                            objScoreCardVideoFilePathValues.BALLNAME = dr["BALLNAME"].ToString();
                            lstScoreCardVideoFilePathValuesRuns.Add(objScoreCardVideoFilePathValues);
                            
                        }
                    }

                    objScoreCardVideoFilePath.lstScoreCardVideoFilePathValuesRuns = lstScoreCardVideoFilePathValuesRuns;

                    // The clip order is whatever order the procedure returned the rows in.
                    return CommonUtils.WriteJson(objScoreCardVideoFilePath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }



        #endregion
    }
}
