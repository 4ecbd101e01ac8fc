/*
 * Serves mobile and match-centre requests by running SQL Server stored procedures, mapping their
 * result sets into data-contract objects and returning them as JSON streams through
 * CommonUtils.WriteJson. Each method opens its own SqlConnection in a using block, fills a DataSet
 * with a SqlDataAdapter and reads the result tables by position, so the order of tables each
 * procedure returns is part of the contract. The food and bowling-load methods connect through the
 * Connectionstring field, while the team, toss and head-to-head methods use ConMatchCenter. Any
 * exception is rethrown before the return statement, so a caller gets either the whole JSON object
 * or an error. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using ALRILIX.DataContract;
using ALRILIX.AndroidDataContract;
using System.IO.Compression;
using System.Data.SqlTypes;
using System.Security.Cryptography;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {


        /// <summary>
        /// Builds a FoodDiaryDetails for one client, player and date from three result sets of
        /// AGAPT_FETCH_FOODDETAILS. Table 0 becomes FOODDIARYS, table 1 becomes FOODDIARYFORDAY and
        /// table 2 becomes FOODDETAILS. Tables 0 and 1 are each collapsed to one FoodDiary per meal
        /// code, with that meal's foods attached as a list.
        /// </summary>
        public Stream MOBILE_FETCHFOODDETAILS(FoodDiary Pram)
        {

            // DS is the single object serialized at the end, and its STATUS is set only on the
            // success path.
            FoodDiaryDetails DS = new FoodDiaryDetails();
            // FD collects the meals built from table 0, Foodlist collects those from table 1, and
            // MD collects the meal detail rows of table 2.
            List<FoodDiary> FD = new List<FoodDiary>();
            List<FoodDiary> Foodlist = new List<FoodDiary>();
            List<MealDetails> MD = new List<MealDetails>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_FETCH_FOODDETAILS", sqlCon);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                    // The date is sent as a SQL date type, so any time part of Pram.DATE plays no
                    // role in the filter.
                    cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Pram.DATE;
                    sqlCon.Open();

                    DataSet ds = new DataSet();
                    // The procedure must return at least three tables, because Tables[0],
                    // Tables[1] and Tables[2] are indexed directly and a missing one throws.
                    da.Fill(ds);

                    // mealcode holds the MEALCODE of the previous row, so only the first row of
                    // each run of equal codes creates an entry. For example, rows with codes B, B,
                    // L yield two FoodDiary entries, B and L.
                    string mealcode = "";
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            FoodDiary d = new FoodDiary();
                            List<FoodDetails> FDL = new List<FoodDetails>();
                            // The comparison is only against the immediately preceding row, so
                            // rows must arrive grouped by MEALCODE. A code that reappears after a
                            // different code starts another entry.
                            if (mealcode != ds.Tables[0].Rows[i]["MEALCODE"].ToString())
                            {
                                // This query scans the whole table for rows with the current meal
                                // code, not only the adjacent run, and it pairs each FOOD with its
                                // FOODQUANTITY.
                                var value = from dr in ds.Tables[0].AsEnumerable()
                                            where dr.Field<string>("MEALCODE") == ds.Tables[0].Rows[i]["MEALCODE"].ToString()
                                            select new
                                            {
                                                food = dr.Field<string>("FOOD"),
                                                qty = dr.Field<string>("FOODQUANTITY")
                                            };
                                foreach (var sitem in value)
                                {
                                    // Rows whose FOOD is an empty string are skipped, so a meal
                                    // with no real foods still gets an entry with an empty
                                    // FOODLIST.
                                    if (sitem.food.ToString() != "")
                                    {
                                        FoodDetails FN = new FoodDetails();
                                        FN.FOOD = sitem.food.ToString();
                                        FN.FOODQUANTITY = sitem.qty.ToString();
                                        FDL.Add(FN);
                                    }
                                }
                                // The meal-level fields (date, times, web times, location, diary
                                // code) come from the first row of the run. Later rows of the same
                                // meal only contribute foods.
                                d.DATE = ds.Tables[0].Rows[i]["DATE"].ToString();
                                d.STARTTIME = ds.Tables[0].Rows[i]["STARTTIME"].ToString();
                                d.ENDTIME = ds.Tables[0].Rows[i]["ENDTIME"].ToString();
                                d.WEBSTARTTIME = ds.Tables[0].Rows[i]["WEBSTARTTIME"].ToString();
                                d.WEBENDTIME = ds.Tables[0].Rows[i]["WEBENDTIME"].ToString();
                                d.MEALCODE = ds.Tables[0].Rows[i]["MEALCODE"].ToString();
                                d.MEALNAME = ds.Tables[0].Rows[i]["MEALNAME"].ToString();
                                d.FOODLIST = FDL;
                                d.LOCATION = ds.Tables[0].Rows[i]["LOCATION"].ToString();
                                d.FOODDIARYCODE = ds.Tables[0].Rows[i]["FOODDIARYCODE"].ToString();
                                FD.Add(d);
                            }

                            // This updates on every row, not only when an entry is created, so the
                            // check above always sees the previous row's code.
                            mealcode = ds.Tables[0].Rows[i]["MEALCODE"].ToString();
                        }
                    }

                    // The reset makes the first row of table 1 always start a new entry, even if
                    // it shares the last meal code seen in table 0.
                    mealcode = "";
                    // Table 1 goes through the same grouping as table 0, but its entries are
                    // collected into Foodlist, which is returned as FOODDIARYFORDAY.
                    if (ds.Tables[1].Rows.Count != 0)
                    {
                        for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                        {
                            FoodDiary d = new FoodDiary();
                            List<FoodDetails> FDL = new List<FoodDetails>();
                            if (mealcode != ds.Tables[1].Rows[i]["MEALCODE"].ToString())
                            {
                                var value = from dr in ds.Tables[1].AsEnumerable()
                                            where dr.Field<string>("MEALCODE") == ds.Tables[1].Rows[i]["MEALCODE"].ToString()
                                            select new
                                            {
                                                food = dr.Field<string>("FOOD"),
                                                qty = dr.Field<string>("FOODQUANTITY")
                                            };
                                foreach (var sitem in value)
                                {
                                    if (sitem.food.ToString() != "")
                                    {
                                        FoodDetails FN = new FoodDetails();
                                        FN.FOOD = sitem.food.ToString();
                                        FN.FOODQUANTITY = sitem.qty.ToString();
                                        FDL.Add(FN);
                                    }
                                }
                                d.DATE = ds.Tables[1].Rows[i]["DATE"].ToString();
                                d.STARTTIME = ds.Tables[1].Rows[i]["STARTTIME"].ToString();
                                d.ENDTIME = ds.Tables[1].Rows[i]["ENDTIME"].ToString();
                                d.WEBSTARTTIME = ds.Tables[1].Rows[i]["WEBSTARTTIME"].ToString();
                                d.WEBENDTIME = ds.Tables[1].Rows[i]["WEBENDTIME"].ToString();
                                d.MEALCODE = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                                d.MEALNAME = ds.Tables[1].Rows[i]["MEALNAME"].ToString();
                                d.FOODLIST = FDL;
                                d.LOCATION = ds.Tables[1].Rows[i]["LOCATION"].ToString();
                                d.FOODDIARYCODE = ds.Tables[1].Rows[i]["FOODDIARYCODE"].ToString();

                                Foodlist.Add(d);
                            }

                            mealcode = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                        }
                    }

                    // Each row of table 2 maps to exactly one MealDetails. The column names differ
                    // from the property names: FOODDETAILCODE maps to MEALDETAILCODE,
                    // FOODDETAILNAME to MEALDETAILNAME, and UNIT to UNITS.
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        MealDetails MDL = new MealDetails();

                        MDL.MEALDETAILCODE = row["FOODDETAILCODE"].ToString();
                        MDL.MEALDETAILNAME = row["FOODDETAILNAME"].ToString();
                        MDL.MEALCODE = row["MEALCODE"].ToString();
                        MDL.UNITS = row["UNIT"].ToString();
                        MD.Add(MDL);
                    }
                    DS.FOODDETAILS = MD;
                    DS.FOODDIARYS = FD;
                    DS.FOODDIARYFORDAY = Foodlist;
                    // This line is reached only after all three tables have been read, and MESSAGE
                    // stays empty on success.
                    DS.STATUS = true;
                    DS.MESSAGE = "";
                }
            }
            catch (Exception ex) { throw ex; }
            return CommonUtils.WriteJson(DS);
        }
        /// <summary>
        /// Returns the bowling-load chart points for one player. Each row of the first table from
        /// MOBILE_BOWLINGLOADDATECHANGEVIEW becomes a WorkloadTrainingDetails, with the XDESC label
        /// in WORKLOADDATE and VALUE in BALL, both kept as strings and in row order. When the table
        /// has no rows, an empty list is serialized.
        /// </summary>
        public Stream MOBILE_BOWLINGLOADCHART(string CLIENTCODE, string PLAYERCODE, string YEARMONTH, string TYPE)
        {
            List<WorkloadTrainingDetails> WL = new List<WorkloadTrainingDetails>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("MOBILE_BOWLINGLOADDATECHANGEVIEW", sqlCon);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // YEARMONTH is passed through unchanged as text in @WORKLOADDATE. TYPE is also
                    // passed unchanged, and how it shapes the rows is decided inside the
                    // procedure.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = YEARMONTH;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;

                    sqlCon.Open();

                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    // This check only skips the loop. An empty first table still produces a valid,
                    // empty result rather than an error.
                    if (ds.Tables[0].Rows.Count != 0)
                    {

                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            WorkloadTrainingDetails WT = new WorkloadTrainingDetails();
                            WT.WORKLOADDATE = ds.Tables[0].Rows[i]["XDESC"].ToString();
                            WT.BALL = ds.Tables[0].Rows[i]["VALUE"].ToString();
                            WL.Add(WT);
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }
            return CommonUtils.WriteJson(WL);
        }

        /// <summary>
        /// Follows the same flow as MOBILE_BOWLINGLOADCHART, but it is keyed by TEAMCODE, calls the
        /// _TEAM procedure, and labels each point with PLAYERNAME instead of a date, so the chart
        /// has one entry per returned row.
        /// </summary>
        public Stream MOBILE_BOWLINGLOADCHART_TEAM(string CLIENTCODE, string TEAMCODE, string YEARMONTH, string TYPE)
        {
            List<WorkloadTrainingDetails> WL = new List<WorkloadTrainingDetails>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("MOBILE_BOWLINGLOADDATECHANGEVIEW_TEAM", sqlCon);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = YEARMONTH;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;

                    sqlCon.Open();

                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count != 0)
                    {

                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            WorkloadTrainingDetails WT = new WorkloadTrainingDetails();
                            // WORKLOADDATE is left unset in the team version, and the player name
                            // serves as the label.
                            WT.PLAYERNAME = ds.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                            WT.BALL = ds.Tables[0].Rows[i]["VALUE"].ToString();
                            WL.Add(WT);
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }
            return CommonUtils.WriteJson(WL);
        }
        /// <summary>
        /// Builds a competition's standings in two stages. SP_APT_GETTEAMS lists the team codes,
        /// then SP_APT_TEAMSTANDARDS is called once per team, and its standing rows are appended to
        /// Standing in call order. Competition rows from each call are added to Comp, and both
        /// lists are serialized together as one anonymous object.
        /// </summary>
        public Stream APT_TEAMRESULTS(string COMPETITIONCODE)
        {
            List<TeamResults> Team = new List<TeamResults>();
            List<TeamResults> Standing = new List<TeamResults>();
            List<Competitions> Comp = new List<Competitions>();
            // Rank is shared across all per-team calls and increments per standing row read, so
            // ranks follow the order in which the procedures return rows. For example, three teams
            // with one row each get "1", "2" and "3", and no sorting is done here.
            int Rank = 1;
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_GETTEAMS", sqlCon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    sqlCon.Open();

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // The connection is closed here because the same SqlConnection is opened again
                    // for each team, and calling Open on a connection that is already open throws.
                    sqlCon.Close();
                    if (ds != null)
                    {
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            TeamResults R = new TeamResults();
                            R.TeamCode = item["TEAMCODE"].ToString();
                            Team.Add(R);
                        }

                    }
                    // There is one procedure call per team, so a competition with N teams takes
                    // N+1 round trips on the same connection, one after another.
                    for (int key = 0; key < Team.Count; key++)
                    {
                        // A new command is built for each team so the previous team's parameters
                        // are not carried over; adding the same parameter names to one command
                        // again would duplicate them.
                        cmd = new SqlCommand("SP_APT_TEAMSTANDARDS", sqlCon);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Team[key].TeamCode;
                        cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                        // The zero-based loop index is sent as text, for example 0 for the first
                        // team and 1 for the second.
                        cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = key;
                        da = new SqlDataAdapter(cmd);
                        sqlCon.Open();
                        ds = new DataSet();
                        da.Fill(ds);
                        sqlCon.Close();
                        // Only results with exactly two tables are used. A call returning any
                        // other number of tables adds no rows for that team and uses up no rank
                        // number.
                        if (ds.Tables.Count == 2)
                        {
                            // Competition rows are appended on every team call, so Comp can hold
                            // the same competition once per team.
                            foreach (DataRow item in ds.Tables[0].Rows)
                            {
                                Competitions R = new Competitions();

                                R.CompetitionCode = item["COMPETITIONCODE"].ToString();
                                R.CompetitionName = item["COMPETITIONNAME"].ToString();
                                Comp.Add(R);
                            }
                            foreach (DataRow item in ds.Tables[1].Rows)
                            {
                                TeamResults R = new TeamResults();
                                R.TeamName = item["TEAMNAME"].ToString();
                                // Convert.ToInt16 parses each column's text. An empty value, such
                                // as a database null printed as text, raises FormatException, and
                                // a value above 32767 raises OverflowException, which ends the
                                // whole request.
                                R.Played = Convert.ToInt16(item["PLAYED"].ToString());
                                R.Won = Convert.ToInt16(item["WON"].ToString());
                                R.Lost = Convert.ToInt16(item["LOST"].ToString());
                                R.Tied = Convert.ToInt16(item["TIE"].ToString());
                                R.TotalBalls = Convert.ToInt16(item["BALLS"].ToString());
                                R.TotalRuns = Convert.ToInt16(item["TOTALRUNS"].ToString());
                                R.NoResults = Convert.ToInt16(item["NORESULT"].ToString());
                                R.Overs = Convert.ToInt16(item["OVERS"].ToString());
                                R.TotalBallsCon = Convert.ToInt16(item["BALLSCON"].ToString());
                                R.TotalRunsCon = Convert.ToInt16(item["TOTALRUNSCON"].ToString());
                                R.OversCon = Convert.ToInt16(item["OVERSCON"].ToString());
                                R.Points = Convert.ToInt16(item["POINTS"].ToString());
                                // NRR and NRRC hold runs per over for and against, computed from
                                // the Int16 fields. Zero overs yields 0 instead of dividing by
                                // zero. For example, 160 runs in 20 overs gives 8, written as
                                // "8.000".
                                double NRR = 0, NRRC = 0;
                                if (R.Overs > 0)
                                    NRR = Convert.ToDouble(R.TotalRuns / R.Overs);
                                else
                                    NRR = 0;
                                if (R.OversCon > 0)
                                    NRRC = Convert.ToDouble(R.TotalRunsCon / R.OversCon);
                                else
                                    NRRC = 0;
                                // NETRUNRESULT comes from the NRR column itself, not from the
                                // values computed above. Positive values get a leading plus, so
                                // 0.452 becomes "+0.452", while zero and negative values keep
                                // their own text, such as "-1.1".
                                if (Convert.ToDecimal(item["NRR"]) > 0)
                                {
                                    R.NETRUNRESULT = '+' + item["NRR"].ToString();
                                }
                                else
                                {
                                    R.NETRUNRESULT = item["NRR"].ToString();
                                }
                                // The "0.000" format always writes three decimals, for example 0
                                // becomes "0.000".
                                R.For = NRR.ToString("0.000");
                                R.Against = NRRC.ToString("0.000");
                                R.Rank = Convert.ToString(Rank++);
                                Standing.Add(R);
                            }
                        }

                    }

                }
            }
            catch (Exception ex) { throw ex; }
            // The anonymous object's properties are named Comp and Standing after the two lists.
            var TS = new { Comp, Standing };
            return CommonUtils.WriteJson(TS);

        }

        /// <summary>
        /// Gathers toss and match analysis for one team in one competition into a TeamMaster_DC.
        /// The data comes from six result tables of SP_APT_FETCHTOSSRESULTS: competitions, one row
        /// per match, total, home and away match counts, and a summary split by toss outcome. TYPE
        /// is passed through to the procedure unchanged.
        /// </summary>
        public Stream APT_TOSSRESULTS(string COMPETITIONCODE, string TEAMCODE,string TYPE)
        {
            List<MatchToss> TO = new List<MatchToss>();
            List<Competitions> Comp = new List<Competitions>();
            List<TossResults> TOL = new List<TossResults>();
            TeamMaster_DC TM = new TeamMaster_DC();
            TM.CompList = null;
            TM.MatchTossList = null;
            TM.TossList = null;
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHTOSSRESULTS", sqlCon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;
                    // A CommandTimeout of 0 lets the procedure run without a time limit.
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    sqlCon.Open();

                    DataSet ds = new DataSet();


                    da.Fill(ds);
                    sqlCon.Close();
                    // Tables 0 to 5 are indexed directly, so the procedure must return at least
                    // six result sets.
                    if (ds != null)
                    {
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            Competitions R = new Competitions();
                            R.CompetitionCode = item["COMPETITIONCODE"].ToString();
                            R.CompetitionName = item["COMPETITIONNAME"].ToString();
                            Comp.Add(R);
                        }
                        TM.CompList = Comp;
                        foreach (DataRow item in ds.Tables[1].Rows)
                        {
                            MatchToss R = new MatchToss();
                            // TeamCode is filled from OPPONENTTEAMCODE, so in each MatchToss it
                            // identifies the opponent rather than the requested team.
                            R.TeamCode = item["OPPONENTTEAMCODE"].ToString();
                            R.Opponent = item["OPPONENT"].ToString();
                            R.TossWon = item["TOSSWON"].ToString();
                            R.ElectedTo = item["ELECTED"].ToString();
                            R.Condition = item["CONDITION"].ToString();
                            R.Venue = item["VENUE"].ToString();
                            R.BatperScore = item["BATPERSCORE"].ToString();
                            R.BatFirstTeam = item["BATFIRSTFSTTEAM"].ToString();
                            // Scores, wickets and points are parsed as Int16, so empty or
                            // out-of-range text throws and ends the request.
                            R.BatFirstScore = Convert.ToInt16(item["SCOREFIRSTTEAM"].ToString());
                            R.BatFirstwicket = Convert.ToInt16(item["BATFIRSTWICKETFIRSTTEAM"].ToString());
                            R.BatsecondTeam = item["BATSECONDTEAMNAME"].ToString();
                            R.Batsecondwicket = Convert.ToInt16(item["BATSECONDWICKETSCNDTEAM"].ToString());
                            R.BatsecondScore = Convert.ToInt16(item["SCORESECONDTEAM"].ToString());
                            R.WonTeam = item["MATCHWON"].ToString();
                            R.Margin = item["MARGIN"].ToString();
                            R.Points = Convert.ToInt16(item["POINTS"].ToString());
                            TO.Add(R);
                        }
                        TM.MatchTossList = TO;
                        // Each of tables 2 to 4 is looped through, but every row overwrites the
                        // same property, so when a table has several rows the last one is kept.
                        foreach (DataRow item in ds.Tables[2].Rows)
                        {
                            TM.TotalMatches = item["ALLMATCHES"].ToString();

                        }
                        foreach (DataRow item in ds.Tables[3].Rows)
                        {
                            TM.HomeMatches = item["HOMEMATCHES"].ToString();

                        }
                        foreach (DataRow item in ds.Tables[4].Rows)
                        {
                            TM.AwayMatches = item["AWAYMATCHES"].ToString();

                        }
                        // Each row of table 5 becomes a TossResults whose counts are split first
                        // by toss won or lost, then by batting first or second, then by match won
                        // or lost. For example, TWB2W fills MatchWonBSTw and TLB2L fills
                        // MatchLostBSTl.
                        foreach (DataRow item in ds.Tables[5].Rows)
                        {
                            TossResults R = new TossResults();
                            R.TotalMatches = Convert.ToInt16(item["MATCHES"].ToString());
                            R.TosswonMatches = Convert.ToInt16(item["TOSSWON"].ToString());
                            R.BattingFirstTw = Convert.ToInt16(item["BATFIRST"].ToString());
                            R.BattingSecondTw = Convert.ToInt16(item["TWB2M"].ToString());
                            R.MatchWonBFTw = Convert.ToInt16(item["MATCHWON"].ToString());
                            R.MatchLostBFTw = Convert.ToInt16(item["TWMLOST"].ToString());
                            R.MatchWonBSTw = Convert.ToInt16(item["TWB2W"].ToString());
                            R.MatchLostBSTw = Convert.ToInt16(item["TWB2L"].ToString());
                            R.TosslostMatches = Convert.ToInt16(item["TOSSLOSS"].ToString());
                            R.BattingFirstTl = Convert.ToInt16(item["TOSSLOSSBATFIRST"].ToString());
                            R.BattingSecondTl = Convert.ToInt16(item["TLB2M"].ToString());
                            R.MatchWonBFTl = Convert.ToInt16(item["TOSSLOSSWON"].ToString());
                            R.MatchLostBFTl = Convert.ToInt16(item["TLMLOST"].ToString());
                            R.MatchWonBSTl = Convert.ToInt16(item["TLB2W"].ToString());
                            R.MatchLostBSTl = Convert.ToInt16(item["TLB2L"].ToString());
                            TOL.Add(R);
                        }
                        TM.TossList = TOL;

                        // These read the first column of the first row of tables 3 and 4 and
                        // append a percent sign, so 40 becomes "40%". If either table is empty
                        // this throws, even though the loops above accept empty tables.
                        TM.Homepercent = ds.Tables[3].Rows[0][0].ToString() + "%";
                        TM.Awaypercent = ds.Tables[4].Rows[0][0].ToString() + "%";
                    }



                }
            }
            catch (Exception ex) { throw ex; }
            return CommonUtils.WriteJson(TM);

        }

        /// <summary>
        /// Lists the head-to-head choices for a team. Each row of the first table from
        /// SP_APT_HTOHPAGELOAD becomes an Opponenentlist holding the competition, the opposing team
        /// B and the ground code and name. When there are no rows, an empty list is serialized.
        /// </summary>
        public Stream APT_HTHPAGELOAD(string TEAMCODE)
        {
            List<Opponenentlist> TO = new List<Opponenentlist>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_HTOHPAGELOAD", sqlCon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    sqlCon.Open();
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    sqlCon.Close();
                    if (ds != null)
                    {


                        if (ds != null)
                        {
                            foreach (DataRow item in ds.Tables[0].Rows)
                            {
                                Opponenentlist R = new Opponenentlist();
                                R.CompetitionCode = item["COMPETITIONCODE"].ToString();
                                R.CompetitionName = item["COMPETITIONNAME"].ToString();
                                R.TeamBcode = item["TEAMBCODE"].ToString();
                                R.TeamBName = item["TEAMBNAME"].ToString();
                                R.Groundcode = item["GROUNDCODE"].ToString();
                                R.Ground = item["GROUNDNAME"].ToString();
                                TO.Add(R);
                            }

                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }

            // The list is serialized in the row order the procedure returned.
            return CommonUtils.WriteJson(TO);
        }



    }
}
