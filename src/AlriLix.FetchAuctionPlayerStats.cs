/*
 * Runs the stored procedure SP_APT_FETCHAUCTIONPLAYERSTATS for one player code and match type,
 * then turns its result sets into a single DataContract.PlayerStatsAuction. The result sets are
 * read strictly by position, 0 through 18, and each is mapped into its own list. Most sets are
 * copied row by row as strings. Six sets are folded into two-sided summaries, one pair of objects
 * each: every numeric figure is formatted and given a floored percentage share of the two sides
 * combined. The filled object is handed to CommonUtils.WriteJson, and that call's Stream is what
 * the service method returns.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using System.IO;
using System.IO.Compression;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        
        /// <summary>
        /// Returns a Stream built from a PlayerStatsAuction that is filled from one
        /// stored-procedure call. Inputs.playerCode and Inputs.matchType are the only values sent
        /// to the database. Every list property of the result is assigned, even when its result set
        /// has no rows, so callers get empty lists rather than nulls. Any SQL, conversion or
        /// division failure comes out of the method as an exception; no partial result is returned.
        /// </summary>
        public Stream FETCHAUCTIONPLAYERSTATS(DataContract.statsPlayerDetailsInput Inputs)
        {
            // The try block only rethrows, so every exception from the query, the data conversions
            // or the serializer reaches the caller with its original stack trace.
            try
            {
                // The using block disposes the connection on every path out, including exceptions
                // thrown part-way through the row mapping, so the explicit Close further down is
                // not the only release.
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    // This is the response object; all list fields below are attached to it just
                    // before serialization.
                    DataContract.PlayerStatsAuction DS = new DataContract.PlayerStatsAuction();
                    con.Open();
                    // The batting summary rows from result set 0 and the per-competition batting
                    // rows from result set 1 share the same element type, and only the second
                    // fills competitionName.
                    List<DataContract.statsPlayerDetailsList> PlayerDetailsList = new List<DataContract.statsPlayerDetailsList>();
                    List<DataContract.statsPlayerDetailsList> PlayerDetailsListCompetitions = new List<DataContract.statsPlayerDetailsList>();
                    // Each Pace/Spin list pair receives exactly one object per side when its
                    // result set exists: pair 1 from set 2, pair 2 from set 12, pair 3 from set
                    // 13.
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerPaceList = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerSpinList = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerPaceList2 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerSpinList2 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerPaceList3 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerSpinList3 = new List<DataContract.statsPlayerPacevsSpin>();
                    // The Rhb/Lhb pairs are filled from sets 14, 15 and 16 in that order, reusing
                    // the statsPlayerPacevsSpin type and its Pace and Spin fields.
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerRhbList1 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerLhbList1 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerRhbList2 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerLhbList2 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerRhbList3 = new List<DataContract.statsPlayerPacevsSpin>();
                    List<DataContract.statsPlayerPacevsSpin> statsPlayerLhbList3 = new List<DataContract.statsPlayerPacevsSpin>();
                    // statsPlayerComfort comes from set 3 and statsPlayerComfortBowl from set 17;
                    // the two differ in how bowlType is built.
                    List<DataContract.statsPlayerComfort> statsPlayerComfort = new List<DataContract.statsPlayerComfort>();
                    List<DataContract.statsPlayerComfort> statsPlayerComfortBowl = new List<DataContract.statsPlayerComfort>();
                    // statsPlayerPosition holds batting positions from set 4, and
                    // statsPlayerPositionBowl holds over numbers from set 18, both in the same
                    // positionNo field.
                    List<DataContract.statsPlayerPosition> statsPlayerPosition = new List<DataContract.statsPlayerPosition>();
                    List<DataContract.statsPlayerPosition> statsPlayerPositionBowl = new List<DataContract.statsPlayerPosition>();
                    List<DataContract.statsPlayerComp> statsPlayerCompetition = new List<DataContract.statsPlayerComp>();
                    List<DataContract.statsPlayerTeam> statsPlayerAgainstTeam = new List<DataContract.statsPlayerTeam>();
                    List<DataContract.statsPlayerDetailsList> PlayerDetailsListBowling = new List<DataContract.statsPlayerDetailsList>();
                    List<DataContract.statsPlayerDetailsList> PlayerDetailsListBowlingCompetitions = new List<DataContract.statsPlayerDetailsList>();
                    // Each element of statsPlayerRecent carries a single value, stored in its Runs
                    // field, taken from set 5.
                    List<DataContract.statsPlayerDetailsList> statsPlayerRecent = new List<DataContract.statsPlayerDetailsList>();
                    // PlayerList (set 10) holds only code and name, while PlayerDetail (set 11)
                    // adds the style, role and photo link fields.
                    List<DataContract.statsPlayerDetails> PlayerList = new List<DataContract.statsPlayerDetails>();
                    List<DataContract.statsPlayerDetails> PlayerDetail = new List<DataContract.statsPlayerDetails>();
                    // The SqlCommand is created without a command type; that is set a few lines
                    // down, before the query runs.
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHAUCTIONPLAYERSTATS", con);
                    // Both parameters are sent as NVarChar; if playerCode or matchType is null the
                    // parameter has no value, and the outcome then depends on the procedure.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Inputs.playerCode;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Inputs.matchType;
                    // The adapter takes this same command object as its SelectCommand, so the
                    // timeout and command-type settings below act on the command that Fill
                    // executes.
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // CommandTimeout is in seconds, so the query may run for 5000 seconds before
                    // the client gives up.
                    sda.SelectCommand.CommandTimeout = 5000;
                    // Setting StoredProcedure after the adapter was built still counts, because
                    // Fill has not run yet and the adapter holds a reference to cmd, not a copy.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill adds one DataTable per result set, in the order the procedure returns
                    // them. Every Tables[n] read below relies on that order, and the procedure
                    // must return at least 19 sets for Tables[18] to exist.
                    sda.Fill(ds);
                    // All data is now held in the DataSet, so the connection is closed before the
                    // mapping work; the using block would also close it on disposal.
                    con.Close();
                    // Result set 0 gives the overall batting figures; each row becomes one
                    // statsPlayerDetailsList.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // A new object is made for every row, so no values carry over between
                            // rows.
                            DataContract.statsPlayerDetailsList TeamPlayer = new DataContract.statsPlayerDetailsList();
                            // DataRow values are converted with ToString, so a database NULL
                            // becomes an empty string rather than throwing.
                            TeamPlayer.Matches = dr["MATCHES"].ToString();
                            TeamPlayer.Inns = dr["INNS"].ToString();
                            TeamPlayer.Balls = dr["BALLS"].ToString();
                            TeamPlayer.Runs = dr["RUNS"].ToString();
                            // The SR column feeds BatSR here, while in sets 8 and 9 the same
                            // column name feeds BowlSR.
                            TeamPlayer.BatSR = dr["SR"].ToString();
                            TeamPlayer.NOs = dr["NOS"].ToString();
                            TeamPlayer.HS = dr["HS"].ToString();
                            TeamPlayer.BatAve = dr["AVRG"].ToString();
                            TeamPlayer.dotspercent = dr["DBP"].ToString();
                            TeamPlayer.dotsfreq = dr["DBF"].ToString();
                            TeamPlayer.ones = dr["ONES"].ToString();
                            TeamPlayer.Fours = dr["FOURS"].ToString();
                            TeamPlayer.Sixs = dr["SIXES"].ToString();
                            TeamPlayer.boundariespercent = dr["BDRY"].ToString();
                            TeamPlayer.boundaryfrequency = dr["BDRYFREQ"].ToString();
                            // THIRYS and FIFTYS each feed two fields, so thirties and
                            // thirtiespart, like fifties and fiftiespart, always hold identical
                            // strings.
                            TeamPlayer.thirties = dr["THIRYS"].ToString();
                            TeamPlayer.fifties = dr["FIFTYS"].ToString();
                            TeamPlayer.thirtiespart = dr["THIRYS"].ToString();
                            TeamPlayer.fiftiespart = dr["FIFTYS"].ToString();
                            PlayerDetailsList.Add(TeamPlayer);
                        }
                    }
                    // Result set 1 has the same columns as set 0 plus COMPETITIONNAME, one row per
                    // competition.
                    if (ds.Tables[1] != null)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.statsPlayerDetailsList TeamPlayer = new DataContract.statsPlayerDetailsList();
                            // Only these per-competition rows set competitionName; in the set 0
                            // rows that field is left unassigned.
                            TeamPlayer.competitionName = dr["COMPETITIONNAME"].ToString();
                            TeamPlayer.Matches = dr["MATCHES"].ToString();
                            TeamPlayer.Inns = dr["INNS"].ToString();
                            TeamPlayer.Balls = dr["BALLS"].ToString();
                            TeamPlayer.Runs = dr["RUNS"].ToString();
                            TeamPlayer.BatSR = dr["SR"].ToString();
                            TeamPlayer.NOs = dr["NOS"].ToString();
                            TeamPlayer.HS = dr["HS"].ToString();
                            TeamPlayer.BatAve = dr["AVRG"].ToString();
                            TeamPlayer.dotspercent = dr["DBP"].ToString();
                            TeamPlayer.dotsfreq = dr["DBF"].ToString();
                            TeamPlayer.ones = dr["ONES"].ToString();
                            TeamPlayer.Fours = dr["FOURS"].ToString();
                            TeamPlayer.Sixs = dr["SIXES"].ToString();
                            TeamPlayer.boundariespercent = dr["BDRY"].ToString();
                            TeamPlayer.boundaryfrequency = dr["BDRYFREQ"].ToString();
                            TeamPlayer.thirties = dr["THIRYS"].ToString();
                            TeamPlayer.fifties = dr["FIFTYS"].ToString();
                            TeamPlayer.thirtiespart = dr["THIRYS"].ToString();
                            TeamPlayer.fiftiespart = dr["FIFTYS"].ToString();
                            PlayerDetailsListCompetitions.Add(TeamPlayer);
                        }
                    }
                    // Result set 2 is reduced to one pair of summary objects rather than copied
                    // row by row. Only rows whose METASUBCODE is "MSC015" or "MSC016" are read;
                    // all other rows are ignored.
                    if (ds.Tables[2] != null)
                    {
                        // Every figure starts at zero, so a side with no matching row is reported
                        // as "0" or "0.00", and its share as "0%" or, if the other side has data,
                        // as that side's complement.
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        decimal PaceOnes = 0;
                        decimal SpinOnes = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // Each matching row overwrites the values rather than adding to them, so
                        // if the set holds two rows with the same code, only the last one counts.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            // A row with this code fills the Pace variables, and a row with
                            // "MSC016" fills the Spin variables; the comparison is exact and
                            // case-sensitive.
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                // Each cell is turned into a string and parsed with
                                // Convert.ToDecimal under the current culture. An empty string
                                // from a NULL cell, or any non-numeric text, throws
                                // FormatException, which ends the whole call.
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                PaceOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            // The two checks are independent ifs, but since one string cannot
                            // equal both codes, a row fills at most one side.
                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                SpinOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }
                        // PaceStats carries only the Pace fields and the Pace share fields; its
                        // Spin fields are left unset, and SpinStats below is the mirror image.
                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        // Count figures use format "0", which rounds away any fraction, while
                        // rates such as SR, dots, boundaries and boundary frequency keep two
                        // decimals with "0.00".
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        PaceStats.PaceOnes = PaceOnes.ToString("0");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        // Each share is this side's value divided by the sum of both sides, times
                        // 100, floored, with a percent sign added. For example, 300 pace balls and
                        // 200 spin balls give 300/500*100 = 60, so "60%". The sum check avoids
                        // dividing by zero, and "0%" is used when both sides are zero.
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        // Strike rates are shared the same way as counts, so the two SR shares
                        // compare one rate to the other rather than to any total. For SR 150 and
                        // 100 this gives "60%" and "40%".
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        // SpinStats uses the same zero-sum checks and the same denominators as
                        // PaceStats, so the two objects always describe complementary parts of the
                        // same totals.
                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        SpinStats.SpinOnes = SpinOnes.ToString("0");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        // Because both shares are floored on their own, they can add up to less
                        // than 100. With 1 pace ball and 2 spin balls, pace is floor(33.33) = 33
                        // and spin is floor(66.67) = 66, a total of 99%.
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";
                        // The pair is added even when the set had no matching rows, so these lists
                        // hold one all-zero element instead of being empty.
                        statsPlayerPaceList.Add(PaceStats);
                        statsPlayerSpinList.Add(SpinStats);
                    }

                    // Result set 3 becomes one statsPlayerComfort per row, used for the batting
                    // side.
                    if (ds.Tables[3] != null)
                    {
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            DataContract.statsPlayerComfort DpStats = new DataContract.statsPlayerComfort();
                            // STYLE and BSN are joined with no separator between them; a NULL in
                            // either column adds nothing, because ToString gives an empty string.
                            DpStats.bowlType = dr["STYLE"].ToString() + dr["BSN"].ToString();
                            // UNC goes through Convert.ToInt32 on the raw object. A NULL cell,
                            // seen as DBNull, throws InvalidCastException, and a fractional
                            // numeric value is rounded to the nearest integer rather than cut off.
                            DpStats.level = Convert.ToInt32(dr["UNC"]);
                            statsPlayerComfort.Add(DpStats);
                        }
                    }
                    // Result set 4 lists batting positions, one row each, with the innings count
                    // stored in the matches field.
                    if (ds.Tables[4] != null)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            DataContract.statsPlayerPosition DpStats = new DataContract.statsPlayerPosition();
                            DpStats.positionNo = dr["BATTINGPOSITIONNO"].ToString();
                            // The matches field is filled from the INNS column, not from a matches
                            // column.
                            DpStats.matches = dr["INNS"].ToString();
                            statsPlayerPosition.Add(DpStats);
                        }
                    }
                    // Result set 5 gives one value per row in the RECENT column, kept in the order
                    // the procedure returns.
                    if (ds.Tables[5] != null)
                    {
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            DataContract.statsPlayerDetailsList TeamPlayer = new DataContract.statsPlayerDetailsList();
                            // The RECENT value is stored in Runs; all other fields of these
                            // objects stay unassigned.
                            TeamPlayer.Runs = dr["RECENT"].ToString();
                            statsPlayerRecent.Add(TeamPlayer);
                        }
                    }
                    // Result set 6 is a list of competition code and name pairs, copied as is with
                    // no de-duplication.
                    if (ds.Tables[6] != null)
                    {
                        foreach (DataRow dr in ds.Tables[6].Rows)
                        {
                            DataContract.statsPlayerComp PlayerDP = new DataContract.statsPlayerComp();
                            PlayerDP.competitionCode = dr["COMPETITIONCODE"].ToString();
                            PlayerDP.competitionName = dr["COMPETITIONNAME"].ToString();
                            statsPlayerCompetition.Add(PlayerDP);
                        }
                    }
                    // Result set 7 is a list of team code and name pairs, copied as is.
                    if (ds.Tables[7] != null)
                    {
                        foreach (DataRow dr in ds.Tables[7].Rows)
                        {
                            DataContract.statsPlayerTeam PlayerDP = new DataContract.statsPlayerTeam();
                            PlayerDP.TeamCode = dr["TEAMCODE"].ToString();
                            PlayerDP.TeamName = dr["TEAMNAME"].ToString();
                            statsPlayerAgainstTeam.Add(PlayerDP);
                        }
                    }
                    // Result set 8 holds the bowling summary. It reuses statsPlayerDetailsList but
                    // fills the bowling fields (BowlSR, Econ, BowlAve, wickets and the rest)
                    // instead of the batting ones.
                    if (ds.Tables[8] != null)
                    {
                        foreach (DataRow dr in ds.Tables[8].Rows)
                        {
                            DataContract.statsPlayerDetailsList TeamPlayer = new DataContract.statsPlayerDetailsList();

                            // Both Matches and Inns are taken from INNS, so for bowling rows the
                            // two fields always match.
                            TeamPlayer.Matches = dr["INNS"].ToString();
                            TeamPlayer.Inns = dr["INNS"].ToString();
                            TeamPlayer.Balls = dr["BALLS"].ToString();
                            TeamPlayer.Runs = dr["RUNS"].ToString();
                            // ECON and AVRG are copied as the strings the procedure returns, with
                            // no reformatting, unlike the summary sets that go through
                            // ToString("0.00").
                            TeamPlayer.BowlSR = dr["SR"].ToString();
                            TeamPlayer.Econ = dr["ECON"].ToString();
                            TeamPlayer.BowlAve = dr["AVRG"].ToString();
                            TeamPlayer.wickets = dr["WICKETS"].ToString();
                            TeamPlayer.Threes = dr["THREES"].ToString();
                            TeamPlayer.Noballs = dr["NOBALLS"].ToString();
                            TeamPlayer.Wides = dr["WIDES"].ToString();
                            TeamPlayer.dots = dr["DOTBALLS"].ToString();
                            TeamPlayer.Fours = dr["FOURS"].ToString();
                            TeamPlayer.Sixs = dr["SIXES"].ToString();
                            PlayerDetailsListBowling.Add(TeamPlayer);
                        }
                    }
                    // Result set 9 is the per-competition form of set 8, with the same column
                    // mapping plus competitionName.
                    if (ds.Tables[9] != null)
                    {
                        foreach (DataRow dr in ds.Tables[9].Rows)
                        {
                            DataContract.statsPlayerDetailsList TeamPlayer = new DataContract.statsPlayerDetailsList();
                            TeamPlayer.competitionName = dr["COMPETITIONNAME"].ToString();
                            // As in set 8, Matches is filled from INNS.
                            TeamPlayer.Matches = dr["INNS"].ToString();
                            TeamPlayer.Inns = dr["INNS"].ToString();
                            TeamPlayer.Balls = dr["BALLS"].ToString();
                            TeamPlayer.Runs = dr["RUNS"].ToString();
                            TeamPlayer.BowlSR = dr["SR"].ToString();
                            TeamPlayer.Econ = dr["ECON"].ToString();
                            TeamPlayer.BowlAve = dr["AVRG"].ToString();
                            TeamPlayer.wickets = dr["WICKETS"].ToString();
                            TeamPlayer.Threes = dr["THREES"].ToString();
                            TeamPlayer.Noballs = dr["NOBALLS"].ToString();
                            TeamPlayer.Wides = dr["WIDES"].ToString();
                            TeamPlayer.dots = dr["DOTBALLS"].ToString();
                            TeamPlayer.Fours = dr["FOURS"].ToString();
                            TeamPlayer.Sixs = dr["SIXES"].ToString();
                            PlayerDetailsListBowlingCompetitions.Add(TeamPlayer);
                        }
                    }

                    // Result set 10 gives a plain code-and-name player list; it does not depend on
                    // the other sets.
                    if (ds.Tables[10] != null)
                    {
                        foreach (DataRow dr in ds.Tables[10].Rows)
                        {
                            DataContract.statsPlayerDetails BulkPlayer = new DataContract.statsPlayerDetails();

                            BulkPlayer.playerCode = dr["PLAYERCODE"].ToString();
                            BulkPlayer.playerName = dr["PLAYERNAME"].ToString();
                            PlayerList.Add(BulkPlayer);
                        }
                    }

                    // Result set 11 holds profile rows; for a single player code this is normally
                    // one row, but every row returned is added.
                    if (ds.Tables[11] != null)
                    {
                        foreach (DataRow dr in ds.Tables[11].Rows)
                        {
                            DataContract.statsPlayerDetails BulkPlayer = new DataContract.statsPlayerDetails();
                            BulkPlayer.playerCode = dr["PLAYERCODE"].ToString();
                            BulkPlayer.playerName = dr["PLAYERNAME"].ToString();
                            // playerBatStyleDesc is built as BSTYLE + "/" + BOWLING + "-" +
                            // BATORDER. With values "A", "B" and "C" it reads "A/B-C", and with
                            // all three NULL it is just "/-".
                            BulkPlayer.playerBatStyleDesc = dr["BSTYLE"].ToString() + "/" + dr["BOWLING"].ToString() + "-" + dr["BATORDER"].ToString();
                            BulkPlayer.playerTypeDesc = dr["ROLE"].ToString();
                            // The photo link is passed through exactly as stored; it is not
                            // checked or changed.
                            BulkPlayer.playerPhoto = dr["PLAYERPHOTOLINK"].ToString();
                            PlayerDetail.Add(BulkPlayer);
                        }
                    }

                    // Result set 12 goes through the same reduction as set 2, with the same two
                    // codes and formats, and its pair goes to the "2" lists.
                    if (ds.Tables[12] != null)
                    {
                        // These variables are scoped to this block, so nothing from the set 2
                        // reduction carries over.
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        decimal PaceOnes = 0;
                        decimal SpinOnes = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // As in set 2, the last row for each code wins, and rows with other codes
                        // are skipped.
                        foreach (DataRow dr in ds.Tables[12].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                // Parsing here fails in the same ways as in set 2: a NULL or
                                // non-numeric cell throws FormatException.
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                PaceOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                SpinOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }

                        // Formats and share rules are the same as in set 2: counts with "0", rates
                        // with "0.00", shares floored and followed by a percent sign.
                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        PaceStats.PaceOnes = PaceOnes.ToString("0");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        // Worked case: 40 pace runs and 60 spin runs give floor(40/100*100) =
                        // "40%" here and "60%" for spin.
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        SpinStats.SpinOnes = SpinOnes.ToString("0");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        // The spin shares divide by the same totals as the pace shares, so they
                        // sit alongside them at or below 100% combined.
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";

                        // These lists get exactly one element each when set 12 exists, even if it
                        // had no matching rows.
                        statsPlayerPaceList2.Add(PaceStats);
                        statsPlayerSpinList2.Add(SpinStats);
                    }

                    // Result set 13 is the third pass of the same "MSC015"/"MSC016" reduction,
                    // feeding the "3" lists.
                    if (ds.Tables[13] != null)
                    {
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        decimal PaceOnes = 0;
                        decimal SpinOnes = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // Only the last row for each code counts; earlier rows with the same code
                        // are overwritten.
                        foreach (DataRow dr in ds.Tables[13].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC015")
                            {
                                // An empty or non-numeric cell throws FormatException here and
                                // aborts the whole response.
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                PaceOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC016")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                SpinOnes = Convert.ToDecimal(dr["ONES"].ToString());
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }

                        // The pace object is formatted and given shares by the same rules as the
                        // set 2 summary.
                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        PaceStats.PaceOnes = PaceOnes.ToString("0");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        // Worked case: 2 pace wickets and 6 spin wickets, used in the wickets line
                        // below, give floor(25) = "25%" for pace and "75%" for spin.
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        // SpinStats mirrors PaceStats for this set, using the same totals.
                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        SpinStats.SpinOnes = SpinOnes.ToString("0");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        if (PaceOnes + SpinOnes > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinOnes / (PaceOnes + SpinOnes) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";

                        // Each list gets exactly one element when the set exists.
                        statsPlayerPaceList3.Add(PaceStats);
                        statsPlayerSpinList3.Add(SpinStats);
                    }

                    // Result sets 14 to 16 use the codes "MSC012" and "MSC013" instead. In place
                    // of a ones figure they compute an economy rate, which is stored in the Ones
                    // fields.
                    if (ds.Tables[14] != null)
                    {
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        // PaceEcon and SpinEcon replace the ones totals used in sets 2, 12 and 13;
                        // the ONES column is not read at all here.
                        decimal PaceEcon = 0;
                        decimal SpinEcon = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // As in the other summaries, the last row for each code overwrites earlier
                        // ones.
                        foreach (DataRow dr in ds.Tables[14].Rows)
                        {
                            // A row with this code fills the Pace variables, which are later
                            // placed in the Rhb list; "MSC013" rows fill the Spin variables,
                            // placed in the Lhb list.
                            if (dr["METASUBCODE"].ToString() == "MSC012")
                            {
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                // Economy is runs divided by balls, times 6. For example, 30 runs
                                // off 24 balls gives 1.25 * 6 = 7.5, formatted later as "7.50". A
                                // BALLS value of 0 throws DivideByZeroException, because decimal
                                // division does not yield infinity.
                                PaceEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC013")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                // The same economy formula applies to "MSC013" rows, with the same
                                // divide-by-zero failure when BALLS is 0.
                                SpinEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }

                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        // PaceOnes holds the economy rate with two decimals here, not a ones
                        // count; consumers must read this field by which list it comes from.
                        PaceStats.PaceOnes = PaceEcon.ToString("0.00");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        // The share stored in PaceOnesWidth is this side's economy over the sum of
                        // both economies. For economies 6 and 9 that is floor(40) = "40%", and
                        // "60%" on the other side.
                        if (PaceEcon + SpinEcon > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        // SpinOnes likewise carries the spin-side economy, to two decimals.
                        SpinStats.SpinOnes = SpinEcon.ToString("0.00");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        // The spin economy share uses the same denominator as the pace one, so the
                        // two shares again add up to at most 100%.
                        if (PaceEcon + SpinEcon > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";

                        // The Pace-side object goes to the Rhb list and the Spin-side object to
                        // the Lhb list, one element each.
                        statsPlayerRhbList1.Add(PaceStats);
                        statsPlayerLhbList1.Add(SpinStats);
                    }

                    // Result set 15 repeats the set 14 reduction, with the same codes and the same
                    // economy substitution, and feeds the "2" Rhb/Lhb lists.
                    if (ds.Tables[15] != null)
                    {
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        decimal PaceEcon = 0;
                        decimal SpinEcon = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // Only the last row for each code counts.
                        foreach (DataRow dr in ds.Tables[15].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC012")
                            {
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                // A zero BALLS value throws here just as in set 14, before any
                                // output is built.
                                PaceEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC013")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                SpinEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }

                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        // The Ones field again carries economy, not a ones count.
                        PaceStats.PaceOnes = PaceEcon.ToString("0.00");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        // Shares for economy follow the same floored-fraction rule, with "0%" when
                        // both economies are zero.
                        if (PaceEcon + SpinEcon > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        // The spin-side object for set 15 uses the same totals as the pace side.
                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        SpinStats.SpinOnes = SpinEcon.ToString("0.00");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        if (PaceEcon + SpinEcon > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";

                        // One element is added to each list whenever set 15 exists.
                        statsPlayerRhbList2.Add(PaceStats);
                        statsPlayerLhbList2.Add(SpinStats);
                    }

                    // Result set 16 is the third pass of the economy-based reduction, feeding the
                    // "3" Rhb/Lhb lists.
                    if (ds.Tables[16] != null)
                    {
                        decimal PaceBalls = 0;
                        decimal SpinBalls = 0;
                        decimal PaceRuns = 0;
                        decimal SpinRuns = 0;
                        decimal PaceWkts = 0;
                        decimal SpinWkts = 0;
                        decimal PaceSR = 0;
                        decimal SpinSR = 0;
                        decimal PaceDots = 0;
                        decimal SpinDots = 0;
                        decimal PaceEcon = 0;
                        decimal SpinEcon = 0;
                        decimal PaceBdry = 0;
                        decimal SpinBdry = 0;
                        decimal PaceBdryFreq = 0;
                        decimal SpinBdryFreq = 0;

                        // Rows with codes other than "MSC012" and "MSC013" are ignored, and
                        // repeats overwrite earlier rows.
                        foreach (DataRow dr in ds.Tables[16].Rows)
                        {
                            if (dr["METASUBCODE"].ToString() == "MSC012")
                            {
                                PaceBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                PaceRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                PaceWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                PaceSR = Convert.ToDecimal(dr["SR"].ToString());
                                PaceDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                // Economy is again runs / balls * 6: 45 runs off 36 balls gives
                                // 7.5, and 0 balls throws DivideByZeroException.
                                PaceEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                PaceBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                PaceBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                            if (dr["METASUBCODE"].ToString() == "MSC013")
                            {
                                SpinBalls = Convert.ToDecimal(dr["BALLS"].ToString());
                                SpinRuns = Convert.ToDecimal(dr["RUNS"].ToString());
                                SpinWkts = Convert.ToDecimal(dr["WKTS"].ToString());
                                SpinSR = Convert.ToDecimal(dr["SR"].ToString());
                                SpinDots = Convert.ToDecimal(dr["DOTS"].ToString());
                                SpinEcon = Convert.ToDecimal(dr["RUNS"].ToString()) / Convert.ToDecimal(dr["BALLS"].ToString()) * 6;
                                SpinBdry = Convert.ToDecimal(dr["BDRY"].ToString());
                                SpinBdryFreq = Convert.ToDecimal(dr["BDRYFREQ"].ToString());
                            }
                        }

                        DataContract.statsPlayerPacevsSpin PaceStats = new DataContract.statsPlayerPacevsSpin();
                        PaceStats.PaceBalls = PaceBalls.ToString("0");
                        PaceStats.PaceRuns = PaceRuns.ToString("0");
                        PaceStats.PaceWkts = PaceWkts.ToString("0");
                        PaceStats.PaceSR = PaceSR.ToString("0.00");
                        PaceStats.PaceDb = PaceDots.ToString("0.00");
                        // The Ones field again carries the two-decimal economy rather than a ones
                        // count.
                        PaceStats.PaceOnes = PaceEcon.ToString("0.00");
                        PaceStats.PaceBdry = PaceBdry.ToString("0.00");
                        PaceStats.PaceBdryFreq = PaceBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) PaceStats.PaceBallsWidth = Math.Floor(PaceBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else PaceStats.PaceBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) PaceStats.PaceRunsWidth = Math.Floor(PaceRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else PaceStats.PaceRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) PaceStats.PaceWktsWidth = Math.Floor(PaceWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else PaceStats.PaceWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) PaceStats.PaceDbWidth = Math.Floor(PaceDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else PaceStats.PaceDbWidth = "0%";
                        // Economy shares are floored fractions of the combined economy, as in sets
                        // 14 and 15.
                        if (PaceEcon + SpinEcon > 0) PaceStats.PaceOnesWidth = Math.Floor(PaceEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else PaceStats.PaceOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) PaceStats.PaceBdryWidth = Math.Floor(PaceBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else PaceStats.PaceBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) PaceStats.PaceBdryFreqWidth = Math.Floor(PaceBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else PaceStats.PaceBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) PaceStats.PaceSRWidth = Math.Floor(PaceSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else PaceStats.PaceSRWidth = "0%";

                        // The spin-side object uses the same denominators as the pace side above.
                        DataContract.statsPlayerPacevsSpin SpinStats = new DataContract.statsPlayerPacevsSpin();
                        SpinStats.SpinBalls = SpinBalls.ToString("0");
                        SpinStats.SpinRuns = SpinRuns.ToString("0");
                        SpinStats.SpinWkts = SpinWkts.ToString("0");
                        SpinStats.SpinSR = SpinSR.ToString("0.00");
                        SpinStats.SpinDb = SpinDots.ToString("0.00");
                        SpinStats.SpinOnes = SpinEcon.ToString("0.00");
                        SpinStats.SpinBdry = SpinBdry.ToString("0.00");
                        SpinStats.SpinBdryFreq = SpinBdryFreq.ToString("0.00");
                        if (PaceBalls + SpinBalls > 0) SpinStats.SpinBallsWidth = Math.Floor(SpinBalls / (PaceBalls + SpinBalls) * 100).ToString("0") + "%"; else SpinStats.SpinBallsWidth = "0%";
                        if (PaceRuns + SpinRuns > 0) SpinStats.SpinRunsWidth = Math.Floor(SpinRuns / (PaceRuns + SpinRuns) * 100).ToString("0") + "%"; else SpinStats.SpinRunsWidth = "0%";
                        if (PaceWkts + SpinWkts > 0) SpinStats.SpinWktsWidth = Math.Floor(SpinWkts / (PaceWkts + SpinWkts) * 100).ToString("0") + "%"; else SpinStats.SpinWktsWidth = "0%";
                        if (PaceDots + SpinDots > 0) SpinStats.SpinDbWidth = Math.Floor(SpinDots / (PaceDots + SpinDots) * 100).ToString("0") + "%"; else SpinStats.SpinDbWidth = "0%";
                        if (PaceEcon + SpinEcon > 0) SpinStats.SpinOnesWidth = Math.Floor(SpinEcon / (PaceEcon + SpinEcon) * 100).ToString("0") + "%"; else SpinStats.SpinOnesWidth = "0%";
                        if (PaceBdry + SpinBdry > 0) SpinStats.SpinBdryWidth = Math.Floor(SpinBdry / (PaceBdry + SpinBdry) * 100).ToString("0") + "%"; else SpinStats.SpinBdryWidth = "0%";
                        if (PaceBdryFreq + SpinBdryFreq > 0) SpinStats.SpinBdryFreqWidth = Math.Floor(SpinBdryFreq / (PaceBdryFreq + SpinBdryFreq) * 100).ToString("0") + "%"; else SpinStats.SpinBdryFreqWidth = "0%";
                        if (PaceSR + SpinSR > 0) SpinStats.SpinSRWidth = Math.Floor(SpinSR / (PaceSR + SpinSR) * 100).ToString("0") + "%"; else SpinStats.SpinSRWidth = "0%";

                        // Each list gets exactly one element whenever set 16 exists.
                        statsPlayerRhbList3.Add(PaceStats);
                        statsPlayerLhbList3.Add(SpinStats);
                    }

                    // Result set 17 fills the bowling comfort list; unlike set 3, bowlType is just
                    // STYLE, with nothing appended.
                    if (ds.Tables[17] != null)
                    {
                        foreach (DataRow dr in ds.Tables[17].Rows)
                        {
                            DataContract.statsPlayerComfort DpStats = new DataContract.statsPlayerComfort();
                            DpStats.bowlType = dr["STYLE"].ToString();
                            // UNC is converted with Convert.ToInt32 on the raw object, so a NULL
                            // cell throws InvalidCastException, as in set 3.
                            DpStats.level = Convert.ToInt32(dr["UNC"]);
                            statsPlayerComfortBowl.Add(DpStats);
                        }
                    }
                    // Result set 18 gives bowling rows keyed by over number, with an overs value
                    // per row.
                    if (ds.Tables[18] != null)
                    {
                        foreach (DataRow dr in ds.Tables[18].Rows)
                        {
                            DataContract.statsPlayerPosition DpStats = new DataContract.statsPlayerPosition();
                            // The over number is stored in positionNo, the same field that holds
                            // batting positions in set 4; the matches field is left unset for
                            // these rows.
                            DpStats.positionNo = dr["OVERNO"].ToString();
                            DpStats.overs = dr["OVERS"].ToString();
                            statsPlayerPositionBowl.Add(DpStats);
                        }
                    }

                    // Every list built above is attached here, including empty ones, so the
                    // serialized object never has a missing list property.
                    DS.PlayerDetailsList = PlayerDetailsList;
                    DS.PlayerDetailsListCompetitions = PlayerDetailsListCompetitions;
                    DS.statsPlayerPaceList = statsPlayerPaceList;
                    DS.statsPlayerSpinList = statsPlayerSpinList;
                    DS.statsPlayerPaceList2 = statsPlayerPaceList2;
                    DS.statsPlayerSpinList2 = statsPlayerSpinList2;
                    DS.statsPlayerPaceList3 = statsPlayerPaceList3;
                    DS.statsPlayerSpinList3 = statsPlayerSpinList3;
                    DS.statsPlayerComfort = statsPlayerComfort;
                    DS.statsPlayerPosition = statsPlayerPosition;
                    DS.statsPlayerRecent = statsPlayerRecent;
                    DS.statsPlayerCompetition = statsPlayerCompetition;
                    DS.statsPlayerAgainstTeam = statsPlayerAgainstTeam;
                    DS.PlayerDetailsListBowling = PlayerDetailsListBowling;
                    DS.PlayerDetailsListBowlingCompetitions = PlayerDetailsListBowlingCompetitions;
                    DS.PlayerList = PlayerList;
                    DS.PlayerDetail = PlayerDetail;
                    // The Rhb lists receive the Pace-side objects and the Lhb lists the Spin-side
                    // objects from sets 14 to 16.
                    DS.statsPlayerRhbList1 = statsPlayerRhbList1;
                    DS.statsPlayerLhbList1 = statsPlayerLhbList1;
                    DS.statsPlayerRhbList2 = statsPlayerRhbList2;
                    DS.statsPlayerLhbList2 = statsPlayerLhbList2;
                    DS.statsPlayerRhbList3 = statsPlayerRhbList3;
                    DS.statsPlayerLhbList3 = statsPlayerLhbList3;
                    DS.statsPlayerComfortBowl = statsPlayerComfortBowl;
                    DS.statsPlayerPositionBowl = statsPlayerPositionBowl;

                    // The filled object is passed to CommonUtils.WriteJson, and the Stream it
                    // returns is handed back while the connection is still inside the using block,
                    // already closed.
                    return CommonUtils.WriteJson(DS);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and its stack trace; nothing is logged
                // or wrapped on the way out.
                throw;
            }
        }
    }
}
