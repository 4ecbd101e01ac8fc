/*
 * Runs one stored procedure for a competition code and the team code held in configuration, and
 * shapes the result sets it returns into one stats object. The result sets are read by position:
 * table 1 gives per-innings match rows, table 0 headline counts, tables 2–5 wicket summaries with
 * their detail rows, and tables 6–11 hundreds, fifties, partnerships, four-wicket hauls, venues
 * and opponents. Each section fills its own local list, and the lists are attached to the result
 * object at the end. That object is passed to CommonUtils.WriteJson, and the resulting Stream is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Transactions;
using System.IO;
using Dtos = ALRILIX.DataContract;
using Entities = ALRILIX.DataContract;
using System.Data.SqlClient;
using System.Configuration;
using Microsoft.SqlServer.Server;
using System.Net.Mail;
using System.Web.UI.WebControls;
using System.Linq;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region OverAllPlayerStats
        /// <summary>
        /// Builds the overall stats for one competition. The procedure must return at least twelve
        /// tables, because every index from 0 to 11 is read. Table 1 is read with no row-count
        /// guard, and the other tables are indexed inside their guards, so a shorter result set
        /// throws instead of giving partial output. COMPETITIONCODE is passed to the procedure
        /// unchanged, and no null or empty check is made here.
        /// </summary>
        public Stream OVERALLPLAYERSTATS(string COMPETITIONCODE)
        {
            // The catch below only rethrows, so any failure reaches the caller and no partly built
            // object is returned.
            try
            {
                // The using block disposes the connection on every exit path, including the return
                // inside it and any exception.
                using (SqlConnection connection = new SqlConnection(ConMatchCenter))
                {
                    // The command text is taken as a procedure name only because CommandType is
                    // set to StoredProcedure further down, before Fill runs. Setting it after the
                    // parameters is fine, since nothing executes until Fill.
                    SqlCommand cmd = new SqlCommand("SP_APT_OVERALLPLAYERSTATS", connection);
                    // The adapter wraps the same command object, so the parameters and settings
                    // added after this line still apply when Fill runs.
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // The competition code is sent as NVarChar. A null argument is left as a null
                    // parameter value rather than a database null.
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    // The team code comes from the "Teamcode" app setting. If that key is missing,
                    // AppSettings returns null and the ToString call throws NullReferenceException
                    // before the query runs. The same setting is read again for every flag
                    // computed below.
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    // A CommandTimeout of 0 removes the time limit, so a slow procedure blocks
                    // this request until it finishes.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds;
                    ds = new DataSet();
                    // Fill opens the closed connection itself, loads every result set the
                    // procedure returns into ds.Tables in order, and closes the connection again.
                    adp.Fill(ds);
                    // The result object receives each list below. Its properties are assigned
                    // together at the end, so the order of the sections does not matter.
                    Entities.OverAllStats ov = new Entities.OverAllStats();
                    // This list holds one entry per innings number, 1 to 4, in that order. Each
                    // entry's values hold the match rows for that innings.
                    List<Entities.OverAllStatsPlayerStats> playerstats = new List<Entities.OverAllStatsPlayerStats>();
                    List<Entities.OverAllStatsCounts> counts = new List<Entities.OverAllStatsCounts>();
                    // Two lists share one element type. takenwicket is filled from tables 2 and 3,
                    // and lostwicket from tables 4 and 5.
                    List<Entities.OverAllStatsWicket> lostwicket = new List<Entities.OverAllStatsWicket>();
                    List<Entities.OverAllStatsWicket> takenwicket = new List<Entities.OverAllStatsWicket>();
                    // hundred and fifty also share one element type, but they fill its fields
                    // differently (see the two sections below).
                    List<Entities.HundredsAndFiftys> hundred = new List<Entities.HundredsAndFiftys>();
                    List<Entities.HundredsAndFiftys> fifty = new List<Entities.HundredsAndFiftys>();
                    List<Entities.PartnerShip100> PSHIP100 = new List<Entities.PartnerShip100>();
                    List<Entities.FourWicketHAUL> FWH = new List<Entities.FourWicketHAUL>();
                    List<Entities.Venue> Venue = new List<Entities.Venue>();
                    List<Entities.Opponent> Opponent = new List<Entities.Opponent>();
                    // Table 1 is split by innings number once, before the loop. Select uses the
                    // DataTable expression syntax, so INNINGSNO is compared numerically or as
                    // text, depending on the column's type. A table with no rows for an innings
                    // gives an empty array, not null.
                    DataRow[] inn1 = ds.Tables[1].Select("INNINGSNO= 1");
                    DataRow[] inn2 = ds.Tables[1].Select("INNINGSNO= 2");
                    DataRow[] inn3 = ds.Tables[1].Select("INNINGSNO= 3");
                    DataRow[] inn4 = ds.Tables[1].Select("INNINGSNO= 4");
                    // The loop runs four times, and each pass takes exactly one of the four
                    // branches. playerstats always ends with four entries, even when an innings
                    // has no rows.
                    for (int i = 1; i <= 4; i++)
                    {
                        // A fresh entry and a fresh values list are made on every pass, so the
                        // innings never share or overwrite each other's rows.
                        Entities.OverAllStatsPlayerStats overAllStatsPlayerStats1 = new Entities.OverAllStatsPlayerStats();
                        List<Entities.OverAllStatsData> overAllStatsPlayerStatsValues = new List<Entities.OverAllStatsData>();
                        // Innings 1 rows become chart points. Every other innings uses the same
                        // field mapping, and only the source array and the key text differ.
                        if (i == 1)
                        {
                            foreach (DataRow row in inn1)
                            {
                                // The key is set inside the row loop. When inn1 is empty, the
                                // entry is still added, but its key keeps whatever value a new
                                // OverAllStatsPlayerStats starts with, and its values list is
                                // empty.
                                overAllStatsPlayerStats1.key = "1st Innings";
                                // The flags compare row columns with the configured team code.
                                // isTALTEVIKWin needs both the WONTEAM code check and a matching
                                // MATCHWONTEAMCODE. The elected flag is true when the configured
                                // team won the toss and ELECTEDTO equals "MSC017", or when another
                                // team won it and ELECTEDTO equals "MSC018". Example: label gives
                                // "M7" for MATCHNUMBER 7. TopRunScorer gives "Name(85)" for
                                // HIGHESTRUN 85. A null MATCHDATE or INNINGSTOTAL throws in its
                                // Convert call, while null text columns become empty strings.
                                overAllStatsPlayerStatsValues.Add(new Entities.OverAllStatsData
                                {
                                    MOM = row["MANOFTHEMATCH"].ToString(),
                                    isTALTEVIK = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKWin = row["WONTEAM"].ToString() == "MSC228" && row["MATCHWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKDraw = row["WONTEAM"].ToString() == "MSC232" ? true : false,
                                    color = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? "#42c2f4" : "#e00606",
                                    Teams = row["TEAMS"].ToString() + " (" + Convert.ToDateTime(row["MATCHDATE"]).ToString("dd/MM/yyyy") + ")",
                                    label = "M" + row["MATCHNUMBER"].ToString(),
                                    value = Convert.ToInt32(row["INNINGSTOTAL"]),
                                    TopRunScorer = row["BATSMANNAME"].ToString() + "(" + row["HIGHESTRUN"].ToString() + ")",
                                    TopWicketTaker = row["BOWLERNAME"].ToString() + "(" + row["HIGHESTWICKET"].ToString() + ")",
                                    Result = row["RESULTSTATUS"].ToString(),
                                    isTALTEVIKTossWin = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString()) ? true : false,
                                    isTALTEVIKElectedBat = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC017") ||
                                                       (row["TOSSWONTEAMCODE"].ToString() != System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC018") ? true : false,
                                    AgainstTeamCode = row["AGAINSTTEAMCODE"].ToString(),
                                    AgainstTeamName = row["AGAINSTTEAMNAME"].ToString(),
                                    GroundCode = row["GROUNDCODE"].ToString(),
                                    GroundCity = row["CITY"].ToString()
                                });
                            }
                            // The values list is attached only after every row is mapped. The
                            // entry is then added, so entries appear in innings order 1 to 4.
                            overAllStatsPlayerStats1.values = overAllStatsPlayerStatsValues;
                            playerstats.Add(overAllStatsPlayerStats1);
                            // The result property is pointed at the same playerstats list that
                            // later passes keep adding to. Because it holds that list itself, the
                            // later assignment at the end sets it to the same object.
                            ov.lstOverAllStatsPlayerStats = playerstats;
                        }
                        // This branch handles innings 2, with the same mapping as innings 1 but
                        // reading inn2.
                        if (i == 2)
                        {
                            foreach (DataRow row in inn2)
                            {
                                // As with innings 1, an empty inn2 leaves this key unset while
                                // still adding an entry with no values.
                                overAllStatsPlayerStats1.key = "2nd Innings";
                                overAllStatsPlayerStatsValues.Add(new Entities.OverAllStatsData
                                {

                                    MOM = row["MANOFTHEMATCH"].ToString(),
                                    isTALTEVIK = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKWin = row["WONTEAM"].ToString() == "MSC228" && row["MATCHWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKDraw = row["WONTEAM"].ToString() == "MSC232" ? true : false,
                                    color = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? "#42c2f4" : "#e00606",
                                    Teams = row["TEAMS"].ToString() + " (" + Convert.ToDateTime(row["MATCHDATE"]).ToString("dd/MM/yyyy") + ")",
                                    label = "M" + row["MATCHNUMBER"].ToString(),
                                    value = Convert.ToInt32(row["INNINGSTOTAL"]),
                                    TopRunScorer = row["BATSMANNAME"].ToString() + "(" + row["HIGHESTRUN"].ToString() + ")",
                                    TopWicketTaker = row["BOWLERNAME"].ToString() + "(" + row["HIGHESTWICKET"].ToString() + ")",
                                    Result = row["RESULTSTATUS"].ToString(),
                                    isTALTEVIKTossWin = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString()) ? true : false,
                                    isTALTEVIKElectedBat = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC017") ||
                                                       (row["TOSSWONTEAMCODE"].ToString() != System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC018") ? true : false,
                                    AgainstTeamCode = row["AGAINSTTEAMCODE"].ToString(),
                                    AgainstTeamName = row["AGAINSTTEAMNAME"].ToString(),
                                    GroundCode = row["GROUNDCODE"].ToString(),
                                    GroundCity = row["CITY"].ToString()
                                });
                            }
                            // Adding the entry here puts it second in playerstats, because innings
                            // 1 was added on the earlier pass.
                            overAllStatsPlayerStats1.values = overAllStatsPlayerStatsValues;
                            playerstats.Add(overAllStatsPlayerStats1);
                        }
                        // This branch handles innings 3, with the same mapping as innings 1 but
                        // reading inn3.
                        if (i == 3)
                        {
                            foreach (DataRow row in inn3)
                            {
                                // The key is only set when inn3 has at least one row. A
                                // competition with no third innings still gets an entry here.
                                overAllStatsPlayerStats1.key = "3rd Innings";
                                overAllStatsPlayerStatsValues.Add(new Entities.OverAllStatsData
                                {
                                    MOM = row["MANOFTHEMATCH"].ToString(),
                                    isTALTEVIK = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKWin = row["WONTEAM"].ToString() == "MSC228" && row["MATCHWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKDraw = row["WONTEAM"].ToString() == "MSC232" ? true : false,
                                    color = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? "#42c2f4" : "#e00606",
                                    Teams = row["TEAMS"].ToString() + " (" + Convert.ToDateTime(row["MATCHDATE"]).ToString("dd/MM/yyyy") + ")",
                                    label = "M" + row["MATCHNUMBER"].ToString(),
                                    value = Convert.ToInt32(row["INNINGSTOTAL"]),
                                    TopRunScorer = row["BATSMANNAME"].ToString() + "(" + row["HIGHESTRUN"].ToString() + ")",
                                    TopWicketTaker = row["BOWLERNAME"].ToString() + "(" + row["HIGHESTWICKET"].ToString() + ")",
                                    Result = row["RESULTSTATUS"].ToString(),
                                    isTALTEVIKTossWin = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString()) ? true : false,
                                    isTALTEVIKElectedBat = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC017") ||
                                                       (row["TOSSWONTEAMCODE"].ToString() != System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC018") ? true : false,
                                    AgainstTeamCode = row["AGAINSTTEAMCODE"].ToString(),
                                    AgainstTeamName = row["AGAINSTTEAMNAME"].ToString(),
                                    GroundCode = row["GROUNDCODE"].ToString(),
                                    GroundCity = row["CITY"].ToString()
                                });
                            }
                            // This entry is the third in playerstats.
                            overAllStatsPlayerStats1.values = overAllStatsPlayerStatsValues;
                            playerstats.Add(overAllStatsPlayerStats1);
                        }
                        // This branch handles innings 4, with the same mapping as innings 1 but
                        // reading inn4.
                        if (i == 4)
                        {
                            foreach (DataRow row in inn4)
                            {
                                // The key is only set when inn4 has at least one row.
                                overAllStatsPlayerStats1.key = "4th Innings";
                                overAllStatsPlayerStatsValues.Add(new Entities.OverAllStatsData
                                {
                                    MOM = row["MANOFTHEMATCH"].ToString(),
                                    isTALTEVIK = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKWin = row["WONTEAM"].ToString() == "MSC228" && row["MATCHWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? true : false,
                                    isTALTEVIKDraw = row["WONTEAM"].ToString() == "MSC232" ? true : false,
                                    color = row["BATTINGTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() ? "#42c2f4" : "#e00606",
                                    Teams = row["TEAMS"].ToString() + " (" + Convert.ToDateTime(row["MATCHDATE"]).ToString("dd/MM/yyyy") + ")",
                                    label = "M" + row["MATCHNUMBER"].ToString(),
                                    value = Convert.ToInt32(row["INNINGSTOTAL"]),
                                    TopRunScorer = row["BATSMANNAME"].ToString() + "(" + row["HIGHESTRUN"].ToString() + ")",
                                    TopWicketTaker = row["BOWLERNAME"].ToString() + "(" + row["HIGHESTWICKET"].ToString() + ")",
                                    Result = row["RESULTSTATUS"].ToString(),
                                    isTALTEVIKTossWin = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString()) ? true : false,
                                    isTALTEVIKElectedBat = (row["TOSSWONTEAMCODE"].ToString() == System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC017") ||
                                                       (row["TOSSWONTEAMCODE"].ToString() != System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString() && row["ELECTEDTO"].ToString() == "MSC018") ? true : false,
                                    AgainstTeamCode = row["AGAINSTTEAMCODE"].ToString(),
                                    AgainstTeamName = row["AGAINSTTEAMNAME"].ToString(),
                                    GroundCode = row["GROUNDCODE"].ToString(),
                                    GroundCity = row["CITY"].ToString()
                                });
                            }
                            // This entry is the last of the four in playerstats.
                            overAllStatsPlayerStats1.values = overAllStatsPlayerStatsValues;
                            playerstats.Add(overAllStatsPlayerStats1);
                        }

                    }

                    // Table 0 holds the headline totals. The guard only skips an empty table.
                    // Every row becomes one counts entry, so several rows give several entries.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Each total goes through Convert.ToInt32. A null in any of these
                            // columns throws, and the whole call fails. A decimal value is rounded
                            // to the nearest integer, with ties going to the even number.
                            counts.Add(new Entities.OverAllStatsCounts
                            {
                                Matches = Convert.ToInt32(row["MATCHES"]),
                                Innings = Convert.ToInt32(row["INNINGS"]),
                                Won = Convert.ToInt32(row["WON"]),
                                Loss = Convert.ToInt32(row["LOST"]),
                                Drawn = Convert.ToInt32(row["DRAWN"]),
                                RunScored = Convert.ToInt32(row["RUNSCORED"]),
                                RunConceded = Convert.ToInt32(row["RUNCONCEDED"]),
                                WichetTaken = Convert.ToInt32(row["WICKETSTAKEN"]),
                                WicketLoss = Convert.ToInt32(row["WICKETSLOST"]),
                                Hundreds = Convert.ToInt32(row["CENTURIES"]),
                                fifty = Convert.ToInt32(row["TEAMFIFTIES"]),
                                HundredsPlusPShip = Convert.ToInt32(row["CENTURYPARTNERSHIPS"]),
                                FourWicketHaul = Convert.ToInt32(row["FOURWICKETS"]),
                            });
                        }
                    }

                    // Table 2 holds one summary row per wicket type for wickets taken, and table 3
                    // holds the matching detail rows. Table 3 is only read when table 2 has rows.
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        // The detail rows are split by WICKETTYPE once, outside the summary loop,
                        // so each Select runs once and not once per summary row. A summary type
                        // without matching detail rows gets an empty details list.
                        DataRow[] res = ds.Tables[3].Select("WICKETTYPE= 'MSC096'");
                        DataRow[] run = ds.Tables[3].Select("WICKETTYPE= 'MSC095'");
                        DataRow[] wick = ds.Tables[3].Select("WICKETTYPE= 'MSC098'");
                        DataRow[] six = ds.Tables[3].Select("WICKETTYPE= 'MSC097'");
                        DataRow[] four = ds.Tables[3].Select("WICKETTYPE= 'MSC104'");
                        // Only these six type codes are recognised. A summary row with any other
                        // WICKETTYPE matches no branch below and is left out of takenwicket.
                        DataRow[] noball = ds.Tables[3].Select("WICKETTYPE='MSC105'");

                        // Each summary row is handled on its own. Since the six codes differ, at
                        // most one branch below runs for a given row.
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {
                            // A new details list and summary object are made per summary row. If
                            // two summary rows share a type, each gets its own copies of the same
                            // detail rows.
                            List<Entities.WicketDetails> wicketDetails = new List<Entities.WicketDetails>();
                            Entities.OverAllStatsWicket overAllStatsWicket = new Entities.OverAllStatsWicket();
                            // A null WICKETSNO makes Convert.ToInt32 throw. A null WICKETTYPE or
                            // WICKETNAME becomes an empty string and then matches none of the
                            // branches.
                            overAllStatsWicket.WicketNumber = Convert.ToInt32(row["WICKETSNO"]);
                            overAllStatsWicket.WicketType = row["WICKETTYPE"].ToString();
                            overAllStatsWicket.WicketName = row["WICKETNAME"].ToString();
                            // The branch is chosen by comparing the summary row's WICKETTYPE text
                            // with a code. The comparison is ordinal and case-sensitive, so any
                            // difference in case or padding from the detail filter means no branch
                            // is taken.
                            if (row["WICKETTYPE"].ToString() == "MSC096")
                            {
                                foreach (DataRow row1 in res)
                                {

                                    // Each detail field is copied as text. A null column becomes
                                    // an empty string, so the details never contain null strings.
                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                // The summary object is added only after its details are attached,
                                // so takenwicket follows the order of the rows in table 2.
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                            // This branch has the same handling for the second code, using the
                            // pre-filtered run array.
                            if (row["WICKETTYPE"].ToString() == "MSC095")
                            {
                                foreach (DataRow row1 in run)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()

                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                            // This branch has the same handling for the third code, using the wick
                            // array.
                            if (row["WICKETTYPE"].ToString() == "MSC098")
                            {
                                foreach (DataRow row1 in wick)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                            // This branch has the same handling for the fourth code, using the six
                            // array.
                            if (row["WICKETTYPE"].ToString() == "MSC097")
                            {
                                foreach (DataRow row1 in six)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()

                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                            // This branch has the same handling for the fifth code, using the four
                            // array.
                            if (row["WICKETTYPE"].ToString() == "MSC104")
                            {
                                foreach (DataRow row1 in four)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()

                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                            // This branch handles the sixth code. Its filter string at the top has
                            // no space after the equals sign, which the expression syntax treats
                            // the same way.
                            if (row["WICKETTYPE"].ToString() == "MSC105")
                            {
                                foreach (DataRow row1 in noball)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()

                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                takenwicket.Add(overAllStatsWicket);
                            }
                        }
                    }

                    // This section mirrors the wickets-taken section, reading table 4 as the
                    // summaries and table 5 as the details, and it fills lostwicket. Table 5 is
                    // only read when table 4 has rows.
                    if (ds.Tables[4].Rows.Count > 0)
                    {
                        // The same six type filters are applied to table 5. These local arrays are
                        // scoped to this block, so they do not clash with the arrays of the same
                        // name above.
                        DataRow[] res = ds.Tables[5].Select("WICKETTYPE= 'MSC096'");
                        DataRow[] run = ds.Tables[5].Select("WICKETTYPE= 'MSC095'");
                        DataRow[] wick = ds.Tables[5].Select("WICKETTYPE= 'MSC098'");
                        DataRow[] six = ds.Tables[5].Select("WICKETTYPE= 'MSC097'");
                        DataRow[] four = ds.Tables[5].Select("WICKETTYPE= 'MSC104'");
                        DataRow[] noball = ds.Tables[5].Select("WICKETTYPE='MSC105'");

                        // Each summary row in table 4 becomes at most one lostwicket entry. Rows
                        // with an unrecognised type are dropped, as in the section above.
                        foreach (DataRow row in ds.Tables[4].Rows)
                        {

                            List<Entities.WicketDetails> wicketDetails = new List<Entities.WicketDetails>();
                            Entities.OverAllStatsWicket overAllStatsWicket = new Entities.OverAllStatsWicket();
                            overAllStatsWicket.WicketNumber = Convert.ToInt32(row["WICKETSNO"]);
                            overAllStatsWicket.WicketType = row["WICKETTYPE"].ToString();
                            overAllStatsWicket.WicketName = row["WICKETNAME"].ToString();
                            // The branches are matched the same way as in the wickets-taken
                            // section, so the two sections must change together to stay the same.
                            if (row["WICKETTYPE"].ToString() == "MSC096")
                            {
                                foreach (DataRow row1 in res)
                                {
                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                // Entries are added in the order of the rows in table 4.
                                lostwicket.Add(overAllStatsWicket);
                            }
                            if (row["WICKETTYPE"].ToString() == "MSC095")
                            {
                                foreach (DataRow row1 in run)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                lostwicket.Add(overAllStatsWicket);
                            }
                            if (row["WICKETTYPE"].ToString() == "MSC098")
                            {
                                foreach (DataRow row1 in wick)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                lostwicket.Add(overAllStatsWicket);
                            }
                            if (row["WICKETTYPE"].ToString() == "MSC097")
                            {
                                foreach (DataRow row1 in six)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                lostwicket.Add(overAllStatsWicket);
                            }
                            if (row["WICKETTYPE"].ToString() == "MSC104")
                            {
                                foreach (DataRow row1 in four)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                lostwicket.Add(overAllStatsWicket);
                            }
                            // This is the last recognised code. No branch handles other values, so
                            // this is where any new type code would need its own filter and
                            // branch.
                            if (row["WICKETTYPE"].ToString() == "MSC105")
                            {
                                foreach (DataRow row1 in noball)
                                {

                                    wicketDetails.Add(new Entities.WicketDetails
                                    {
                                        WicketType = row1["WICKETTYPE"].ToString(),
                                        WicketName = row1["WICKETNAME"].ToString(),
                                        BatsmanName = row1["BATSMENNAME"].ToString(),
                                        BowlerName = row1["BOWLERNAME"].ToString(),
                                        Fielding = row1["FIELDING"].ToString(),
                                        AgainstTeam = row1["AGAINSTTEAM"].ToString()
                                    });
                                }
                                overAllStatsWicket.lstWicketDetails = wicketDetails;
                                lostwicket.Add(overAllStatsWicket);
                            }
                        }
                    }

                    // Table 6 feeds the hundreds list, one entry per row. An empty table leaves
                    // the list empty rather than null.
                    if (ds.Tables[6].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[6].Rows)
                        {
                            // A STATUS of exactly "NOTOUT" appends " *" to the name. Runs joins
                            // runs and balls, so RUNS 104 and BALLS 98 give "104 (98)". TotalRuns
                            // takes the separate TOTALRUN column.
                            hundred.Add(new Entities.HundredsAndFiftys
                            {
                                PlayerName = row["STATUS"].ToString() == "NOTOUT" ? row["PLAYERNAME"].ToString() + " *" : row["PLAYERNAME"].ToString(),
                                TotalRuns = row["TOTALRUN"].ToString(),
                                Runs = row["RUNS"].ToString() + " (" + row["BALLS"].ToString() + ")",
                                AgainstTeam = row["AGAINSTTEAM"].ToString()

                            });
                        }
                    }

                    // Table 7 feeds the fifties list, one entry per row.
                    if (ds.Tables[7].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[7].Rows)
                        {
                            // Unlike the hundreds, this mapping puts the "runs (balls)" text into
                            // TotalRuns and never sets Runs. For example, RUNS 67 and BALLS 52
                            // give TotalRuns "67 (52)".
                            fifty.Add(new Entities.HundredsAndFiftys
                            {
                                PlayerName = row["STATUS"].ToString() == "NOTOUT" ? row["PLAYERNAME"].ToString() + " *" : row["PLAYERNAME"].ToString(),
                                TotalRuns = row["RUNS"].ToString() + " (" + row["BALLS"].ToString() + ")",
                                AgainstTeam = row["AGAINSTTEAM"].ToString(),
                            });
                        }
                    }

                    // Table 8 feeds the partnership list, with every column copied as text.
                    if (ds.Tables[8].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[8].Rows)
                        {
                            // The runs and balls stay separate strings here, not joined. Null
                            // columns become empty strings.
                            PSHIP100.Add(new Entities.PartnerShip100
                            {
                                Player1 = row["PLAYER1"].ToString(),
                                Player2 = row["PLAYER2"].ToString(),
                                Runs = row["RUNS"].ToString(),
                                Ball = row["BALLS"].ToString(),
                                AgainstTeam = row["AGAINSTTEAM"].ToString(),
                            });
                        }
                    }

                    // Table 9 feeds the four-wicket-haul list. WICKETS, RUNS, OVERS and ECONOMY
                    // are copied as text, so their number formats come from the database values.
                    if (ds.Tables[9].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[9].Rows)
                        {
                            FWH.Add(new Entities.FourWicketHAUL
                            {
                                BowlerName = row["BOWLERNAME"].ToString(),
                                AgainstTeam = row["AGAINSTTEAM"].ToString(),
                                Wicket = row["WICKETS"].ToString(),
                                Runs = row["RUNS"].ToString(),
                                Over = row["OVERS"].ToString(),
                                Economy = row["ECONOMY"].ToString()

                            });
                        }
                    }
                    // Table 10 lists venues as ground code and city pairs, in the order the
                    // procedure returns them, with duplicates kept.
                    if (ds.Tables[10].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[10].Rows)
                        {
                            Venue.Add(new Entities.Venue
                            {
                                GroundCode = row["GROUNDCODE"].ToString(),
                                GroundCity = row["CITY"].ToString()
                            });
                        }
                    }
                    // Table 11 lists the opponent teams as code and name pairs, in the order
                    // returned.
                    if (ds.Tables[11].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[11].Rows)
                        {
                            Opponent.Add(new Entities.Opponent
                            {
                                TeamCode = row["TEAMCODE"].ToString(),
                                TeamName = row["TEAMNAME"].ToString()
                            });
                        }
                    }
                    // All the lists are attached here, after every section has finished. A section
                    // whose table was empty gives an empty list, so none of these properties is
                    // null.
                    ov.lstOpponent = Opponent;
                    ov.lstVenue = Venue;
                    ov.lstFourWicketHAUL = FWH;
                    ov.lstPartnerShip100 = PSHIP100;
                    ov.lstFiftys = fifty;
                    ov.lstHundreds = hundred;
                    ov.lstOverAllStatsWicketTaken = takenwicket;
                    ov.lstOverAllStatsWicketLost = lostwicket;
                    // playerstats is assigned again. It is the same list reference that was
                    // already set during the first loop pass.
                    ov.lstOverAllStatsPlayerStats = playerstats;
                    ov.lstOverAllStatsCounts = counts;
                    // The returned Stream is made inside the using block. Everything it needs has
                    // already been copied out of the DataSet, so disposing the connection
                    // afterwards does not affect it.
                    return CommonUtils.WriteJson(ov);
                }
            }
            catch (Exception er)
            {

                // The caught exception is thrown again unchanged in type, so callers see the
                // original SqlException, InvalidCastException or other error.
                throw er;
            }
        }

      
        #endregion

    }

}
