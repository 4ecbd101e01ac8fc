/*
 * Builds JSON responses for a mobile client from SQL Server stored procedures. Each method opens a
 * connection, fills a DataSet, maps rows onto contract objects and passes the result to
 * CommonUtils.WriteJson, which returns it as a Stream. GETEVENTSSCHEDULE reads from two databases:
 * events and a version check come from Connectionstring, and fixtures come from ConMatchCenter.
 * The per-match innings rows from LoadRemainingRunsDAC are rewritten in memory (target, lead or
 * deficit, declaration marks) and then joined to each fixture by MATCHCODE.
 * MOBILE_GETMYSTATSBATTING first looks up the player code in one database and then queries the
 * other. Every catch block rethrows the exception unchanged.
 */
using ALRILIX.DataContract;
using static ALRILIX.MobileDataContract.PlayerHome;
using FixturesGridValues = ALRILIX.MobileDataContract.PlayerHome.FixturesGridValues;
using FixtureTeam = ALRILIX.MobileDataContract.PlayerHome.FixtureTeam;
using FixtureOppoTeam = ALRILIX.MobileDataContract.PlayerHome.FixtureOppoTeam;
using CompetitionVal = ALRILIX.MobileDataContract.PlayerHome.CompetitionVal;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns a cumulative runs series for one innings. X holds each row's OVERS value and Y
        /// holds the running total of RUNS up to that row. For example, rows with runs 4, 7 and 2
        /// give Y values "4", "11" and "13". The result is only correct if the procedure returns
        /// rows in over order.
        /// </summary>
        public Stream GETSCORECARDCHART(string MATCHCODE,string INNGS)
        {
            // Both lists are created before any query runs, so a match with no rows still
            // serialises as two empty arrays rather than nulls.
            Scorecard scorcRres = new Scorecard();
            scorcRres.XValueslst = new List<string>();
            scorcRres.YValueslst = new List<string>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    ScoreCardVideoFilePath scorcRes = new ScoreCardVideoFilePath();
                    List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValues = new List<ScoreCardVideoFilePathValues>();
                    SqlCommand Com = new SqlCommand("SP_APT_SCORECARD_FETCHCHART", con);
                    Com.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    Com.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNGS;
                    SqlDataAdapter objDapt = new SqlDataAdapter(Com);

                    // The adapter keeps a reference to this same command, so setting the command
                    // type after the adapter is built still takes effect before Fill runs the
                    // procedure.
                    Com.CommandType = CommandType.StoredProcedure;
                    DataSet objDst = new DataSet();
                    objDapt.Fill(objDst);
                    if (objDst.Tables[0] != null)
                    {
                        List<string> xlst = new List<string>();
                        List<string> yls = new List<string>();
                        // The total is declared outside the loop so it carries from row to row;
                        // this is what makes the Y series cumulative.
                        int total = 0;
                        foreach (DataRow dr in objDst.Tables[0].Rows)
                        {

                            // Convert.ToInt32 throws on an empty or non-numeric RUNS value, and
                            // the catch block rethrows that exception to the caller.
                            total = total + Convert.ToInt32(dr["RUNS"].ToString());

                            scorcRres.XValueslst.Add(dr["OVERS"].ToString());
                            scorcRres.YValueslst.Add(total.ToString());
                        }
                    }              
                    // The return is inside the using block, so the connection is disposed only
                    // after the serialised stream has been produced.
                    return(CommonUtils.WriteJson(scorcRres));
                 
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes all six filters as NVarChar parameters to the video procedure. Each returned row
        /// becomes one entry that pairs a ball name with its video file path, with the path's
        /// extension replaced by ".mp4".
        /// </summary>
        public Stream GETSCORECARDVIDEOSFILEPATHAGAINSTPLAYER(string BATSMANCODE, string BOWLERCODE, string MATCHCODE, string INNGS, string VALUE, string TYPE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    ScoreCardVideoFilePath scorcRes = new ScoreCardVideoFilePath();
                    List<ScoreCardVideoFilePathValues> lstScoreCardVideoFilePathValues = new List<ScoreCardVideoFilePathValues>();
                    SqlCommand Com = new SqlCommand("SP_APT_SCORECARD_FETCHVIDEOSPATH_AGAINSTPLAYER", con);
                    Com.Parameters.Add("@BATSMANCODE", SqlDbType.NVarChar).Value = BATSMANCODE;
                    Com.Parameters.Add("@BOWLERCODE", SqlDbType.NVarChar).Value = BOWLERCODE;
                    Com.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                    Com.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = INNGS;
                    Com.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = VALUE;
                    Com.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;
                    SqlDataAdapter objDapt = new SqlDataAdapter(Com);

                    Com.CommandType = CommandType.StoredProcedure;
                    DataSet objDst = new DataSet();
                    objDapt.Fill(objDst);
                    if (objDst.Tables[0] != null)
                    {
                        foreach (DataRow dr in objDst.Tables[0].Rows)
                        {
                            ScoreCardVideoFilePathValues vid = new ScoreCardVideoFilePathValues();
                            // Drops the last four characters of the file name, for example
                            // "clip01.avi" becomes "clip01". A VIDEOFILE value shorter than four
                            // characters makes Remove throw ArgumentOutOfRangeException.
                            string videoPath = dr["VIDEOFILE"].ToString().Remove(dr["VIDEOFILE"].ToString().Length - 4, 4);
                            vid.VIDEOFILE = videoPath + ".mp4";
                            vid.BALLNAME = dr["BALLNAME"].ToString();
                            lstScoreCardVideoFilePathValues.Add(vid);
                        }
                    }
                    // The list is assigned even when no rows matched, so the client receives an
                    // empty array.
                    scorcRes.lstScoreCardVideoFilePathValuesRuns = lstScoreCardVideoFilePathValues;
                    return CommonUtils.WriteJson(scorcRes);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the player home screen payload. Part one reads events and compares the client's
        /// app version. Part two reads fixtures, the filter lists and per-match innings data,
        /// computes the status text for each match, and attaches score strings to each fixture. The
        /// two parts use separate connections, and the results are combined into one
        /// PlayerHomeLists object.
        /// </summary>
        public Stream GETEVENTSSCHEDULE(PlayerHomeLists Pram)
        {
            try
            {
                // The filter lists Fixs, OppoFixs and CompVal are filled only when the request has
                // no CompetitionCode; otherwise they stay empty in the response.
                PlayerHomeLists PlayerHomeList = new PlayerHomeLists();
                List<EventDetails> _EventDetails = new List<EventDetails>();
                List<FixturesGridValues> RESULTSFRMMODEL = new List<FixturesGridValues>();
                List<FixtureTeam> Fixs = new List<FixtureTeam>();
                List<FixtureOppoTeam> OppoFixs = new List<FixtureOppoTeam>();
                List<CompetitionVal> CompVal = new List<CompetitionVal>();
                using (SqlConnection objsqlconn = new SqlConnection(Connectionstring))
                {
                    // The procedure returns events in table 0 and the current version in table 1.
                    SqlCommand Com = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERHOMEEVENTS", objsqlconn);
                    Com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    Com.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    Com.Parameters.Add("@PLATFORM", SqlDbType.NVarChar).Value = Pram.platform;
                    Com.Parameters.Add("@VERSION", SqlDbType.NVarChar).Value = Pram.version;

                    SqlDataAdapter objDapt = new SqlDataAdapter(Com);
                    Com.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet objDst = new DataSet();
                    objDapt.Fill(objDst);

                    if (objDst.Tables[0] != null)
                    {
                        foreach (DataRow eventdr in objDst.Tables[0].Rows)
                        {
                            EventDetails eventdetails = new EventDetails();
                            eventdetails.EventCode = eventdr["EVENTCODE"].ToString();
                            eventdetails.EventName = eventdr["EVENTNAME"].ToString();
                            eventdetails.EventTypeCode = eventdr["EVENTTYPE"].ToString();
                            eventdetails.EventTypeDesc = eventdr["EVENTTYPEDESC"].ToString();
                            eventdetails.EventStartDate = eventdr["STARTDATE"].ToString();
                            eventdetails.EventEndDate = eventdr["ENDDATE"].ToString();
                            eventdetails.EventStartTime = eventdr["STARTTIME"].ToString();
                            eventdetails.EventEndTime = eventdr["ENDTIME"].ToString();
                            eventdetails.EventVenue = eventdr["VENUE"].ToString();
                            _EventDetails.Add(eventdetails);
                        }
                        // Compares the first row's VERSION with the client's version as an exact
                        // string. A match sets 1 and anything else sets 0. An empty table 1 makes
                        // Rows[0] throw.
                        if (objDst.Tables[1].Rows[0]["VERSION"].ToString() ==Pram.version)
                        {
                            PlayerHomeList.isLatestVersion = 1;
                        }
                        else
                            PlayerHomeList.isLatestVersion = 0;
                    }
                }
                List<FixturesGridValues> Results = new List<FixturesGridValues>();
                List<FixtureTeam> Fix = new List<FixtureTeam>();
                List<FixtureOppoTeam> OppoFix = new List<FixtureOppoTeam>();
                List<CompetitionVal> CompetitionVals = new List<CompetitionVal>();
                using (SqlConnection objsqlconn = new SqlConnection(ConMatchCenter))
                {
                    DataTable dt = new DataTable();
                    DataSet objDst = new DataSet();
                    SqlCommand Com = new SqlCommand("SP_MOBILE_APT_RESULT", objsqlconn);

                    SqlDataAdapter objDapt = new SqlDataAdapter(Com);
                    Com.CommandType = System.Data.CommandType.StoredProcedure;
                    // The team code comes from the "Teamcode" app setting. If that key is missing,
                    // ToString throws NullReferenceException.
                    Com.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    Com.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    objDst = new DataSet();

                    objDapt.Fill(objDst);
                    // With no competition code, tables 0, 1 and 3 fill the filter lists, and the
                    // first cell of table 4 supplies the competition passed to
                    // LoadRemainingRunsDAC. With a code, that code is used directly. Table 2
                    // (fixtures) is read in both cases.
                    if (string.IsNullOrEmpty(Pram.CompetitionCode))
                    {
                        foreach (DataRow drf in objDst.Tables[0].Rows)
                        {
                            FixtureTeam ff = new FixtureTeam();
                            ff.MetasubCode = drf["METASUBCODE"].ToString();
                            ff.MetasubCodeDescription = drf["METASUBCODEDESCRIPTION"].ToString();
                            Fixs.Add(ff);
                        }

                        foreach (DataRow dr1 in objDst.Tables[1].Rows)
                        {
                            FixtureOppoTeam ff = new FixtureOppoTeam();
                            ff.TEAMCODE = dr1["TEAMCODE"].ToString();
                            ff.ASSOCIATIONTEAMNAME = dr1["ASSOCIATIONTEAMNAME"].ToString();
                            ff.COMPETITIONNAME = dr1["COMPETITIONNAME"].ToString();
                            ff.ASSOCIATIONTEAMCATEGORY = dr1["ASSOCIATIONTEAMCATEGORY"].ToString();

                            OppoFixs.Add(ff);
                        }


                        foreach (DataRow drc in objDst.Tables[3].Rows)
                        {
                            CompetitionVal cc = new CompetitionVal();
                            cc.COMPETITIONCODE = drc["COMPETITIONCODE"].ToString();
                            cc.COMPETITIONNAME = drc["COMPETITIONNAME"].ToString();
                            cc.MENWOMEN = drc["MENWOMEN"].ToString();
                            CompVal.Add(cc);
                        }
                        dt = LoadRemainingRunsDAC(objDst.Tables[4].Rows[0][0].ToString());

                    }
                    else
                    {
                        dt = LoadRemainingRunsDAC(Pram.CompetitionCode);
                    }

                    // Rows in dt are edited in place. The MATCHRESULTORRUNSREQURED and runs
                    // columns set here are read later, when fixtures are matched to dt by
                    // MATCHCODE.
                    foreach (DataRow drd in dt.Rows)
                    {
                        // Match types not listed in MultiDayMatchTypes are treated as
                        // limited-overs games, which have at most two innings.
                        if (!MultiDayMatchTypes.Contains(drd["MATCHTYPE"].ToString()))
                        {
                            int InningsOneRuns = 0;
                            int InningsTwoRuns = 0;
                            int.TryParse(drd["INNINGSONERUNS"].ToString(), out InningsOneRuns);
                            int.TryParse(drd["INNINGSTWORUNS"].ToString(), out InningsTwoRuns);
                            // While the first innings is live, the text shows the target, which is
                            // first-innings runs plus one. For example, 150 gives "Runs Required
                            // 151".
                            if (drd["INNINGSNO"].ToString() == "1" && drd["INNINGSONESTATUS"].ToString() == "1")
                            {
                                drd["MATCHRESULTORRUNSREQURED"] = ("Runs Required " + (InningsOneRuns + 1));
                            }
                            else if (drd["INNINGSNO"].ToString() == "2" && drd["MATCHRESULTCODE"].ToString() == "Select")
                            {
                                // In the second innings with no result chosen, the text shows the
                                // target minus runs scored so far. For example, 151 minus 90 gives
                                // "Runs Required 61". Rows that match neither case keep the value
                                // from the database.
                                drd["MATCHRESULTORRUNSREQURED"] = ("Runs Required " + ((InningsOneRuns + 1) - InningsTwoRuns));
                            }
                        }
                        else
                        {
                            // Multi-day status text is computed only while the result code is
                            // empty or "Select"; finished matches keep the stored text.
                            if (drd["MATCHRESULTCODE"].ToString() == "" || drd["MATCHRESULTCODE"].ToString() == "Select")
                            {
                                int InningsOneRuns = 0;
                                int InningsTwoRuns = 0;
                                int InningsThreeRuns = 0;
                                int InningsFourRuns = 0;
                                int.TryParse(drd["INNINGSONERUNS"].ToString(), out InningsOneRuns);
                                int.TryParse(drd["INNINGSTWORUNS"].ToString(), out InningsTwoRuns);
                                int.TryParse(drd["INNINGSTHREERUNS"].ToString(), out InningsThreeRuns);
                                int.TryParse(drd["INNINGSFOURRUNS"].ToString(), out InningsFourRuns);
                                int FirstTeamRuns = InningsOneRuns + InningsThreeRuns;//First team [1 + 3]
                                int SecondTeamRuns = InningsTwoRuns + InningsFourRuns;//Second team [2 + 4]
                                int InningsNo = 0;
                                int OppoFollowOn = 0;
                                int.TryParse(drd["INNINGSNO"].ToString(), out InningsNo);
                                int.TryParse(drd["ISFOLLOWON"].ToString(), out OppoFollowOn);
                                string Remainingruns = "";

                                // The first innings has no opponent total to compare with, so the
                                // status text is left blank.
                                if (InningsNo == 1)
                                {
                                    Remainingruns = "";
                                }
                                else if (InningsNo == 4)//4th Innings
                                {
                                    // Without a follow-on, the chasing side is the second team.
                                    // For example, innings 300 and 200 (500) against 350 and 100
                                    // (450) gives 500 - 450 + 1, which is "51 runs to win". After
                                    // a follow-on the subtraction is reversed.
                                    Remainingruns = ((OppoFollowOn == 0 ? FirstTeamRuns - SecondTeamRuns : SecondTeamRuns - FirstTeamRuns) + 1) + " runs to win";

                                }
                                else if (OppoFollowOn == 0 && InningsNo % 2 == 0)
                                {
                                    Remainingruns = ((SecondTeamRuns - FirstTeamRuns) > 0 ? "Lead by " : "Trial by ") + Math.Abs(SecondTeamRuns - FirstTeamRuns);
                                }
                                else if (OppoFollowOn == 0 && InningsNo % 2 != 0)
                                {
                                    Remainingruns = ((FirstTeamRuns - SecondTeamRuns) > 0 ? "Lead by " : "Trial by ") + Math.Abs(FirstTeamRuns - SecondTeamRuns);
                                }
                                else if (OppoFollowOn > 0 && InningsNo % 2 == 0)
                                {
                                    Remainingruns = ((FirstTeamRuns - SecondTeamRuns) > 0 ? "Lead by " : "Trial by ") + Math.Abs(FirstTeamRuns - SecondTeamRuns);
                                }
                                else if (OppoFollowOn > 0 && InningsNo % 2 != 0)
                                {
                                    Remainingruns = ((SecondTeamRuns - FirstTeamRuns) > 0 ? "Lead by " : "Trial by ") + Math.Abs(SecondTeamRuns - FirstTeamRuns);
                                }


                                drd["MATCHRESULTORRUNSREQURED"] = Remainingruns;
                            }
                            // A declaration is marked only when fewer than 10 wickets fell and the
                            // declare flag is 1. This runs after the status arithmetic above,
                            // which parsed the runs columns before " Dec" was appended to them. A
                            // DBNull wicket or flag value makes Convert.ToInt64 throw
                            // InvalidCastException.
                            int decbyval = 0;
                            decbyval = 10;
                            if (Convert.ToInt64(drd["INNINGSONEWICKETS"]) < decbyval)
                            {
                                if (Convert.ToInt64(drd["INNINGSONEDECLARE"]) == 1)
                                {
                                    drd["INNINGSONERUNS"] = drd["INNINGSONERUNS"].ToString() + " Dec";
                                }
                            }
                            if (Convert.ToInt64(drd["INNINGSTWOWICKETS"]) < decbyval)
                            {
                                if (Convert.ToInt64(drd["INNINGSTWODECLARE"]) == 1)
                                {
                                    drd["INNINGSTWORUNS"] = drd["INNINGSTWORUNS"].ToString() + " Dec";
                                }
                            }
                            if (Convert.ToInt64(drd["INNINGSTHREEWICKETS"]) < decbyval)
                            {
                                if (Convert.ToInt64(drd["INNINGSTHREEDECLARE"]) == 1)
                                {
                                    // A third innings whose runs text is exactly "0 / 0" after
                                    // trimming is not marked as declared.
                                    if (drd["INNINGSTHREERUNS"].ToString().Trim() != "0 / 0")
                                    {
                                        drd["INNINGSTHREERUNS"] = drd["INNINGSTHREERUNS"].ToString() + " Dec";
                                    }
                                }
                            }
                        }
                    }
                    // Each fixture in table 2 is mapped, and score fields are added from the
                    // innings row in dt that has the same MATCHCODE.
                    foreach (DataRow drs in objDst.Tables[2].Rows)
                    {
                        FixturesGridValues revals = new FixturesGridValues();
                        revals.DateTime = drs["DATE"].ToString();
                        revals.TeamA = drs["TEAMANAME"].ToString();
                        revals.TeamB = drs["TEAMBNAME"].ToString();
                        revals.TeamACode = drs["TEAMACODE"].ToString();
                        revals.TeamBCode = drs["TEAMBCODE"].ToString();
                        // Backslashes are turned into forward slashes so stored paths can be used
                        // as URL paths.
                        revals.TeamALogo = drs["TEAMALOGO"].ToString().Replace("\\", "/"); ;
                        revals.TeamBLogo = drs["TEAMBLOGO"].ToString().Replace("\\", "/"); ;
                        revals.Ground = drs["GROUNDNAME"].ToString();
                        revals.GroundCode = drs["GROUNDCODE"].ToString();
                        revals.MenorWomen = drs["MENWOMEN"].ToString();
                        revals.Round = drs["ROUNDSTATUS"].ToString();
                        revals.COMPETITIONNAME = drs["COMPETITIONNAME"].ToString();
                        // The score link is prefixed with "/index.html#", so the client routes it
                        // as a fragment of that page.
                        revals.RESULTSCOREURL = "/index.html#" + drs["RESULTSCOREURL"].ToString().Replace("\\", "/"); ;
                        revals.MATCHCODE = drs["MATCHCODE"].ToString();
                        var requiredRows = dt.AsEnumerable().Where(a => a.Field<String>("MATCHCODE") == drs["MATCHCODE"].ToString());
                        int count = requiredRows.Count();
                        // CopyToDataTable throws on an empty sequence, so the rows are counted
                        // first. Only the first matching row is used.
                        if (count > 0)
                        {
                            DataTable required = dt.AsEnumerable().Where(b => b.Field<String>("MATCHCODE") == drs["MATCHCODE"].ToString()).CopyToDataTable();

                            string FIRSTINNINGSSCORE = string.Empty;
                            string SECONDINNINGSSCORE = string.Empty;
                            string THIRDINNINGSSCORE = string.Empty;
                            string FOURTHINNINGSSCORE = string.Empty;
                            string MATCHRESULTORRUNSREQURED = string.Empty;

                            // Each innings score has the form runs " /" wickets " (" overs ")".
                            // The runs value may already end in " Dec" from the rewrite above.
                            FIRSTINNINGSSCORE = EmptyRuns(required.Rows[0]["INNINGSONERUNS"].ToString()) + " /" + EmptyRuns(required.Rows[0]["INNINGSONEWICKETS"].ToString()) + " (" + EmptyOver(required.Rows[0]["INNINGSONEOVERS"].ToString()) + ")";
                            SECONDINNINGSSCORE = EmptyRuns(required.Rows[0]["INNINGSTWORUNS"].ToString()) + " /" + EmptyRuns(required.Rows[0]["INNINGSTWOWICKETS"].ToString()) + " (" + EmptyOver(required.Rows[0]["INNINGSTWOOVERS"].ToString()) + ")";
                            THIRDINNINGSSCORE = EmptyRuns(required.Rows[0]["INNINGSTHREERUNS"].ToString()) + " /" + EmptyRuns(required.Rows[0]["INNINGSTHREEWICKETS"].ToString()) + " (" + EmptyOver(required.Rows[0]["INNINGSTHREEOVERS"].ToString()) + ")";
                            FOURTHINNINGSSCORE = EmptyRuns(required.Rows[0]["INNINGSFOURRUNS"].ToString()) + " /" + EmptyRuns(required.Rows[0]["INNINGSFOURWICKETS"].ToString()) + " (" + EmptyOver(required.Rows[0]["INNINGSFOUROVERS"].ToString()) + ")";

                            // When no status text was computed or stored, TEAMSTATUS is shown
                            // instead.
                            if (!string.IsNullOrEmpty(required.Rows[0]["MATCHRESULTORRUNSREQURED"].ToString()))
                                MATCHRESULTORRUNSREQURED = required.Rows[0]["MATCHRESULTORRUNSREQURED"].ToString();
                            else
                                MATCHRESULTORRUNSREQURED = required.Rows[0]["TEAMSTATUS"].ToString();

                            revals.FIRSTINNINGSSCORE = FIRSTINNINGSSCORE;
                            revals.SECONDINNINGSSCORE = SECONDINNINGSSCORE;
                            revals.THIRDINNINGSSCORE = THIRDINNINGSSCORE;
                            revals.FOURTHINNINGSSCORE = FOURTHINNINGSSCORE;
                            revals.MATCHRESULTORRUNSREQURED = MATCHRESULTORRUNSREQURED;
                        }
                        else
                        {
                            // With no innings row, only the overs fields and the status text are
                            // set to empty; the four score fields keep whatever default the
                            // contract gives them.
                            revals.FIRSTINNINGSOVERS = string.Empty;
                            revals.SECONDINNINGSOVERS = string.Empty;
                            revals.THIRDINNINGSOVERS = string.Empty;
                            revals.FOURTHINNINGSOVERS = string.Empty;
                            revals.MATCHRESULTORRUNSREQURED = string.Empty;
                        }
                        RESULTSFRMMODEL.Add(revals);
                    }
                    // The filter lists are assigned even when empty, which happens whenever a
                    // CompetitionCode was supplied.
                    PlayerHomeList.ResultsValues = RESULTSFRMMODEL;
                    PlayerHomeList.ResultsTeams = Fixs;
                    PlayerHomeList.ResultsOppoTeams = OppoFixs;
                    PlayerHomeList.ResultsCompValues = CompVal;
                }
                // Events are attached last, after both database reads have completed without
                // throwing.
                PlayerHomeList.EventDetails = _EventDetails;
                return CommonUtils.WriteJson(PlayerHomeList);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resolves the caller's player code from CLIENTCODE and USERREFCODE. Only if a mapping row
        /// exists does it query batting stats on the match centre database, using a second
        /// connection opened while the first is still open. With no mapping, the response holds two
        /// empty lists.
        /// </summary>
        public Stream MOBILE_GETMYSTATSBATTING(PlayerHomeLists Pram)
        {
            try
            {

                CricketPlayers CR = new CricketPlayers();

                List<PlayerDetailsListstats> PlayerDetailsLists = new List<PlayerDetailsListstats>();
                List<PlayerRecentDetailsListstats> PlayerRecentDetailsLists = new List<PlayerRecentDetailsListstats>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand Com1 = new SqlCommand("SELNORIX_MOBILE_FETCHPLAYERMAPSTATUS", con);
                    Com1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    Com1.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    SqlDataAdapter objDapt1 = new SqlDataAdapter(Com1);
                    Com1.CommandType = CommandType.StoredProcedure;
                    DataSet objDst1 = new DataSet();
                    objDapt1.Fill(objDst1);
                    if (objDst1.Tables[0].Rows.Count > 0)
                    {
                        using (SqlConnection Con = new SqlConnection(ConMatchCenter))
                        {

                            SqlCommand Com = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERMYSTATS_BATTING", Con);
                            // Only the first mapping row's PLAYERCODE is used, even if the
                            // procedure returns more than one row.
                            Com.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = objDst1.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                            SqlDataAdapter objDapt = new SqlDataAdapter(Com);
                            Com.CommandType = CommandType.StoredProcedure;
                            DataSet objDst = new DataSet();
                            objDapt.Fill(objDst);

                            // Table 0 holds aggregate batting figures. THIRYS and FIFTYS are each
                            // copied into two properties, the count fields and their "part"
                            // fields.
                            foreach (DataRow dr in objDst.Tables[0].Rows)
                            {
                                PlayerDetailsListstats PlayerDetailsList = new PlayerDetailsListstats();
                                PlayerDetailsList.Matches = dr["MATCHES"].ToString();
                                PlayerDetailsList.Inns = dr["INNS"].ToString();
                                PlayerDetailsList.Balls = dr["BALLS"].ToString();
                                PlayerDetailsList.Runs = dr["RUNS"].ToString();
                                PlayerDetailsList.BatSR = dr["SR"].ToString();
                                PlayerDetailsList.NOs = dr["NOS"].ToString();
                                PlayerDetailsList.HS = dr["HS"].ToString();
                                PlayerDetailsList.BatAve = dr["AVRG"].ToString();
                                PlayerDetailsList.dotspercent = dr["DBP"].ToString();
                                PlayerDetailsList.dotsfreq = dr["DBF"].ToString();
                                PlayerDetailsList.ones = dr["ONES"].ToString();
                                PlayerDetailsList.Fours = dr["FOURS"].ToString();
                                PlayerDetailsList.Sixs = dr["SIXES"].ToString();
                                PlayerDetailsList.boundariespercent = dr["BDRY"].ToString();
                                PlayerDetailsList.boundaryfrequency = dr["BDRYFREQ"].ToString();
                                PlayerDetailsList.thirties = dr["THIRYS"].ToString();
                                PlayerDetailsList.fifties = dr["FIFTYS"].ToString();
                                PlayerDetailsList.thirtiespart = dr["THIRYS"].ToString();
                                PlayerDetailsList.fiftiespart = dr["FIFTYS"].ToString();
                                PlayerDetailsList.hunderds = dr["CENTS"].ToString();
                                PlayerDetailsLists.Add(PlayerDetailsList);

                            }
                            // Table 1 holds recent innings. Each entry is stamped with the
                            // resolved player code, because the row itself is not read for one.
                            foreach (DataRow dr in objDst.Tables[1].Rows)
                            {
                                PlayerRecentDetailsListstats PlayerRecentDetailsList = new PlayerRecentDetailsListstats();
                                PlayerRecentDetailsList.MatchCode = dr["MATCHCODE"].ToString();
                                PlayerRecentDetailsList.MatchDate = dr["MATCHDATE"].ToString();
                                PlayerRecentDetailsList.Balls = dr["BALLS"].ToString();
                                PlayerRecentDetailsList.Runs = dr["RUNS"].ToString();
                                PlayerRecentDetailsList.TeamPhoto = dr["TEAMPHOTOLINK"].ToString().Replace("\\", "/");
                                PlayerRecentDetailsList.OppTeamCode = dr["TEAMCODE"].ToString();
                                PlayerRecentDetailsList.OppTeamName = dr["TEAMNAME"].ToString();
                                PlayerRecentDetailsList.GroundName = dr["GROUNDNAME"].ToString();
                                PlayerRecentDetailsList.InnsNo = dr["INNINGSNO"].ToString();
                                PlayerRecentDetailsList.PlayerCode = objDst1.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                                PlayerRecentDetailsList.Condition = dr["CONDITION"].ToString();
                                PlayerRecentDetailsLists.Add(PlayerRecentDetailsList);
                            }
                        }
                    }
                }
                // Both lists are assigned unconditionally, so the JSON always contains the two
                // arrays, which are empty when no player was mapped.
                CR.PlayerDetailsList = PlayerDetailsLists;
                CR.PlayerRecentDetailsList = PlayerRecentDetailsLists;

                return CommonUtils.WriteJson(CR);

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
