/*
 * Builds the JSON payloads for a match scorecard and its charts from SQL Server stored-procedure
 * result sets. FETCHSCORECARD calls SP_APT_FETCHSCOREBOARD once per innings and maps fixed table
 * positions into a per-innings object: fall-of-wickets text, bowling, batting, did-not-bat, extras
 * and match details. It collects the playing XIs, team names, match name and the cumulative run
 * graph from the first innings only. The other three methods each call one procedure and split its
 * first two tables into batting and bowling coordinate lists, mirroring X for left-handed rows in
 * the bowling list where they do so. All four build their object inside a using-scoped connection,
 * rethrow any exception unchanged, and return CommonUtils.WriteJson of the result.
 */
namespace ALRILIX
{
    using ALRILIX.DataContract;
    using DataContract;


    using System;
    using System.Data;
    using System.Web;
    using System.Linq;
    using System.Net.Mail;
    using System.Web.Hosting;
    using System.Collections.Generic;
    using System.IO;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.ServiceModel.Activation;
    using System.Runtime.Serialization.Json;
    using System.Transactions;
    using System.Text;
    using System.Text.RegularExpressions;


    /// <summary>
    /// Scorecard API
    /// </summary>
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// To FetchScore Card
        /// </summary>

        public Stream FETCHSCORECARD(Scorecard scorecard)
        {
            // Builds one Scorecard across several innings. Each pass of the loop below fetches one
            // innings, fills a fresh Innswiselist and appends it to the list for that innings
            // number. Match-wide fields (team names, playing XIs, match name, graph axes) come
            // only from the pass where i is 1.
            DataSet ds = null;

            Scorecard objScore = new Scorecard();

            List<MatchDetails> lstMatchDetailslst = new List<MatchDetails>();

            List<PlayingX1TeamA> TeamAlst = new List<PlayingX1TeamA>();

            List<PlayingX1TeamB> TeamBlst = new List<PlayingX1TeamB>();

            List<Bowler> SCBowlingDetalslst = new List<Bowler>();

            List<FallofWickets> SCFallofWicketslst = new List<FallofWickets>();

            List<SCBatsman> SCBatsmandetails = new List<SCBatsman>();

            List<SCInnsDetails> SCInnsDetailslst = new List<SCInnsDetails>();

            // The graph axes are created once, outside the loop, so that innings 1 can append to
            // them. Later passes leave them untouched.
            objScore.XValueslst = new List<string>();

            objScore.YValueslst = new List<string>();

            try
            {
                // The connection is never opened explicitly. SqlDataAdapter.Fill opens a closed
                // connection for the call and closes it again, so each innings query runs on its
                // own open/close cycle of this one connection object.
                using (SqlConnection con = new SqlConnection(this.ConMatchCenter))
                {
                    // k is not declared in this method and is read as the bound on every pass.
                    // Setting it inside the loop (below) therefore changes how many innings are
                    // fetched after the first query has run.
                    for (int i = 1; i <= k; i++)
                    {
                        ds = new DataSet();

                        
                        Innswiselist objinns = new Innswiselist();

                        // Only the list for the current innings number is created, just before
                        // that innings' object is added to it at the end of the pass. With a bound
                        // of 3, only the first three lists are ever created.
                        if (i == 1)
                            objScore.firstlstFallofWickets = new List<Innswiselist>();
                        if (i == 2)
                            objScore.secondlstFallofWickets = new List<Innswiselist>();
                        if (i == 3)
                            objScore.thirdlstFallofWickets = new List<Innswiselist>();
                        if (i == 4)
                            objScore.fouthlstFallofWickets = new List<Innswiselist>();

                        SqlCommand cmd = new SqlCommand("SP_APT_FETCHSCOREBOARD", con);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@COMPETITIONCODES", System.Data.SqlDbType.NVarChar).Value = scorecard.CompetitionCode;
                        cmd.Parameters.Add("@TEAMCODE", System.Data.SqlDbType.NVarChar).Value = scorecard.Teamcode;
                        cmd.Parameters.Add("@MATCHCODE", System.Data.SqlDbType.NVarChar).Value = scorecard.MatchCode;
                        // The innings number is an int but the parameter is typed NVarChar, so
                        // ADO.NET sends it as text.
                        cmd.Parameters.Add("@INNINGSNO", System.Data.SqlDbType.NVarChar).Value = i;
                        da.Fill(ds);
                        // The bound is taken from the first match-details row of each pass. One of
                        // the two listed MATCHTYPE codes allows innings 1 to 4. Any other code
                        // stops after innings 2, because the loop runs while i <= 3 and i has
                        // already been incremented. If table 0 is empty, k keeps its previous
                        // value.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            if (ds.Tables[0].Rows[0]["MATCHTYPE"].ToString() == "MSC023" || ds.Tables[0].Rows[0]["MATCHTYPE"].ToString() == "MSC114")
                            {
                                k = 5;
                            }
                            else
                            {
                                k = 3;
                            }
                        }

                        // The fall-of-wickets text is collected into a single-element list: one
                        // combined string per innings, not one entry per wicket.
                        List<string> fallofwicketslst = new List<string>();

                        if ((ds.Tables[6] != null ? ds.Tables[6] : new DataTable()).Rows.Count > 0)
                        {
                            DataTable resultTable = new DataTable();
                            // Keeps only batting rows that have a WICKETTYPE and whose type is not
                            // MSC102, then orders them by WICKETNO. The comparison uses the column
                            // values' own ordering, not a numeric parse.
                            var sortedRows = System.Data.DataTableExtensions.AsEnumerable(ds.Tables[6]).Where(row => !string.IsNullOrEmpty(row["WICKETTYPE"].ToString()) && row["WICKETTYPE"].ToString() != "MSC102")
               .OrderBy(rowOrder => rowOrder["WICKETNO"]);
                            // CopyToDataTable throws on an empty sequence, so it is only called
                            // when rows remain. Otherwise resultTable stays an empty, column-less
                            // table, the loop adds nothing, and an empty string is stored.
                            if (System.Linq.Enumerable.Count(sortedRows) > 0)
                                resultTable = sortedRows.CopyToDataTable();
                            StringBuilder fallofWickets1 = new StringBuilder();
                            //Fallof Wickets
                            foreach (DataRow r1 in resultTable.Rows)
                            {
                                if (!string.IsNullOrEmpty(r1["WICKETTYPE"].ToString()))
                                {
                                    // Placeholder 6 is a non-breaking space used as the separator.
                                    // Every entry after the first is prefixed with a comma, a tab
                                    // and a space. Placeholder 7 is passed but appears in neither
                                    // format.
                                    string msgfall = fallofWickets1.Length > 0
                                                                      ? ",\t {0}{6}-{6}{1}{6}({2}{6}{3}.{4}{6}ov)"
                                                                      : "{0}{6}-{6}{1}{6}({2}{6}{3}.{4}{6}ov)";
                                    // For these three wicket types the entry shows
                                    // WICKETTYPEDESCRIPTION in parentheses in place of the
                                    // over.ball position.
                                    if (new[] { "MSC101", "MSC107", "MSC133" }.Contains(r1["WICKETTYPE"].ToString()))
                                        msgfall = fallofWickets1.Length > 0
                                                                      ? ",\t {0}{6}-{6}{1}{6}({2}{6}({5}))"
                                                                      : "{0}{6}-{6}{1}{6}({2}{6}({5}))";

                                    fallofWickets1.Append(String.Format(msgfall, r1["WICKETNO"].ToString(), r1["WICKETSCORE"].ToString(), r1["BATSMANNAME"].ToString(), r1["WICKETOVERNO"].ToString(), r1["WICKETBALLNO"].ToString(), r1["WICKETTYPEDESCRIPTION"].ToString(), "\u00A0", "\u200B"));
                                }
                            }
                            // Every run of characters outside the allowed class collapses to one
                            // ordinary space. This removes the non-breaking spaces and tabs and
                            // also any other character in a batsman name. Example: wicket 1 at 23
                            // by A B in over 4 ball 2 becomes "1 - 23 (A B 4.2 ov)", and a second
                            // entry is appended as ", 2 - 40 (...)".
                            string unicode = Regex.Replace(fallofWickets1.ToString(), "[^a-zA-Z0-9-_(_)_.__,__]+", " ");
                            fallofwicketslst.Add(unicode);
                            objinns.SCFallofWickets = fallofwicketslst;
                        }

                        //Bowling Details
                        objinns.lstSEBowlerDetails = new List<Bowler>();
                        // Table 5 holds the bowling figures for this innings. Values are copied as
                        // their string forms without conversion.
                        foreach (DataRow r2 in ds.Tables[5].Rows)
                        {
                            Bowler obj = new Bowler();
                            obj.BowlerCode = r2["BOWLERCODE"].ToString();
                            obj.BowlerName = r2["BOWLERNAME"].ToString();
                            obj.Overs = r2["OVERS"].ToString();
                            obj.DotBalls = r2["DOTBALLS"].ToString();
                            obj.Runs = r2["RUNS"].ToString();
                            obj.Wickets = r2["WICKETS"].ToString();
                            obj.Econ = r2["ECONOMY"].ToString();
                            obj.CompetitionCode = r2["COMPETITIONCODE"].ToString();
                            obj.MatchCode = r2["MATCHCODE"].ToString();
                            obj.Inningsno = r2["INNINGSNO"].ToString();
                            obj.Madiens = r2["MAIDENS"].ToString();
                            obj.BowlerPhoto = r2["PLAYERPHOTO"].ToString();
                            objinns.lstSEBowlerDetails.Add(obj);
                        }
                        //Batsman Details
                        objinns.lstSCBatsmanDetails = new List<SCBatsman>();
                        // Table 6 is read in full here, including not-out batsmen, unlike the
                        // filtered copy used for the fall of wickets.
                        foreach (DataRow r3 in ds.Tables[6].Rows)
                        {
                            SCBatsman obj = new SCBatsman();
                            obj.Batsmencode = r3["BATSMANCODE"].ToString();
                            obj.BatsmenName = r3["BATSMANNAME"].ToString();
                            obj.WicketsDesc = r3["WICKETDESCRIPTION"].ToString();
                            obj.Runs = r3["RUNS"].ToString();
                            obj.Balls = r3["BALLS"].ToString();
                            obj.Strikerate = r3["STRIKERATE"].ToString();
                            obj.Fours = r3["FOURS"].ToString();
                            obj.Sixs = r3["SIXES"].ToString();
                            obj.CompetitionCode = r3["COMPETITIONCODE"].ToString();
                            obj.MatchCode = r3["MATCHCODE"].ToString();
                            obj.Inningsno = r3["INNINGSNO"].ToString();
                            obj.BatsmenPhoto = r3["PLAYERPHOTO"].ToString();
                            obj.DotBalls = r3["DOTBALLS"].ToString();
                            objinns.lstSCBatsmanDetails.Add(obj);
                        }

                        //Did not bat
                        objinns.lstSCDidNotBat = new List<SCDidNotBat>();
                        // Table 9 lists the players who did not bat; only their names are kept.
                        foreach (DataRow r4 in ds.Tables[9].Rows)
                        {
                            SCDidNotBat obj = new SCDidNotBat();

                            obj.PlayerName = r4["BATSMANNAME"].ToString();
                            objinns.lstSCDidNotBat.Add(obj);
                        }

                        //Graph Values
                        List<string> lstBowlrun = new List<string>();
                        List<string> lstOverscal = new List<string>();

                        int i1 = 0;

                        // Cumulative runs for the first innings only. RUNS must parse as an
                        // integer or Convert.ToInt32 throws. Example: rows with RUNS 4, 7 and 2
                        // give Y values 4, 11 and 13 against each row's OVERS.
                        if (i == 1)
                        {
                            foreach (DataRow r5 in ds.Tables[10].Rows)
                            {
                                i1 += Convert.ToInt32(r5["RUNS"].ToString());
                                objScore.XValueslst.Add(r5["OVERS"].ToString());
                                objScore.YValueslst.Add(i1.ToString());
                            }
                        }

                        //Extras
                        string bysname = "";
                        string bysrun = "";
                        string totalruns = "";
                        string RR = "";
                        string total = "";
                        List<string> extraslst1 = new List<string>();
                        // Only the first row of table 8 is used. Each extras column must parse
                        // with int.Parse, so a null or non-numeric value throws FormatException.
                        if ((ds.Tables[8] ?? new DataTable()).Rows.Count > 0)
                        {
                            DataRow r7 = ds.Tables[8].Rows[0];
                            // Each non-zero extra type is appended, with a comma before it only
                            // when something is already inside the parenthesis. Example: BYES 2,
                            // LEGBYES 1, NOBALLS 0, WIDES 3, PENALTIES 0 gives "(B: 2, LB : 1, WD
                            // : 3)" with an extras total of 6. When all five are zero the text is
                            // "()".
                            bysname = "(";
                            if (int.Parse(r7["BYES"].ToString()) != 0)
                            {
                                bysname = bysname + "B: " + r7["BYES"].ToString() + "";
                            }
                            if (int.Parse(r7["LEGBYES"].ToString()) != 0)
                            {
                                if (bysname != "(")
                                    bysname = bysname + ", LB : " + r7["LEGBYES"].ToString() + "";
                                else
                                    bysname = bysname + "LB : " + r7["LEGBYES"].ToString() + "";
                            }
                            if (int.Parse(r7["NOBALLS"].ToString()) != 0)
                            {
                                if (bysname != "(")
                                    bysname = bysname + ", NB : " + r7["NOBALLS"].ToString() + "";
                                else
                                    bysname = bysname + "NB : " + r7["NOBALLS"].ToString() + "";
                            }
                            if (int.Parse(r7["WIDES"].ToString()) != 0)
                            {
                                if (bysname != "(")
                                    bysname = bysname + ", WD : " + r7["WIDES"].ToString() + "";
                                else
                                    bysname = bysname + "WD : " + r7["WIDES"].ToString() + "";
                            }
                            if (int.Parse(r7["PENALTIES"].ToString()) != 0)
                            {
                                if (bysname != "(")
                                    bysname = bysname + ", P : " + r7["PENALTIES"].ToString() + "";
                                else
                                    bysname = bysname + "P : " + r7["PENALTIES"].ToString() + "";
                            }
                            bysname = bysname + ")";
                            // The extras total is the sum of all five columns, including
                            // penalties, not taken from a stored field.
                            bysrun = (int.Parse(r7["BYES"].ToString()) + int.Parse(r7["LEGBYES"].ToString()) + int.Parse(r7["NOBALLS"].ToString()) + int.Parse(r7["WIDES"].ToString()) + int.Parse(r7["PENALTIES"].ToString())).ToString();
                            totalruns = r7["INNINGSTOTAL"].ToString();
                            RR = "RR : " + r7["INNINGSRUNRATE"].ToString() + "";
                            total = r7["INNINGSTOTALWICKETS"].ToString() + " wickets; " + r7["MATCHOVERS"].ToString() + " overs";
                        }
                        else
                        {
                            // When table 8 has no rows, fixed zero values are used and total is
                            // left as an empty string.
                            bysname = "(B: 0, LB :0, NB :0, WD :0, P :0)";
                            bysrun = "0";
                            totalruns = "0";
                            RR = "RR : 0.00";
                        }
                        // SCExtras is positional: breakdown text, extras total, innings total,
                        // run-rate text, then wickets and overs. Readers of the list depend on
                        // this order.
                        extraslst1.Add(bysname);
                        extraslst1.Add(bysrun);
                        extraslst1.Add(totalruns);
                        extraslst1.Add(RR);
                        extraslst1.Add(total);
                        objinns.SCExtras = extraslst1;
                        //Match
                        objinns.lstMatchDetails = new List<MatchDetails>();
                        // Match details are re-read and stored on every innings object, not just
                        // the first.
                        foreach (DataRow r8 in ds.Tables[0].Rows)
                        {
                            MatchDetails obj = new MatchDetails();
                            obj.Tournament = r8["Tournament"].ToString();
                            obj.Format = r8["Format"].ToString();
                            obj.Toss = r8["Toss"].ToString();
                            obj.ManOfTheMatch = r8["manofthematch"].ToString();
                            obj.Venue = r8["venue"].ToString();
                            obj.Umpires = r8["UMPIRE"].ToString();
                            obj.Referee = r8["Referee"].ToString();
                            obj.Scorer = r8["MATCHSCORER"].ToString();
                            obj.BattingTeamlogo = r8["BATTINGTEAMLOGO"].ToString();
                            obj.BattingTeamName = r8["BATTINGTEAMNAME"].ToString();
                            obj.BowlingTeamlogo = r8["BOWLINGTEAMLOGO"].ToString();
                            obj.BowlingTeamName = r8["BOWLINGTEAMNAME"].ToString();
                            obj.TeamAOvers = r8["teamaovers"].ToString();
                            obj.TeamAScore = r8["teamascore"].ToString();
                            obj.TeamBOvers = r8["teambovers"].ToString();
                            obj.TeamBScore = r8["teambscore"].ToString();
                            obj.MatchResult = r8["matchresult"].ToString();
                            objinns.lstMatchDetails.Add(obj);
                        }

                        // Playing XIs, innings headers and team names are taken only from the
                        // first innings result, since they describe the whole match.
                        if (i == 1)
                        {
                            foreach (DataRow r10 in ds.Tables[1].Rows)
                            {
                                PlayingX1TeamA obj = new PlayingX1TeamA();
                                obj.TeamA = r10["TEAMA"].ToString();
                                TeamAlst.Add(obj);
                            }
                            foreach (DataRow r11 in ds.Tables[2].Rows)
                            {
                                PlayingX1TeamB obj = new PlayingX1TeamB();
                                obj.TeamB = r11["TEAMB"].ToString();
                                TeamBlst.Add(obj);
                            }
                            foreach (DataRow r12 in ds.Tables[7].Rows)
                            {
                                SCInnsDetails obj = new SCInnsDetails();
                                obj.SCTeamCode = r12["TEAMCODE"].ToString();
                                obj.SCTeamName = r12["TEAMNAME"].ToString();
                                obj.CompetitionCode = r12["COMPETITIONCODE"].ToString();
                                obj.MatchCode = r12["MATCHCODE"].ToString();
                                obj.Inningsno = r12["INNINGSNO"].ToString();
                                SCInnsDetailslst.Add(obj);
                            }
                            // Table 3 and table 4 each supply one team name, read from their first
                            // row when present.
                            if (ds.Tables[3].Rows.Count > 0)
                                objScore.TEAMNAMEA = ds.Tables[3].Rows[0]["TEAMNAME"].ToString();

                            if (ds.Tables[4].Rows.Count > 0)
                                objScore.TEAMNAMEB = ds.Tables[4].Rows[0]["TEAMNAME"].ToString();

                            objScore.firstlstFallofWickets.Add(objinns);
                            // Table 11 must hold at least one row here, because Rows[0] on an
                            // empty table throws.
                            objScore.MATCHNAME = ds.Tables[11].Rows[0][0].ToString();
                        }

                        if (i == 2)
                            objScore.secondlstFallofWickets.Add(objinns);
                        if (i == 3)
                            objScore.thirdlstFallofWickets.Add(objinns);
                        if (i == 4)
                            objScore.fouthlstFallofWickets.Add(objinns);
                    }

                    // The accumulated lists are attached only after the loop completes, so an
                    // exception in any innings returns nothing.
                    objScore.lstPlayingX1TeamA = TeamAlst;
                    objScore.lstPlayingX1TeamB = TeamBlst;
                    objScore.lstBowler = SCBowlingDetalslst;
                    objScore.lstSCInnsDetails = SCInnsDetailslst;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            return CommonUtils.WriteJson(objScore);
        }

        #region WagonWheeldata

        /// <summary>
        /// Get WagonWheelData 
        /// </summary>
        /// <returns> position {"WWX1":"144","WWX2":"180","WWY1":"172","WWY2":"157","Colour":"#76FF7F","Runs":"0"},{"WWX1":"117","WWX2":"48",WWY1":"202","WWY2":"368","Colour":"#76FF7F","Runs":"2"}</returns>

        public Stream GETSCORECARDBATTINGSPIDERWAGONWHEEL(string PLAYERCODE, string MATCHCODE, string Inngs)
        {
            // Returns wagon-wheel line coordinates for one player, match and innings. Table 0 of
            // SP_APT_SCORECARD_WAGONWHEELVALUES gives the batting list as stored. Table 1 gives
            // the bowling list, with end X mirrored for rows marked LEFT.
            try
            {
                using (SqlConnection con = new SqlConnection(this.ConMatchCenter))
                {
                    SpiderWagonWheel objwagonwheel = new SpiderWagonWheel();

                    List<SpiderWagonWheelValues> spiderWagonWheelValues = new List<SpiderWagonWheelValues>();

                    List<SpiderWagonWheelValues> bowlingspiderWagonWheelValues = new List<SpiderWagonWheelValues>();

                    SqlCommand cmd = new SqlCommand("SP_APT_SCORECARD_WAGONWHEELVALUES", con);
                    cmd.Parameters.Add("@STRIKERCODE", System.Data.SqlDbType.NVarChar).Value = PLAYERCODE;
                    // The competition code is always sent empty; only striker, match and innings
                    // vary per call.
                    cmd.Parameters.Add("@COMPETITIONCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@MATCHCODE", System.Data.SqlDbType.NVarChar).Value = MATCHCODE;
                    cmd.Parameters.Add("@INNINGSNO", System.Data.SqlDbType.NVarChar).Value = Inngs;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill opens and closes the connection itself around the query.
                    da.Fill(ds);
                    foreach (DataRow rowsbat in ds.Tables[0].Rows)
                    {
                        // BattingStyle is set from the first row on every iteration, so it is the
                        // same value each time. It is left unset when table 0 has no rows.
                        objwagonwheel.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();

                        SpiderWagonWheelValues objSpiderWagonWheelValues = new SpiderWagonWheelValues();
                        objSpiderWagonWheelValues.WWX1 = rowsbat["WWX1"].ToString();
                        objSpiderWagonWheelValues.WWX2 = rowsbat["WWX2"].ToString();
                        objSpiderWagonWheelValues.WWY1 = rowsbat["WWY1"].ToString();
                        objSpiderWagonWheelValues.WWY2 = rowsbat["WWY2"].ToString();
                        objSpiderWagonWheelValues.Colour = rowsbat["COLOUR"].ToString();
                        objSpiderWagonWheelValues.Runs = rowsbat["RUNS"].ToString();
                        objSpiderWagonWheelValues.SectorregionCode = rowsbat["SECTORREGIONCODE"].ToString();
                        spiderWagonWheelValues.Add(objSpiderWagonWheelValues);
                    }
                    foreach (DataRow rowsbowl in ds.Tables[1].Rows)
                    {
                        // WWX2 must parse as a decimal under the current culture or
                        // Convert.ToDecimal throws.
                        decimal wwxvalue = Convert.ToDecimal(rowsbowl["WWX2"].ToString());

                        // For LEFT rows the end X is reflected about 161: both branches reduce to
                        // 322 minus x. Example: 200 becomes 122, and 100 becomes 222.
                        if (rowsbowl["BATTINGSTYLE1"].ToString() == "LEFT")
                        {
                            if (wwxvalue > Convert.ToDecimal(161))
                                wwxvalue = Convert.ToDecimal(161) - (wwxvalue - Convert.ToDecimal(161));
                            else
                                wwxvalue = Convert.ToDecimal(161) + (Convert.ToDecimal(161) - wwxvalue);

                        }

                        SpiderWagonWheelValues objSpiderWagonWheelValues = new SpiderWagonWheelValues();
                        objSpiderWagonWheelValues.WWX1 = rowsbowl["WWX1"].ToString();
                        // Only the end X is replaced with the reflected value. WWX1 and both Y
                        // values are passed through unchanged.
                        objSpiderWagonWheelValues.WWX2 = wwxvalue.ToString();
                        objSpiderWagonWheelValues.WWY1 = rowsbowl["WWY1"].ToString();
                        objSpiderWagonWheelValues.WWY2 = rowsbowl["WWY2"].ToString();
                        objSpiderWagonWheelValues.Colour = rowsbowl["COLOUR"].ToString();
                        objSpiderWagonWheelValues.Runs = rowsbowl["RUNS"].ToString();
                        objSpiderWagonWheelValues.SectorregionCode = rowsbowl["SECTORREGIONCODE"].ToString();
                        bowlingspiderWagonWheelValues.Add(objSpiderWagonWheelValues);
                    }
                    // Both lists are assigned even when empty, so the JSON always carries both
                    // arrays.
                    objwagonwheel.BowlingSpiderWagonWheelValues = bowlingspiderWagonWheelValues;
                    objwagonwheel.BattingSpiderWagonWheelValues = spiderWagonWheelValues;
                    return CommonUtils.WriteJson(objwagonwheel);
                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Returns pitch-map points for one batsman, match and innings. The striker code is filled
        /// and the bowler code is sent empty. Table 0 rows go to the batting list and table 1 rows
        /// go to the bowling list, with coordinates copied as text.
        /// </summary>
        public Stream FETCH_SCORECARD_PITCHMAP(string PLAYERCODE, string MATCHCODE, string Inngs)
        {

            PitchMap objpitchmap = new PitchMap();
            objpitchmap.PitchMapValuesBatting = new List<PitchMapValues>();
            objpitchmap.PitchMapValuesBowling = new List<PitchMapValues>();
            List<PitchMapValues> pitchmapvalues = new List<PitchMapValues>();
            List<PitchMapValues> bowlpitchmapvalues = new List<PitchMapValues>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.ConMatchCenter))
                {
                    Status objstatus = new Status();
                    SqlCommand cmd = new SqlCommand("SP_APT_SCORECARD_PITCHMAPVALUES", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@STRIKERCODE", System.Data.SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@BOWLERCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@MATCHCODE", System.Data.SqlDbType.NVarChar).Value = MATCHCODE;
                    cmd.Parameters.Add("@INNINGSNO", System.Data.SqlDbType.NVarChar).Value = Inngs;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    

                    // BattingStyle comes from the first batting row, but the bowling loop below
                    // overwrites it. The final value is therefore RIGHT whenever table 1 has any
                    // rows.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        objpitchmap.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();

                        PitchMapValues objPitchMapValues = new PitchMapValues();
                        objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                        objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                        objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                        objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                        objPitchMapValues.Colour = dr["COLOUR"].ToString();
                        objPitchMapValues.Runs = dr["RUNS"].ToString();
                        pitchmapvalues.Add(objPitchMapValues);
                    }
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        // Set on every bowling row. Unlike the bowling method below, no
                        // coordinates are mirrored here.
                        objpitchmap.BattingStyle = "RIGHT";

                        PitchMapValues objPitchMapValues = new PitchMapValues();
                        objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                        objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                        objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                        objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                        objPitchMapValues.Colour = dr["COLOUR"].ToString();
                        objPitchMapValues.Runs = dr["RUNS"].ToString();
                        bowlpitchmapvalues.Add(objPitchMapValues);
                    }
                    objpitchmap.PitchMapValuesBatting = pitchmapvalues;
                    objpitchmap.PitchMapValuesBowling = bowlpitchmapvalues;
                    return CommonUtils.WriteJson(objpitchmap);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same procedure as FETCH_SCORECARD_PITCHMAP, but with the player passed as bowler code
        /// and the striker code empty, so the result sets are keyed by the bowler instead.
        /// </summary>
        public Stream FETCH_SCORECARD_PITCHMAP_BOWLING(string PLAYERCODE, string MATCHCODE, string Inngs)
        {

            PitchMap objpitchmap = new PitchMap();
            objpitchmap.PitchMapValuesBatting = new List<PitchMapValues>();
            objpitchmap.PitchMapValuesBowling = new List<PitchMapValues>();
            List<PitchMapValues> pitchmapvalues = new List<PitchMapValues>();
            List<PitchMapValues> bowlpitchmapvalues = new List<PitchMapValues>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.ConMatchCenter))
                {
                    Status objstatus = new Status();
                    SqlCommand cmd = new SqlCommand("SP_APT_SCORECARD_PITCHMAPVALUES", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the bowler, match and innings parameters carry values for this call.
                    cmd.Parameters.Add("@STRIKERCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@COMPETITIONCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@BOWLERCODE", System.Data.SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@MATCHCODE", System.Data.SqlDbType.NVarChar).Value = MATCHCODE;
                    cmd.Parameters.Add("@INNINGSNO", System.Data.SqlDbType.NVarChar).Value = Inngs;
                    DataSet ds = new DataSet();
                    da.Fill(ds);


                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        objpitchmap.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                        PitchMapValues objPitchMapValues = new PitchMapValues();
                        objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                        objPitchMapValues.PMX2 = dr["PMX2"].ToString();
                        objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                        objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                        objPitchMapValues.Colour = dr["COLOUR"].ToString();
                        objPitchMapValues.Runs = dr["RUNS"].ToString();
                        pitchmapvalues.Add(objPitchMapValues);
                    }
                    // The bowling rows carry their own BATTINGSTYLE per row, which decides whether
                    // that point is mirrored.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        decimal wwxvalue = Convert.ToDecimal(dr["PMX2"].ToString());

                        // For LEFT rows PMX2 is reflected about 190, giving 380 minus x in both
                        // branches. Example: 250 becomes 130, and 150 becomes 230. PMX1 and the Y
                        // values are not changed, and PMX2 must parse as a decimal.
                        if (dr["BATTINGSTYLE"].ToString() == "LEFT")
                        {
                            if (wwxvalue > Convert.ToDecimal(190))
                                wwxvalue = Convert.ToDecimal(190) - (wwxvalue - Convert.ToDecimal(190));
                            else
                                wwxvalue = Convert.ToDecimal(190) + (Convert.ToDecimal(190) - wwxvalue);

                        }


                        // Once any bowling row exists, the payload's BattingStyle is RIGHT,
                        // whatever table 0's first row held.
                        objpitchmap.BattingStyle = "RIGHT";

                        PitchMapValues objPitchMapValues = new PitchMapValues();
                        objPitchMapValues.PMX1 = dr["PMX1"].ToString();
                        objPitchMapValues.PMX2 = wwxvalue.ToString();
                        objPitchMapValues.PMY1 = dr["PMY1"].ToString();
                        objPitchMapValues.PMY2 = dr["PMY2"].ToString();
                        objPitchMapValues.Colour = dr["COLOUR"].ToString();
                        objPitchMapValues.Runs = dr["RUNS"].ToString();
                        bowlpitchmapvalues.Add(objPitchMapValues);
                    }
                    // The lists built in the loops replace the empty ones created at the top. Both
                    // are present in the returned JSON even when a table has no rows.
                    objpitchmap.PitchMapValuesBatting = pitchmapvalues;
                    objpitchmap.PitchMapValuesBowling = bowlpitchmapvalues;
                    return CommonUtils.WriteJson(objpitchmap);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion














    }
}
