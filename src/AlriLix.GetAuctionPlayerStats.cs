/*
 * Builds one player's filtered batting and bowling statistics by running the
 * SP_APT_FETCHAUCTIONPLAYERSTATS_FILTERED stored procedure once and reshaping its first fourteen
 * result sets into a PlayerStatsAuction object. GETAUCTIONPLAYERSTATS turns the request filters
 * into procedure parameters, fills a DataSet, then reads Tables[0] to Tables[13] in a fixed order,
 * each table feeding its own list. Tables 0–3, 7, 8, 12 and 13 are copied row by row. Tables 4–6
 * and 9–11 are each reduced to one pair of records built from two coded rows, with every figure
 * also given as a floored percentage share of the pair's total. A shared set of decimal scratch
 * variables is reset before each of those six tables, and the finished object goes to
 * CommonUtils.WriteJson, whose stream is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Dynamic;
using Microsoft.SqlServer.Server;
using System.IO.Compression;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns the Stream produced by CommonUtils.WriteJson for a PlayerStatsAuction assembled
        /// from one stored-procedure call. The result depends on the position of each result set,
        /// so Tables[0] to Tables[13] must keep the order described in the comments below. Any
        /// conversion, database or formatting exception leaves the method without a result and
        /// reaches the caller.
        /// </summary>
        public Stream GETAUCTIONPLAYERSTATS(statsPlayerDetailsInput Inputs)
        {

            // The try block has no recovery path; its only purpose is the catch further down,
            // which rethrows whatever escapes the query or the mapping.
            try
            {
                // The connection is built from the ConMatchCenterAll connection string and is
                // disposed when the using block ends, including when an exception leaves the block
                // or when the return inside it runs.
                using (SqlConnection sqlconnection = new SqlConnection(ConMatchCenterAll))
                {
                    // Result object that collects every list built below; its properties are
                    // assigned together just before serialisation.
                    PlayerStatsAuction playerDetailsRecord = new PlayerStatsAuction();
                    // Batting summaries: stadislist1 takes the overall row or rows from Tables[0],
                    // and stadisCompslist1 takes the per-competition rows from Tables[1].
                    List<statsPlayerDetailsList> stadislist1 = new List<statsPlayerDetailsList>();
                    List<statsPlayerDetailsList> stadisCompslist1 = new List<statsPlayerDetailsList>();
                    // Bowling summaries: stadislist2 is filled from Tables[2] and stadisCompslist2
                    // from Tables[3], using the same record type as the batting lists but
                    // different properties.
                    List<statsPlayerDetailsList> stadislist2 = new List<statsPlayerDetailsList>();
                    List<statsPlayerDetailsList> stadisCompslist2 = new List<statsPlayerDetailsList>();

                    // Three pairs of lists for Tables[4], Tables[5] and Tables[6]; each list
                    // receives exactly one record when its table is present, with the pace list
                    // holding the MSC015 figures and the spin list holding the MSC016 figures.
                    List<statsPlayerPacevsSpin> paceVsSpinlist1 = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist1 = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> paceVsSpinlist2 = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist2 = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> paceVsSpinlist3 = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist3 = new List<statsPlayerPacevsSpin>();

                    // Three more pairs for Tables[9], Tables[10] and Tables[11], split on MSC012
                    // and MSC013; they are later stored under the Rhb and Lhb property names of
                    // the result.
                    List<statsPlayerPacevsSpin> paceVsSpinlist1Bowl = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist1Bowl = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> paceVsSpinlist2Bowl = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist2Bowl = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> paceVsSpinlist3Bowl = new List<statsPlayerPacevsSpin>();
                    List<statsPlayerPacevsSpin> spinListlist3Bowl = new List<statsPlayerPacevsSpin>();

                    // Comfort lists come from Tables[7] for batting and Tables[12] for bowling;
                    // position lists come from Tables[8] for batting and Tables[13] for bowling.
                    List<statsPlayerComfort> statsPlayerComfortBat = new List<statsPlayerComfort>();
                    List<statsPlayerComfort> statsPlayerComfortBowl = new List<statsPlayerComfort>();
                    List<statsPlayerPosition> statsPlayerPositionBat = new List<statsPlayerPosition>();
                    List<statsPlayerPosition> statsPlayerPositionBowl = new List<statsPlayerPosition>();

                    // Default look-back sent to the procedure when no lastNYears value is given;
                    // the value is negative, so the parameter carries a count of years to go back.
                    decimal years = -3;
                    // A null or empty lastNYears keeps -3; any other text is parsed as an integer
                    // and negated, so "5" becomes -5, while text that is not a whole number makes
                    // Convert.ToInt32 throw a FormatException.
                    if (Inputs.lastNYears != null && Inputs.lastNYears != "") { years = -Convert.ToInt32(Inputs.lastNYears); }
                    // The comparison is exact and case-sensitive; any other condition value,
                    // including null, is sent to the procedure unchanged.
                    if (Inputs.condition == "Subcontinent")
                    {
                        // The single label is swapped for a comma-separated list of names, written
                        // back into Inputs itself, so the procedure receives that whole text as
                        // its @CONDITION value.
                        Inputs.condition = "Afghanistan,Bangladesh,India,Sri Lanka,Srilanka,United Arab Emirates,West Indies,Westindies";
                    }
                    // The procedure is named directly; CommandType is set a few lines further
                    // down, before the adapter runs the command.
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHAUCTIONPLAYERSTATS_FILTERED", sqlconnection);
                    // Every filter except the year count is passed as NVarChar text taken straight
                    // from the request object.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Inputs.playerCode;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Inputs.matchType;
                    // @YEARS is typed as Decimal because years is a decimal local, even though it
                    // only ever holds a whole number.
                    cmd.Parameters.Add("@YEARS", SqlDbType.Decimal).Value = years;
                    // Reads Inputs.condition after the Subcontinent substitution above, so this
                    // parameter sees the expanded list when that label was requested.
                    cmd.Parameters.Add("@CONDITION", SqlDbType.NVarChar).Value = Inputs.condition;
                    cmd.Parameters.Add("@COMPETITION", SqlDbType.NVarChar).Value = Inputs.competition;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Inputs.teamCode;
                    cmd.Parameters.Add("@INNINGS", SqlDbType.NVarChar).Value = Inputs.innings;
                    cmd.Parameters.Add("@MATCHRESULT", SqlDbType.NVarChar).Value = Inputs.matchResult;
                    // The adapter keeps a reference to cmd as its SelectCommand, so changes made
                    // to cmd afterwards still apply when Fill runs.
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // Must be set before Fill; without StoredProcedure the name would be sent as
                    // plain command text and the parameters would not bind as procedure arguments.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsPlayerList1 = new DataSet();
                    // SqlCommand.CommandTimeout is measured in seconds, so 5000 allows the
                    // procedure to run for roughly 83 minutes before the call fails with a
                    // timeout.
                    sda.SelectCommand.CommandTimeout = 5000;
                    // Fill opens the connection when it is closed, reads every result set into its
                    // own DataTable in DataSet.Tables order, and closes the connection again
                    // afterwards.
                    sda.Fill(dsPlayerList1);


                    // Scratch variables declared once and reused by every table loop below; each
                    // loop overwrites them, so nothing carries meaning from one table to the next.
                    DataRow adr;
                    statsPlayerDetailsList statsPlayerDetailsListVariables;
                    // Figures for the row coded MSC015, or MSC012 in the later tables; they feed
                    // the Pace properties of the first record in each pair.
                    decimal BowlLBalls, BowlLRuns, BowlLWkts, BowlLDots, BowlLSR, BowlLOnes, BowlLBdry, BowlLBdryFreq;
                    // Figures for the row coded MSC016, or MSC013 in the later tables; they feed
                    // the Spin properties of the second record in each pair.
                    decimal BowlSBalls, BowlSRuns, BowlSWkts, BowlSDots, BowlSSR, BowlSOnes, BowlSBdry, BowlSBdryFreq;
                    // Each pair produces two separate statsPlayerPacevsSpin objects: one with only
                    // Pace properties set and one with only Spin properties set.
                    statsPlayerPacevsSpin paceVSSpinRecord;
                    statsPlayerPacevsSpin spinVSSpinRecord;
                    statsPlayerComfort playerComfort;
                    statsPlayerPosition playerPosition;
                    // Runs per six balls, computed only in the Tables[9]–Tables[11] blocks, where
                    // they take the place of the ones count.
                    decimal BowlLegRPO, BowlSpinRPO;
                    // Tables[0] holds overall batting figures; reading Tables[13] later means the
                    // procedure must return at least fourteen result sets, since indexing a
                    // missing table throws.
                    if (dsPlayerList1.Tables[0] != null)
                    {
                        // Each row becomes one statsPlayerDetailsList, in the order the procedure
                        // returned them; an empty table leaves stadislist1 empty rather than null.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[0].Rows)
                        {

                            adr = MatchdRow;
                            statsPlayerDetailsListVariables = new statsPlayerDetailsList();


                            // Every value is copied as text through ToString, so a database NULL
                            // arrives as an empty string and numbers keep whatever formatting the
                            // current culture gives them.
                            statsPlayerDetailsListVariables.Matches = adr["MATCHES"].ToString();
                            statsPlayerDetailsListVariables.Inns = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Balls = adr["BALLS"].ToString();
                            statsPlayerDetailsListVariables.Runs = adr["RUNS"].ToString();
                            // The batting strike rate is read from the column named SR; the
                            // bowling tables use the same column name for BowlSR.
                            statsPlayerDetailsListVariables.BatSR = adr["SR"].ToString();
                            statsPlayerDetailsListVariables.NOs = adr["NOS"].ToString();
                            statsPlayerDetailsListVariables.HS = adr["HS"].ToString();
                            // The batting average is read from the AVRG column without any
                            // reformatting or rounding here.
                            statsPlayerDetailsListVariables.BatAve = adr["AVRG"].ToString();


                            // DBP and DBF are copied into dotspercent and dotsfreq as text, with
                            // no calculation done here.
                            statsPlayerDetailsListVariables.dotspercent = adr["DBP"].ToString();
                            statsPlayerDetailsListVariables.dotsfreq = adr["DBF"].ToString();
                            statsPlayerDetailsListVariables.ones = adr["ONES"].ToString();
                            statsPlayerDetailsListVariables.Fours = adr["FOURS"].ToString();
                            statsPlayerDetailsListVariables.Sixs = adr["SIXES"].ToString();
                            // BDRY and BDRYFREQ map to boundariespercent and boundaryfrequency;
                            // the column names THIRYS and FIFTYS below must match the procedure's
                            // spelling exactly.
                            statsPlayerDetailsListVariables.boundariespercent = adr["BDRY"].ToString();
                            statsPlayerDetailsListVariables.boundaryfrequency = adr["BDRYFREQ"].ToString();

                            // A column name that the table does not contain makes the DataRow
                            // indexer throw an ArgumentException, which ends the whole request.
                            statsPlayerDetailsListVariables.thirties = adr["THIRYS"].ToString();
                            statsPlayerDetailsListVariables.fifties = adr["FIFTYS"].ToString();

                            // The part properties receive the same two columns as thirties and
                            // fifties, so both pairs always hold identical text.
                            statsPlayerDetailsListVariables.thirtiespart = adr["THIRYS"].ToString();
                            statsPlayerDetailsListVariables.fiftiespart = adr["FIFTYS"].ToString();
                            // Adding only after all fields are set means a row that fails on a
                            // missing column adds nothing, and the exception still ends the
                            // request.
                            stadislist1.Add(statsPlayerDetailsListVariables);
                        }
                    }

                    // Tables[1] has the same batting columns as Tables[0] plus COMPETITIONNAME,
                    // giving one row per competition.
                    if (dsPlayerList1.Tables[1] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[1].Rows)
                        {

                            adr = MatchdRow;
                            statsPlayerDetailsListVariables = new statsPlayerDetailsList();

                            // competitionName is set only for these per-competition rows and for
                            // those of Tables[3]; the overall records leave it unset.
                            statsPlayerDetailsListVariables.competitionName = adr["COMPETITIONNAME"].ToString();
                            statsPlayerDetailsListVariables.Matches = adr["MATCHES"].ToString();
                            statsPlayerDetailsListVariables.Inns = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Balls = adr["BALLS"].ToString();
                            statsPlayerDetailsListVariables.Runs = adr["RUNS"].ToString();
                            statsPlayerDetailsListVariables.BatSR = adr["SR"].ToString();
                            statsPlayerDetailsListVariables.NOs = adr["NOS"].ToString();
                            statsPlayerDetailsListVariables.HS = adr["HS"].ToString();
                            statsPlayerDetailsListVariables.BatAve = adr["AVRG"].ToString();


                            statsPlayerDetailsListVariables.dotspercent = adr["DBP"].ToString();
                            statsPlayerDetailsListVariables.dotsfreq = adr["DBF"].ToString();
                            statsPlayerDetailsListVariables.ones = adr["ONES"].ToString();
                            statsPlayerDetailsListVariables.Fours = adr["FOURS"].ToString();
                            statsPlayerDetailsListVariables.Sixs = adr["SIXES"].ToString();
                            statsPlayerDetailsListVariables.boundariespercent = adr["BDRY"].ToString();
                            statsPlayerDetailsListVariables.boundaryfrequency = adr["BDRYFREQ"].ToString();

                            statsPlayerDetailsListVariables.thirties = adr["THIRYS"].ToString();
                            statsPlayerDetailsListVariables.fifties = adr["FIFTYS"].ToString();

                            statsPlayerDetailsListVariables.thirtiespart = adr["THIRYS"].ToString();
                            statsPlayerDetailsListVariables.fiftiespart = adr["FIFTYS"].ToString();
                            // Competition rows are kept in stadisCompslist1, separate from the
                            // overall figures in stadislist1.
                            stadisCompslist1.Add(statsPlayerDetailsListVariables);
                        }
                    }

                    // Tables[2] carries overall bowling figures; it fills a different set of
                    // properties on the same record type used for batting.
                    if (dsPlayerList1.Tables[2] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[2].Rows)
                        {

                            adr = MatchdRow;
                            statsPlayerDetailsListVariables = new statsPlayerDetailsList();


                            // Both Matches and Inns are filled from the INNS column in the bowling
                            // tables, so the two properties always carry the same text here.
                            statsPlayerDetailsListVariables.Matches = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Inns = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Balls = adr["BALLS"].ToString();
                            statsPlayerDetailsListVariables.Runs = adr["RUNS"].ToString();
                            // Strike rate and economy come from the SR and ECON columns; no
                            // batting properties are set on these records.
                            statsPlayerDetailsListVariables.BowlSR = adr["SR"].ToString();
                            // ECON is copied as text, so its decimal places are whatever the
                            // database value produces through ToString.
                            statsPlayerDetailsListVariables.Econ = adr["ECON"].ToString();
                            statsPlayerDetailsListVariables.BowlAve = adr["AVRG"].ToString();
                            statsPlayerDetailsListVariables.wickets = adr["WICKETS"].ToString();
                            statsPlayerDetailsListVariables.Noballs = adr["NOBALLS"].ToString();
                            statsPlayerDetailsListVariables.Wides = adr["WIDES"].ToString();
                            // Dot balls come from the DOTBALLS column here, while the pace and
                            // spin tables further down read a column named DOTS.
                            statsPlayerDetailsListVariables.dots = adr["DOTBALLS"].ToString();
                            statsPlayerDetailsListVariables.Threes = adr["THREES"].ToString();
                            statsPlayerDetailsListVariables.Fours = adr["FOURS"].ToString();
                            statsPlayerDetailsListVariables.Sixs = adr["SIXES"].ToString();
                            // One bowling record per row is added to stadislist2; an empty table
                            // leaves the list empty.
                            stadislist2.Add(statsPlayerDetailsListVariables);
                        }
                    }

                    // Tables[3] repeats the bowling columns of Tables[2] with COMPETITIONNAME
                    // added, one row per competition.
                    if (dsPlayerList1.Tables[3] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[3].Rows)
                        {

                            adr = MatchdRow;
                            statsPlayerDetailsListVariables = new statsPlayerDetailsList();

                            // The competition name is the only field that Tables[2] records do not
                            // carry.
                            statsPlayerDetailsListVariables.competitionName = adr["COMPETITIONNAME"].ToString();
                            statsPlayerDetailsListVariables.Matches = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Inns = adr["INNS"].ToString();
                            statsPlayerDetailsListVariables.Balls = adr["BALLS"].ToString();
                            statsPlayerDetailsListVariables.Runs = adr["RUNS"].ToString();
                            statsPlayerDetailsListVariables.BowlSR = adr["SR"].ToString();
                            statsPlayerDetailsListVariables.Econ = adr["ECON"].ToString();
                            statsPlayerDetailsListVariables.BowlAve = adr["AVRG"].ToString();
                            statsPlayerDetailsListVariables.wickets = adr["WICKETS"].ToString();
                            statsPlayerDetailsListVariables.Noballs = adr["NOBALLS"].ToString();
                            statsPlayerDetailsListVariables.Wides = adr["WIDES"].ToString();
                            statsPlayerDetailsListVariables.dots = adr["DOTBALLS"].ToString();
                            statsPlayerDetailsListVariables.Threes = adr["THREES"].ToString();
                            statsPlayerDetailsListVariables.Fours = adr["FOURS"].ToString();
                            statsPlayerDetailsListVariables.Sixs = adr["SIXES"].ToString();
                            // Per-competition bowling rows are kept in stadisCompslist2, apart
                            // from the overall bowling figures.
                            stadisCompslist2.Add(statsPlayerDetailsListVariables);
                        }
                    }


                    // Tables[4] is collapsed into one pace record and one spin record rather than
                    // copied row by row; rows with other METASUBCODE values are ignored.
                    if (dsPlayerList1.Tables[4] != null)
                    {
                        // Resetting to zero makes a missing MSC015 row show as zeros and "0%"
                        // widths; it also gives the locals the definite assignment C# requires
                        // before they are read.
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        BowlLOnes = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        // The spin side is reset the same way, so a table holding only the MSC015
                        // row still produces a complete spin record of zeros.
                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSOnes = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;

                        // When several rows share a code, each later row overwrites the values of
                        // the earlier one, so only the last matching row counts and nothing is
                        // summed.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[4].Rows)
                        {

                            adr = MatchdRow;
                            // Rows coded MSC015 fill the BowlL values that become the Pace
                            // properties.
                            if (adr["METASUBCODE"].ToString() == "MSC015")
                            {
                                // Each cell is turned to text and parsed with the current culture;
                                // a NULL cell becomes an empty string, and Convert.ToDecimal then
                                // throws a FormatException.
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                // SR is stored as read and later shown with two decimals; it is
                                // also compared between the two codes as a share.
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlLOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            // Rows coded MSC016 fill the BowlS values, which become the Spin
                            // properties; this check is separate, not an else, but one row can
                            // only match one code.
                            if (adr["METASUBCODE"].ToString() == "MSC016")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlSOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // The pace record receives only Pace properties; its Spin properties stay
                        // at whatever default the type gives them.
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        // Counts use the "0" format, so any fractional part is rounded away; rates
                        // and percentages below use "0.00", for example 7.5 becoming "7.50".
                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        // Strike rate, dots, boundaries and boundary frequency are kept to two
                        // decimals, because the procedure may return them as fractional values.
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        paceVSSpinRecord.PaceOnes = BowlLOnes.ToString("0");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        // Each width is the pace value's share of the pace plus spin total,
                        // multiplied by 100 and floored: 150 pace balls and 50 spin balls give
                        // 150/200 = 0.75, then "75%".
                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        // The greater-than-zero check avoids a division by zero; when both sides
                        // are zero the width is "0%" for pace and spin alike.
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        // Flooring can make the two widths add up to less than 100: 1 pace wicket
                        // and 2 spin wickets give 33.3 → "33%" and 66.6 → "66%".
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        // Dot figures are compared as shares of their sum in the same way, whether
                        // DOTS holds a count or a rate.
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        // Ones use the same share formula; a negative total, which the check
                        // treats as not greater than zero, also yields "0%".
                        if ((BowlLOnes + BowlSOnes) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        // Boundary percentages are compared as a share of their sum, not as an
                        // absolute percentage, so 30 and 10 give "75%" and "25%".
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        // Boundary frequencies are shared out the same way, so the wider bar
                        // belongs to the code with the larger raw frequency value.
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        // Strike rates are compared as shares of their sum too: 20.00 against
                        // 30.00 gives "40%" for pace and "60%" for spin.
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // The spin record mirrors the pace record, using BowlS values for its
                        // figures and as the numerator of each width.
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        // Spin counts use the same "0" format as the pace counts, so both sides of
                        // a pair round the same way.
                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        spinVSSpinRecord.SpinOnes = BowlSOnes.ToString("0");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        // The numerator is now the spin value over the same total, so pace and
                        // spin widths of a pair are complementary apart from flooring: 150 and 50
                        // balls give "25%" here.
                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        if ((BowlLOnes + BowlSOnes) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        // Strike rate shares follow the same rule, flooring the spin side
                        // independently of the pace side.
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // Exactly one record is added to each list of the pair, so paceVsSpinlist1
                        // and spinListlist1 each end with a single element whenever Tables[4] is
                        // present.
                        paceVsSpinlist1.Add(paceVSSpinRecord);
                        spinListlist1.Add(spinVSSpinRecord);
                    }
                    // Tables[5] is processed exactly as Tables[4], with the same MSC015 and MSC016
                    // codes, but its results go to the second pair of lists.
                    if (dsPlayerList1.Tables[5] != null)
                    {
                        // This reset clears the figures left over from Tables[4]; without it a
                        // code missing from Tables[5] would repeat the previous table's numbers.
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        BowlLOnes = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSOnes = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;
                        // As before, only the last row for each code counts, and rows carrying any
                        // other METASUBCODE are skipped.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[5].Rows)
                        {

                            adr = MatchdRow;
                            // An MSC015 row in Tables[5] overwrites the zeros set by the reset.
                            if (adr["METASUBCODE"].ToString() == "MSC015")
                            {
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlLOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            if (adr["METASUBCODE"].ToString() == "MSC016")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlSOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // A new record object is created for each pair, so the records stored for
                        // Tables[4] are not changed by this block.
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        paceVSSpinRecord.PaceOnes = BowlLOnes.ToString("0");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        // Widths here use the Tables[5] totals: 60 pace runs and 40 spin runs give
                        // 60/100 × 100 = 60, then "60%".
                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        if ((BowlLOnes + BowlSOnes) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // The spin record for Tables[5] follows the same layout as the one built
                        // for Tables[4].
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        spinVSSpinRecord.SpinOnes = BowlSOnes.ToString("0");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        // A table holding only the MSC016 row gives the spin side "100%" for every
                        // figure above zero and the pace side "0%".
                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        if ((BowlLOnes + BowlSOnes) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // These single records become statsPlayerPaceList2 and
                        // statsPlayerSpinList2 on the result.
                        paceVsSpinlist2.Add(paceVSSpinRecord);
                        spinListlist2.Add(spinVSSpinRecord);
                    }
                    // Tables[6] repeats the same MSC015 and MSC016 reduction for the third pair of
                    // lists.
                    if (dsPlayerList1.Tables[6] != null)
                    {
                        // The reset again separates this table's figures from the values left by
                        // Tables[5].
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        BowlLOnes = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSOnes = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;
                        // An empty Tables[6] still produces a pair of all-zero records with every
                        // width "0%", because the records are built after the loop regardless of
                        // row count.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[6].Rows)
                        {

                            adr = MatchdRow;
                            if (adr["METASUBCODE"].ToString() == "MSC015")
                            {
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlLOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            if (adr["METASUBCODE"].ToString() == "MSC016")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                BowlSOnes = Convert.ToDecimal(adr["ONES"].ToString());
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // Pace record for Tables[6], later exposed as statsPlayerPaceList3.
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        paceVSSpinRecord.PaceOnes = BowlLOnes.ToString("0");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        // Example for this table: 90 pace balls and 210 spin balls give 90/300 =
                        // 0.3 → "30%" here and "70%" on the spin record.
                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        if ((BowlLOnes + BowlSOnes) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // Spin record for Tables[6], later exposed as statsPlayerSpinList3.
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        spinVSSpinRecord.SpinOnes = BowlSOnes.ToString("0");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        // Same complementary share as the pace side, flooring each side on its
                        // own.
                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        if ((BowlLOnes + BowlSOnes) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSOnes / (BowlLOnes + BowlSOnes)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // The third pair of batting lists is complete after these two adds.
                        paceVsSpinlist3.Add(paceVSSpinRecord);
                        spinListlist3.Add(spinVSSpinRecord);
                    }

                    // Tables[7] lists one comfort entry per row for the batting side, with no
                    // filtering or merging.
                    if (dsPlayerList1.Tables[7] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[7].Rows)
                        {

                            adr = MatchdRow;
                            playerComfort = new statsPlayerComfort();
                            // bowlType is STYLE and BSN joined with no separator, so "A" and "B"
                            // become "AB"; a NULL in either column contributes an empty string.
                            playerComfort.bowlType = adr["STYLE"].ToString() + adr["BSN"].ToString();
                            // UNC must convert to an integer: a NULL value makes Convert.ToInt32
                            // throw, and a fractional value is rounded to the nearest even
                            // integer, for example 2.5 becoming 2.
                            playerComfort.level = Convert.ToInt32(adr["UNC"]);
                            statsPlayerComfortBat.Add(playerComfort);
                        }
                    }

                    // Tables[8] gives batting positions, one entry per row, kept in the order
                    // returned.
                    if (dsPlayerList1.Tables[8] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[8].Rows)
                        {

                            adr = MatchdRow;
                            playerPosition = new statsPlayerPosition();
                            // Both fields are copied as text, so the position number and the
                            // innings count keep the database's formatting.
                            playerPosition.positionNo = adr["BATTINGPOSITIONNO"].ToString();
                            // The innings count for that position is stored in the matches
                            // property.
                            playerPosition.matches = adr["INNS"].ToString();
                            statsPlayerPositionBat.Add(playerPosition);
                        }
                    }

                    // Tables[9] starts the bowling-side pairs; the reduction uses the codes MSC012
                    // and MSC013 and puts runs per over where the ones count was.
                    if (dsPlayerList1.Tables[9] != null)
                    {
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        // The RPO values are reset along with the other figures, so a missing code
                        // leaves its RPO at zero and its width at "0%".
                        BowlLegRPO = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSpinRPO = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;
                        // Rows other than MSC012 and MSC013 are ignored, and a repeated code keeps
                        // only its last row.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[9].Rows)
                        {

                            adr = MatchdRow;
                            // MSC012 rows fill the BowlL variables, which go on the first record
                            // of the pair.
                            if (adr["METASUBCODE"].ToString() == "MSC012")
                            {
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // Runs per over are runs divided by balls times six: 45 runs from
                                // 36 balls give 1.25 × 6 = 7.5; a BALLS value of zero makes the
                                // decimal division throw a DivideByZeroException.
                                BowlLegRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            // MSC013 rows fill the BowlS variables for the second record of the
                            // pair.
                            if (adr["METASUBCODE"].ToString() == "MSC013")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // Spin RPO follows the same formula, so 30 runs from 30 balls give
                                // 6.
                                BowlSpinRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // First record of the bowling pair; it still uses the Pace property names.
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        // PaceOnes holds the runs-per-over figure with two decimals, for example
                        // "7.50", instead of a count of ones.
                        paceVSSpinRecord.PaceOnes = BowlLegRPO.ToString("0.00");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        // The width compares the two rates: 7.5 against 6.0 gives 7.5/13.5 ≈
                        // 0.555, then 55.5, floored to "55%".
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLegRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // Second record of the bowling pair, using the Spin property names.
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        // SpinOnes likewise carries the MSC013 runs per over, shown with two
                        // decimals.
                        spinVSSpinRecord.SpinOnes = BowlSpinRPO.ToString("0.00");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        // With the rates 7.5 and 6.0 this side gives 6/13.5 ≈ 0.444, floored to
                        // "44%", so the pair totals 99.
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSpinRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // This pair is later stored as statsPlayerRhbList1 and
                        // statsPlayerLhbList1.
                        paceVsSpinlist1Bowl.Add(paceVSSpinRecord);
                        spinListlist1Bowl.Add(spinVSSpinRecord);
                    }
                    // Tables[10] is reduced exactly like Tables[9], with the same MSC012 and
                    // MSC013 codes.
                    if (dsPlayerList1.Tables[10] != null)
                    {
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        BowlLegRPO = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSpinRPO = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;

                        // Only the last row of each code is kept; other codes leave the zeros from
                        // the reset in place.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[10].Rows)
                        {

                            adr = MatchdRow;
                            if (adr["METASUBCODE"].ToString() == "MSC012")
                            {
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // A zero BALLS value in an MSC012 row throws here, before any
                                // record for this table is built.
                                BowlLegRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            if (adr["METASUBCODE"].ToString() == "MSC013")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // The MSC013 rate is computed the same way, from the RUNS and
                                // BALLS columns of the same row.
                                BowlSpinRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // The pace-named record for Tables[10] keeps the same field layout as the
                        // one for Tables[9].
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        // Runs per over again replaces the ones count in this field.
                        paceVSSpinRecord.PaceOnes = BowlLegRPO.ToString("0.00");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        // The width is the MSC012 rate's share of the sum of both rates; if both
                        // rates are zero it is "0%".
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLegRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // The spin-named record for Tables[10], built from the MSC013 values.
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        // Two-decimal runs per over for the MSC013 row.
                        spinVSSpinRecord.SpinOnes = BowlSpinRPO.ToString("0.00");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        // The complementary share of the two rates, floored separately from the
                        // pace side.
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSpinRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // Stored as statsPlayerRhbList2 and statsPlayerLhbList2.
                        paceVsSpinlist2Bowl.Add(paceVSSpinRecord);
                        spinListlist2Bowl.Add(spinVSSpinRecord);
                    }
                    // Tables[11] is the third table reduced with MSC012 and MSC013 before the
                    // bowling comfort and position tables.
                    if (dsPlayerList1.Tables[11] != null)
                    {
                        BowlLBalls = 0;
                        BowlLRuns = 0;
                        BowlLWkts = 0;
                        BowlLSR = 0;
                        BowlLDots = 0;
                        BowlLegRPO = 0;
                        BowlLBdry = 0;
                        BowlLBdryFreq = 0;

                        BowlSBalls = 0;
                        BowlSRuns = 0;
                        BowlSWkts = 0;
                        BowlSSR = 0;
                        BowlSDots = 0;
                        BowlSpinRPO = 0;
                        BowlSBdry = 0;
                        BowlSBdryFreq = 0;

                        // Only rows with the two codes change the variables reset just above.
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[11].Rows)
                        {

                            adr = MatchdRow;
                            if (adr["METASUBCODE"].ToString() == "MSC012")
                            {
                                BowlLBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlLRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlLWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlLSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlLDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // Same runs-per-over formula: 24 runs from 18 balls give about
                                // 1.333 × 6 = 8, shown as "8.00".
                                BowlLegRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlLBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlLBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());

                            }
                            if (adr["METASUBCODE"].ToString() == "MSC013")
                            {
                                BowlSBalls = Convert.ToDecimal(adr["BALLS"].ToString());
                                BowlSRuns = Convert.ToDecimal(adr["RUNS"].ToString());
                                BowlSWkts = Convert.ToDecimal(adr["WKTS"].ToString());
                                BowlSSR = Convert.ToDecimal(adr["SR"].ToString());
                                BowlSDots = Convert.ToDecimal(adr["DOTS"].ToString());
                                // A zero BALLS value in an MSC013 row throws at this division.
                                BowlSpinRPO = ((Convert.ToDecimal(adr["RUNS"].ToString())) / ((Convert.ToDecimal(adr["BALLS"].ToString())))) * 6;
                                BowlSBdry = Convert.ToDecimal(adr["BDRY"].ToString());
                                BowlSBdryFreq = Convert.ToDecimal(adr["BDRYFREQ"].ToString());
                            }

                        }

                        // The pace-named record for the third bowling pair.
                        paceVSSpinRecord = new statsPlayerPacevsSpin();

                        paceVSSpinRecord.PaceBalls = BowlLBalls.ToString("0");
                        paceVSSpinRecord.PaceRuns = BowlLRuns.ToString("0");
                        paceVSSpinRecord.PaceWkts = BowlLWkts.ToString("0");
                        paceVSSpinRecord.PaceSR = BowlLSR.ToString("0.00");
                        paceVSSpinRecord.PaceDb = BowlLDots.ToString("0.00");
                        // The ones property again holds the MSC012 rate.
                        paceVSSpinRecord.PaceOnes = BowlLegRPO.ToString("0.00");
                        paceVSSpinRecord.PaceBdry = BowlLBdry.ToString("0.00");
                        paceVSSpinRecord.PaceBdryFreq = BowlLBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            paceVSSpinRecord.PaceBallsWidth = (Math.Floor((BowlLBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            paceVSSpinRecord.PaceRunsWidth = (Math.Floor((BowlLRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            paceVSSpinRecord.PaceWktsWidth = (Math.Floor((BowlLWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            paceVSSpinRecord.PaceDbWidth = (Math.Floor((BowlLDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceDbWidth = "0%";
                        // Rate shares for this table: 8.0 against 8.0 gives exactly "50%" on each
                        // side.
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            paceVSSpinRecord.PaceOnesWidth = (Math.Floor((BowlLegRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            paceVSSpinRecord.PaceBdryWidth = (Math.Floor((BowlLBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            paceVSSpinRecord.PaceBdryFreqWidth = (Math.Floor((BowlLBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            paceVSSpinRecord.PaceSRWidth = (Math.Floor((BowlLSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else paceVSSpinRecord.PaceSRWidth = "0%";

                        // The spin-named record for the third bowling pair.
                        spinVSSpinRecord = new statsPlayerPacevsSpin();

                        spinVSSpinRecord.SpinBalls = BowlSBalls.ToString("0");
                        spinVSSpinRecord.SpinRuns = BowlSRuns.ToString("0");
                        spinVSSpinRecord.SpinWkts = BowlSWkts.ToString("0");
                        spinVSSpinRecord.SpinSR = BowlSSR.ToString("0.00");
                        spinVSSpinRecord.SpinDb = BowlSDots.ToString("0.00");
                        // The MSC013 rate, shown with two decimals.
                        spinVSSpinRecord.SpinOnes = BowlSpinRPO.ToString("0.00");
                        spinVSSpinRecord.SpinBdry = BowlSBdry.ToString("0.00");
                        spinVSSpinRecord.SpinBdryFreq = BowlSBdryFreq.ToString("0.00");

                        if ((BowlLBalls + BowlSBalls) > 0)
                            spinVSSpinRecord.SpinBallsWidth = (Math.Floor((BowlSBalls / (BowlLBalls + BowlSBalls)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBallsWidth = "0%";
                        if ((BowlLRuns + BowlSRuns) > 0)
                            spinVSSpinRecord.SpinRunsWidth = (Math.Floor((BowlSRuns / (BowlLRuns + BowlSRuns)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinRunsWidth = "0%";
                        if ((BowlLWkts + BowlSWkts) > 0)
                            spinVSSpinRecord.SpinWktsWidth = (Math.Floor((BowlSWkts / (BowlLWkts + BowlSWkts)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinWktsWidth = "0%";
                        if ((BowlLDots + BowlSDots) > 0)
                            spinVSSpinRecord.SpinDbWidth = (Math.Floor((BowlSDots / (BowlLDots + BowlSDots)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinDbWidth = "0%";
                        // Same floored share with MSC013 as the numerator.
                        if ((BowlLegRPO + BowlSpinRPO) > 0)
                            spinVSSpinRecord.SpinOnesWidth = (Math.Floor((BowlSpinRPO / (BowlLegRPO + BowlSpinRPO)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinOnesWidth = "0%";
                        if ((BowlLBdry + BowlSBdry) > 0)
                            spinVSSpinRecord.SpinBdryWidth = (Math.Floor((BowlSBdry / (BowlLBdry + BowlSBdry)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryWidth = "0%";
                        if ((BowlLBdryFreq + BowlSBdryFreq) > 0)
                            spinVSSpinRecord.SpinBdryFreqWidth = (Math.Floor((BowlSBdryFreq / (BowlLBdryFreq + BowlSBdryFreq)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinBdryFreqWidth = "0%";
                        if ((BowlLSR + BowlSSR) > 0)
                            spinVSSpinRecord.SpinSRWidth = (Math.Floor((BowlSSR / (BowlLSR + BowlSSR)) * 100)).ToString("0") + "%"; else spinVSSpinRecord.SpinSRWidth = "0%";

                        // Stored as statsPlayerRhbList3 and statsPlayerLhbList3.
                        paceVsSpinlist3Bowl.Add(paceVSSpinRecord);
                        spinListlist3Bowl.Add(spinVSSpinRecord);
                    }

                    // Tables[12] lists comfort entries for the bowling side, one per row.
                    if (dsPlayerList1.Tables[12] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[12].Rows)
                        {

                            adr = MatchdRow;
                            playerComfort = new statsPlayerComfort();
                            // Unlike the batting comfort rows, bowlType here is STYLE alone, with
                            // no BSN appended.
                            playerComfort.bowlType = adr["STYLE"].ToString();
                            // The same integer conversion rules as for Tables[7] apply: NULL
                            // throws, fractions round to even.
                            playerComfort.level = Convert.ToInt32(adr["UNC"]);
                            statsPlayerComfortBowl.Add(playerComfort);
                        }
                    }

                    // Tables[13] is the last result set read, giving one entry per over number.
                    if (dsPlayerList1.Tables[13] != null)
                    {
                        foreach (DataRow MatchdRow in dsPlayerList1.Tables[13].Rows)
                        {

                            adr = MatchdRow;
                            playerPosition = new statsPlayerPosition();
                            // The over number is stored in positionNo, reusing the property that
                            // holds batting positions for Tables[8].
                            playerPosition.positionNo = adr["OVERNO"].ToString();
                            // Bowling entries set overs instead of matches, so each position list
                            // fills a different property.
                            playerPosition.overs = adr["OVERS"].ToString();
                            statsPlayerPositionBowl.Add(playerPosition);
                        }
                    }

                    // The lists are assigned only after every table has been read, so an exception
                    // in any table means nothing is returned.
                    playerDetailsRecord.PlayerDetailsList = stadislist1;
                    playerDetailsRecord.PlayerDetailsListCompetitions = stadisCompslist1;
                    playerDetailsRecord.PlayerDetailsListBowling = stadislist2;
                    playerDetailsRecord.PlayerDetailsListBowlingCompetitions = stadisCompslist2;

                    // Batting pace and spin pairs from Tables[4], Tables[5] and Tables[6] map to
                    // the numbered PaceList and SpinList properties in order.
                    playerDetailsRecord.statsPlayerPaceList = paceVsSpinlist1;
                    playerDetailsRecord.statsPlayerSpinList = spinListlist1;
                    playerDetailsRecord.statsPlayerPaceList2 = paceVsSpinlist2;
                    playerDetailsRecord.statsPlayerSpinList2 = spinListlist2;
                    playerDetailsRecord.statsPlayerPaceList3 = paceVsSpinlist3;
                    playerDetailsRecord.statsPlayerSpinList3 = spinListlist3;
                    // The batting comfort and position lists keep the unsuffixed property names;
                    // their bowling counterparts carry the Bowl suffix.
                    playerDetailsRecord.statsPlayerComfort = statsPlayerComfortBat;
                    playerDetailsRecord.statsPlayerPosition = statsPlayerPositionBat;
                    // The MSC012 records go to the Rhb properties and the MSC013 records to the
                    // Lhb properties, numbered by the order of Tables[9], Tables[10] and
                    // Tables[11].
                    playerDetailsRecord.statsPlayerRhbList1 = paceVsSpinlist1Bowl;
                    playerDetailsRecord.statsPlayerLhbList1 = spinListlist1Bowl;
                    playerDetailsRecord.statsPlayerRhbList2 = paceVsSpinlist2Bowl;
                    playerDetailsRecord.statsPlayerLhbList2 = spinListlist2Bowl;
                    playerDetailsRecord.statsPlayerRhbList3 = paceVsSpinlist3Bowl;
                    playerDetailsRecord.statsPlayerLhbList3 = spinListlist3Bowl;
                    // Bowling comfort and position lists come from Tables[12] and Tables[13].
                    playerDetailsRecord.statsPlayerComfortBowl = statsPlayerComfortBowl;
                    playerDetailsRecord.statsPlayerPositionBowl = statsPlayerPositionBowl;

                    // The finished record is passed to CommonUtils.WriteJson, and the Stream it
                    // returns is the method's result; returning inside the using block still
                    // disposes the connection.
                    return CommonUtils.WriteJson(playerDetailsRecord);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the same error as if there were no catch.
                throw;
            }



        }
    }
}
