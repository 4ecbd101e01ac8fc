/*
 * Serves three stream-returning endpoints backed by SQL Server stored procedures, each turning
 * result tables into a data-contract object and handing it to CommonUtils.WriteJson.
 * ASSESSMENTENTRYCHECKINFERENCE compares a submitted value with one range row and yields at most
 * one coloured flag. FETCHFIXTURES maps four result tables directly into a Fixtures object.
 * FETCHRESULT does the same for teams and competitions. For each distinct competition in its
 * ground table, it then loads score rows through LoadRemainingRunsDAC, rewrites their progress
 * text in place, and joins them onto that competition's fixture rows by team codes. EmptyRuns and
 * EmptyOver fill blanks when innings scores are formatted.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using ALRILIX.DataContract;
using System.ServiceModel.Web;

#endregion

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Reads the range settings for the given client, user, test and player codes and
        /// classifies Pram.Value against the first returned row only. When the call returns,
        /// lstTeamRanges is empty if the procedure gave no rows, and otherwise holds exactly one
        /// TestROMRanges.
        /// </summary>
        public Stream ASSESSMENTENTRYCHECKINFERENCE(AssessmentTestBasis_Column Pram)
        {
            // Response and its list are created before the query so that an empty result still
            // produces an empty lstTeamRanges rather than a null list.
            var Response = new TestROM();
            Response.lstTeamRanges = new List<TestROMRanges>();
            var _minTH = new List<string>();
            
            try
            {
                using (var con = new SqlConnection(Connectionstring))
                {
                    // All four codes are sent as NVarChar. The procedure must return at least one
                    // table, since Tables[0] is read without a count check.
                    var cmd = new SqlCommand("SELNORIX_ASSESSMENT_CHECKINFERENCE", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = Pram.Testcode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.Player;
                    var adapt = new SqlDataAdapter(cmd);
                    // A timeout of 0 lets the procedure run with no time limit. The adapter opens
                    // and closes the connection itself during Fill, because it is never opened
                    // here.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    var ResultDataSet = new DataSet();
                    adapt.Fill(ResultDataSet);

                    if (ResultDataSet != null)
                    {
                        if (ResultDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Both bounds are converted whatever the RANGE kind, so a null
                            // MINRANGE or MAXRANGE throws here and the exception goes to the catch
                            // below.
                            var Minrange = Convert.ToDecimal(ResultDataSet.Tables[0].Rows[0]["MINRANGE"]);
                            var Maxrange = Convert.ToDecimal(ResultDataSet.Tables[0].Rows[0]["MAXRANGE"]);
                            var objRom = new TestROMRanges();
                            // RANGE is matched by exact, case-sensitive string comparison against
                            // a fixed set of words.
                            if (ResultDataSet.Tables[0].Rows[0]["RANGE"].ToString() == "between")
                            {
                                // Bounds are inclusive: with MINRANGE 10 and MAXRANGE 20, both 10
                                // and 20 count as in range, and all four colour and description
                                // strings are blanked.
                                if (Pram.Value >= Minrange && Pram.Value <= Maxrange)
                                {
                                    objRom.Mincolor = "";
                                    objRom.Maxcolor = "";
                                    objRom.Mindesc = "";
                                    objRom.Maxdesc = "";
                                }
                                else if (Pram.Value < Minrange)
                                {
                                    // Below the minimum, the first letter of Pram.Side is appended
                                    // in parentheses, e.g. MINDESCRIPTION "Low" with Side "Left"
                                    // gives "Low(L)". Side must be non-empty here or Substring
                                    // throws.
                                    objRom.Mincolor = ResultDataSet.Tables[0].Rows[0]["MINCOLOR"].ToString();
                                    objRom.Mindesc = ResultDataSet.Tables[0].Rows[0]["MINDESCRIPTION"] +
                                                     "(" + Pram.Side.Substring(0, 1) + ")";
                                }
                                else if (Pram.Value > Maxrange)
                                {
                                   
                                    // Above the maximum, the MAX column values are written into
                                    // the Mincolor and Mindesc fields, so callers read one
                                    // colour/description pair for either direction.
                                    objRom.Mincolor = ResultDataSet.Tables[0].Rows[0]["MAXCOLOR"].ToString();
                                    objRom.Mindesc = ResultDataSet.Tables[0].Rows[0]["MAXDESCRIPTION"] +
                                                     "(" + Pram.Side.Substring(0, 1) + ")";


                                }
                            }
                            else if (ResultDataSet.Tables[0].Rows[0]["RANGE"].ToString() == "lessthan")
                            {
                                if (Pram.Value <= Minrange)
                                {
                                }
                                else
                                {
                                }
                            }
                            else if (ResultDataSet.Tables[0].Rows[0]["RANGE"].ToString() == "greaterthan")
                            {
                                if (Pram.Value >= Minrange)
                                {
                                    
                                }
                                else
                                {
                                }
                            }
                            else if (ResultDataSet.Tables[0].Rows[0]["RANGE"].ToString() == "equalto")
                            {
                                if (Pram.Value == Minrange)
                                {
                                    
                                }
                                else
                                {
                                  
                                }
                            }
                            else if (ResultDataSet.Tables[0].Rows[0]["RANGE"].ToString() == "default")
                            {
                                // The default kind uses the same inclusive bounds as between, but
                                // ignores the row's colour and description columns in favour of
                                // fixed text.
                                if (Pram.Value >= Minrange && Pram.Value <= Maxrange)
                                {
                                    objRom.Mincolor = "";
                                    objRom.Maxcolor = "";
                                    objRom.Mindesc = "";
                                    objRom.Maxdesc = "";
                                }
                                else if (Pram.Value < Minrange)
                                {
                                    
                                    // With Side "Right" and a value under the minimum, Mindesc
                                    // becomes "Below Normal(R)". As above, an empty Side throws.
                                    objRom.Mincolor = "Red";
                                    objRom.Mindesc = "Below Normal" + "(" + Pram.Side.Substring(0, 1) + ")";
                                }
                                else if (Pram.Value > Maxrange)
                                {
                                    
                                    objRom.Mincolor = "Red";
                                    objRom.Mindesc = "Above Normal" + "(" + Pram.Side.Substring(0, 1) + ")";
                                }
                            }
                            // Only the first row of the table is classified, so the list holds one
                            // entry however many rows come back.
                            Response.lstTeamRanges.Add(objRom);
                        }
                    }
                }
                // The stream is built inside the try, so a serialisation failure takes the same
                // rethrow path as a database failure.
                return CommonUtils.WriteJson(Response);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads fixtures for one team code. The procedure must return at least four tables in a
        /// fixed order: team options, opponent teams, fixture grid rows and competitions. No catch
        /// is used, so database or conversion errors reach the caller.
        /// </summary>
        public Stream FETCHFIXTURES(Fixtures fixtures)
        {
            var objFixtures = new Fixtures();
            var list = new List<FixturesGridValues>();
            var lst = new List<FixtureTeam>();
            var _lstFixtures = new List<FixtureOppoTeam>();
            var _lstCompetitionVal = new List<CompetitionVal>();
            using (var con = new SqlConnection(ConMatchCenter))
            {
                var cmd = new SqlCommand("SP_APT_FIXTURES", con) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = fixtures.TeamCode;

                var sda = new SqlDataAdapter(cmd);

                var ds = new DataSet();
                sda.Fill(ds);

                // Table 0 becomes the team option list of code and description pairs.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var objFixturesOption = new FixtureTeam();
                    objFixturesOption.MetasubCode = dr["METASUBCODE"].ToString();
                    objFixturesOption.MetasubCodeDescription = dr["METASUBCODEDESCRIPTION"].ToString();
                    lst.Add(objFixturesOption);
                }
                // Table 1 supplies opponent teams with their competition name and category.
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    var objFixturesOppoTeam = new FixtureOppoTeam();
                    objFixturesOppoTeam.TEAMCODE = dr["TEAMCODE"].ToString();
                    objFixturesOppoTeam.ASSOCIATIONTEAMNAME = dr["ASSOCIATIONTEAMNAME"].ToString();
                    objFixturesOppoTeam.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                    objFixturesOppoTeam.ASSOCIATIONTEAMCATEGORY = dr["ASSOCIATIONTEAMCATEGORY"].ToString();
                    _lstFixtures.Add(objFixturesOppoTeam);
                }
                // Table 2 rows become grid rows one for one, in the order the procedure returns
                // them.
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    var objFixturesValue = new FixturesGridValues();
                    objFixturesValue.DateTime = dr["DATE"].ToString();
                    // MATCHDATE is parsed from its string form with the current culture and
                    // reformatted; a null or unparsable value throws and aborts the whole call. In
                    // a custom format the slash and colon stand for the culture's date and time
                    // separators.
                    objFixturesValue.MatchDate = Convert.ToDateTime(dr["MATCHDATE"].ToString()).ToString("yyyy/MM/dd HH:mm:ss");
                    objFixturesValue.TeamA = dr["TEAMANAME"].ToString();
                    objFixturesValue.TeamB = dr["TEAMBNAME"].ToString();
                    objFixturesValue.TeamACode = dr["TEAMACODE"].ToString();
                    objFixturesValue.TeamBCode = dr["TEAMBCODE"].ToString();
                    objFixturesValue.TeamALogo = dr["TEAMALOGO"].ToString();
                    objFixturesValue.TeamBLogo = dr["TEAMBLOGO"].ToString();
                    objFixturesValue.Ground = dr["GROUNDNAME"].ToString();
                    objFixturesValue.GroundCode = dr["GROUNDCODE"].ToString();
                    objFixturesValue.MenorWomen = dr["MENWOMEN"].ToString();
                    objFixturesValue.Round = dr["ROUNDSTATUS"].ToString();
                    objFixturesValue.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                    // The URL is passed through as stored, whereas FETCHRESULT prefixes it with
                    // "/index.html#".
                    objFixturesValue.RESULTSCOREURL = dr["RESULTSCOREURL"].ToString();
                    objFixturesValue.MATCHCODE = dr["MATCHCODE"].ToString();

                    list.Add(objFixturesValue);
                }

                // Table 3 becomes the competition list returned alongside the grid.
                foreach (DataRow dr in ds.Tables[3].Rows)
                {
                    var objCompetitionValue = new CompetitionVal();
                    objCompetitionValue.COMPETITIONCODE = dr["COMPETITIONCODE"].ToString();
                    objCompetitionValue.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                    objCompetitionValue.MENWOMEN = dr["MENWOMEN"].ToString();

                    _lstCompetitionVal.Add(objCompetitionValue);
                }

                // The four lists are attached only after every table has been read, so an
                // exception never returns a partly filled Fixtures.
                objFixtures.lstFixturesGridValues = list;
                objFixtures.lstFixturesTeam = lst;
                objFixtures.lstFixturesOppoTeam = _lstFixtures;

                objFixtures.lstCompetitionVal = _lstCompetitionVal;
            }

            return CommonUtils.WriteJson(objFixtures);
        }

        /// <summary>
        /// Builds the results view for a team and competition and needs at least five result
        /// tables: table 2 holds fixtures, table 3 competitions and table 4 competition/ground
        /// pairs. Only table 2 rows whose competition appears in table 4 reach
        /// lstFixturesGridValues, grouped by competition in the order the distinct codes are found.
        /// </summary>
        public Stream FETCHRESULT(Fixtures Fixture)
        {
            var objFixtures = new Fixtures();

            try
            {
                var list = new List<FixturesGridValues>();
                var lst = new List<FixtureTeam>();
                var _lstFixtures = new List<FixtureOppoTeam>();
                var _lstCompetitionVal = new List<CompetitionVal>();
                var _lstResultSummary = new List<CompetitionVal>();
                // _dtRemainingRuns is replaced for each competition in the loop below and then
                // queried by the inner fixture loop. It therefore holds the current competition's
                // score rows while that competition's fixtures are mapped.
                var _dtRemainingRuns = new DataTable();
                var _ds = new DataSet();
               
               
                using (var con = new SqlConnection(ConMatchCenter))
                {
                    // Unlike the assessment query and the score loaders, this command keeps the
                    // default command timeout.
                    var cmd = new SqlCommand("SP_APT_RESULT", con) {CommandType = CommandType.StoredProcedure};
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Fixture.TeamCode;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Fixture.Competitioncode;

                    var sda = new SqlDataAdapter(cmd);
                    _ds = new DataSet();
                    sda.Fill(_ds);


                    foreach (DataRow dr in _ds.Tables[0].Rows)
                    {
                        var objFixturesOption = new FixtureTeam();
                        objFixturesOption.MetasubCode = dr["METASUBCODE"].ToString();
                        objFixturesOption.MetasubCodeDescription = dr["METASUBCODEDESCRIPTION"].ToString();
                        lst.Add(objFixturesOption);
                    }
                    // Opponent rows here also carry GROUND, which FETCHFIXTURES does not read.
                    foreach (DataRow dr in _ds.Tables[1].Rows)
                    {
                        var objFixturesOppoTeam = new FixtureOppoTeam();
                        objFixturesOppoTeam.TEAMCODE = dr["TEAMCODE"].ToString();
                        objFixturesOppoTeam.ASSOCIATIONTEAMNAME = dr["ASSOCIATIONTEAMNAME"].ToString();
                        objFixturesOppoTeam.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                        objFixturesOppoTeam.ASSOCIATIONTEAMCATEGORY = dr["ASSOCIATIONTEAMCATEGORY"].ToString();
                        objFixturesOppoTeam.GROUND = dr["GROUND"].ToString();
                        _lstFixtures.Add(objFixturesOppoTeam);
                    }

                   
                   
                  
                    // Table 3 supplies the competition list with season, match type, ground and
                    // team fields.
                    foreach (DataRow dr in _ds.Tables[3].Rows)
                    {
   

                        var objCompetitionValue = new CompetitionVal();
                        objCompetitionValue.COMPETITIONCODE = dr["COMPETITIONCODE"].ToString();
                        objCompetitionValue.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                        objCompetitionValue.MENWOMEN = dr["MENWOMEN"].ToString();
                        objCompetitionValue.SEASONYEAR = dr["SEASON"].ToString();
                        objCompetitionValue.MATCHTYPE = dr["MATCHTYPE"].ToString();
                        objCompetitionValue.GROUNDCODE = dr["GROUNDCODE"].ToString();

                        objCompetitionValue.TEAMCODE = dr["TEAMCODE"].ToString();
                        objCompetitionValue.TEAMNAME = dr["TEAMNAME"].ToString();

                        _lstCompetitionVal.Add(objCompetitionValue);
                    }
                    // Table 4 becomes lstGROUND; the same table also drives the per-competition
                    // loop below.
                    foreach (DataRow dr in _ds.Tables[4].Rows)
                    {
                        var objCompetitionValue = new CompetitionVal();
                        objCompetitionValue.COMPETITIONCODE = dr["COMPETITIONCODE"].ToString();
                        objCompetitionValue.GROUNDCODE = dr["GROUNDCODE"].ToString();
                        objCompetitionValue.GROUNDNAME = dr["GROUNDNAME"].ToString();

                        _lstResultSummary.Add(objCompetitionValue);
                    }
                    
                    var _FixturesCompDataView = new DataView(_ds.Tables[4]);
                    // ToTable(true, ...) keeps only distinct COMPETITIONCODE values, so each
                    // competition's scores are loaded once even when it appears in several table 4
                    // rows.
                    var _FixturesToTable = _FixturesCompDataView.ToTable(true, "COMPETITIONCODE");

                    for (int _i = 0; _i < _FixturesToTable.Rows.Count; _i++)
                    {
                        // This is one database round trip per distinct competition. On failure
                        // LoadRemainingRunsDAC returns an empty table, so that competition's
                        // fixtures get no scores instead of an error.
                        _dtRemainingRuns = LoadRemainingRunsDAC(_FixturesToTable.Rows[_i]["COMPETITIONCODE"].ToString());

                        foreach (DataRow dr in _dtRemainingRuns.Rows)
                        {
                            // Match types not in MultiDayMatchTypes take the two-innings path.
                            // Their runs are parsed with TryParse, so blank or non-numeric values
                            // count as 0.
                            if (!MultiDayMatchTypes.Contains(dr["MATCHTYPE"].ToString()))
                            {
                                var FI_Innings_1 = 0;
                                var FI_Innings_2 = 0;
                                
                                int.TryParse(dr["INNINGSONERUNS"].ToString(), out FI_Innings_1);
                                int.TryParse(dr["INNINGSTWORUNS"].ToString(), out FI_Innings_2);

                                // After the first innings is complete (INNINGSONESTATUS "1"), the
                                // target is first-innings runs plus one: 150 gives "Runs Required
                                // 151".
                                if (dr["INNINGSNO"].ToString() == "1" &&
                                    dr["INNINGSONESTATUS"].ToString() == "1")
                                {

                                    dr["MATCHRESULTORRUNSREQURED"] = "Runs Required " + (FI_Innings_1 + 1);
                                }
                                else if (dr["INNINGSNO"].ToString() == "2" &&
                                         dr["MATCHRESULTCODE"].ToString() == "Select")
                                {
                                    // During the second innings with no result chosen, the text
                                    // counts down: 150 and 90 give (150 + 1) - 90 = 61. Rows
                                    // matching neither case keep whatever text the procedure
                                    // supplied.
                                    dr["MATCHRESULTORRUNSREQURED"] = "Runs Required " + ((FI_Innings_1 + 1) -
                                                                                         FI_Innings_2).ToString();
                                }

                            }
                            else
                            {
                                // Multi-day rows only get progress text while MATCHRESULTCODE is
                                // blank or "Select"; other rows keep the stored text.
                                if (dr["MATCHRESULTCODE"].ToString() == "" ||
                                    dr["MATCHRESULTCODE"].ToString() == "Select")
                                {

                                    var FI_Innings_1 = 0;
                                    var FI_Innings_2 = 0;
                                    var FI_Innings_3 = 0;
                                    var FI_Innings_4 = 0;

                                    int.TryParse(dr["INNINGSONERUNS"].ToString(), out FI_Innings_1);
                                    int.TryParse(dr["INNINGSTWORUNS"].ToString(), out FI_Innings_2);
                                    int.TryParse(dr["INNINGSTHREERUNS"].ToString(), out FI_Innings_3);
                                    int.TryParse(dr["INNINGSFOURRUNS"].ToString(), out FI_Innings_4);

                                    
                                    // Innings one and three are summed as one aggregate and
                                    // innings two and four as the other, e.g. 300 + 200 = 500
                                    // against 250 + 0 = 250.
                                    var Innings_1_Score = FI_Innings_1 + FI_Innings_3;
                                    var Innings_2_Score = FI_Innings_2 + FI_Innings_4;
                                    

                
    
                                    // INNINGSNO and ISFOLLOWON default to 0 when unparsable. An
                                    // INNINGSNO of 0 falls into the even-innings branches below.
                                    var InningsSelected = 0;
                                    var isFollowon = 0;

                                    int.TryParse(dr["INNINGSNO"].ToString(), out InningsSelected);
                                    int.TryParse(dr["ISFOLLOWON"].ToString(), out isFollowon);
                                    var _scProgressText = "";
                                    

                                    // During innings one there is no lead to report, so the text
                                    // is blank.
                                    if (InningsSelected == 1)
                                    {
                                        _scProgressText = "";
                                    }
                                    else if (InningsSelected == 4)
                                    {

                                        // In innings four the text is the aggregate gap plus one.
                                        // Without a follow-on, 500 - 250 + 1 gives "251 runs to
                                        // win"; with a follow-on the operands are reversed.
                                        _scProgressText = ((isFollowon == 0 ? Innings_1_Score - Innings_2_Score : Innings_2_Score - Innings_1_Score) + 1) + " runs to win";

                                    }
                                    else if (isFollowon == 0 && InningsSelected % 2 == 0)
                                    {
                                        // Even innings without a follow-on report the second
                                        // aggregate against the first. With 180 against 200 the
                                        // difference is -20, giving "Trial by 20". A tie also
                                        // takes the second word, with a count of 0.
                                        _scProgressText = ((Innings_2_Score - Innings_1_Score) > 0
                                                              ? "Lead by "
                                                              : "Trial by ") + Math.Abs(Innings_2_Score - Innings_1_Score);
                                    }
                                    else if (isFollowon == 0 && InningsSelected % 2 != 0)
                                    {
                                        // Odd innings after the first, without a follow-on, use
                                        // the first aggregate minus the second. With 420 against
                                        // 380 the text is "Lead by 40".
                                        _scProgressText = ((Innings_1_Score - Innings_2_Score) > 0
                                                              ? "Lead by "
                                                              : "Trial by ") + Math.Abs(Innings_1_Score - Innings_2_Score);
                                    }
                                    else if (isFollowon > 0 && InningsSelected % 2 == 0)
                                    {
                                        // With a follow-on the parity rule is inverted: even
                                        // innings now compare the first aggregate against the
                                        // second.
                                        _scProgressText = ((Innings_1_Score - Innings_2_Score) > 0
                                                              ? "Lead by "
                                                              : "Trial by ") + Math.Abs(Innings_1_Score - Innings_2_Score);
                                    }
                                    else if (isFollowon > 0 && InningsSelected % 2 != 0)
                                    {
                                        _scProgressText = ((Innings_2_Score - Innings_1_Score) > 0
                                                              ? "Lead by "
                                                              : "Trial by ") + Math.Abs(Innings_2_Score - Innings_1_Score);
                                    }
                                    

 


                                    // The text is written back into the score row itself. The
                                    // fixture loop below later reads it from there as
                                    // MATCHRESULTORRUNSREQURED.
                                    dr["MATCHRESULTORRUNSREQURED"] = _scProgressText;

                                }
                                // Declaration markers are applied to every multi-day row, finished
                                // or not, and only after the runs above were parsed, since a value
                                // like "250 Dec" would make TryParse yield 0. The wicket and
                                // declare columns must be non-null, as Convert.ToInt64 throws on
                                // DBNull.
                                var MinWickets = 0;
                                MinWickets = 10;
                                // An innings is marked declared only if fewer than 10 wickets fell
                                // and the declare flag is 1: 250 runs for 7 wickets with flag 1
                                // becomes "250 Dec".
                                if (Convert.ToInt64(dr["INNINGSONEWICKETS"]) < MinWickets && Convert.ToInt64(dr["INNINGSONEDECLARE"]) == 1)
                                {
                                    dr["INNINGSONERUNS"] = dr["INNINGSONERUNS"]+" Dec";
                                }
                                if (Convert.ToInt64(dr["INNINGSTWOWICKETS"]) < MinWickets && Convert.ToInt64(dr["INNINGSTWODECLARE"]) == 1)
                                {
                                    dr["INNINGSTWORUNS"] = dr["INNINGSTWORUNS"]+" Dec";
                                }
                                if (Convert.ToInt64(dr["INNINGSTHREEWICKETS"]) < MinWickets && Convert.ToInt64(dr["INNINGSTHREEDECLARE"]) == 1)
                                {
                                    if (dr["INNINGSTHREERUNS"].ToString().Trim() != "0 / 0")
                                    {
                                        dr["INNINGSTHREERUNS"] = dr["INNINGSTHREERUNS"] + " Dec";
                                    }
                                }
                            }
                        }

                        // Table 2 is rescanned once per competition, and only rows of the current
                        // competition are mapped. Because the codes from ToTable are distinct,
                        // each fixture row is added at most once.
                        foreach (DataRow dr in _ds.Tables[2].Rows)
                        {
                            var objFixturesValue = new FixturesGridValues();

                            if (dr["COMPETITIONCODE"].ToString() == _FixturesToTable.Rows[_i]["COMPETITIONCODE"].ToString())
                            {
                                objFixturesValue.DateTime = dr["DATE"].ToString();
                                objFixturesValue.TeamA = dr["TEAMANAME"].ToString();
                                objFixturesValue.TeamB = dr["TEAMBNAME"].ToString();
                                objFixturesValue.TeamACode = dr["TEAMACODE"].ToString();
                                objFixturesValue.TeamBCode = dr["TEAMBCODE"].ToString();
                                objFixturesValue.TeamALogo = dr["TEAMALOGO"].ToString();
                                objFixturesValue.TeamBLogo = dr["TEAMBLOGO"].ToString();
                                objFixturesValue.Ground = dr["GROUNDNAME"].ToString().TrimEnd();
                                objFixturesValue.GroundCode = dr["GROUNDCODE"].ToString();
                                objFixturesValue.MenorWomen = dr["MENWOMEN"].ToString();
                                objFixturesValue.Round = dr["ROUNDSTATUS"].ToString();
                                objFixturesValue.COMPETITIONNAME = dr["COMPETITIONNAME"].ToString();
                                // The stored value is turned into a fragment link by prefixing
                                // "/index.html#".
                                objFixturesValue.RESULTSCOREURL = "/index.html#" + dr["RESULTSCOREURL"];
                                objFixturesValue.MATCHCODE = dr["MATCHCODE"].ToString();
                                objFixturesValue.GROUNDCODE1 = dr["GROUNDCODE1"].ToString();
                                objFixturesValue.MATCHTYPE = dr["MATCHTYPE"].ToString();
                                objFixturesValue.COMPETITIONCODE = dr["COMPETITIONCODE"].ToString();
                                objFixturesValue.SEASON = dr["SEASON"].ToString();

                                // Score rows are matched to the fixture by competition and both
                                // team codes. The count is taken first because CopyToDataTable
                                // throws on an empty sequence.
                                int TeamNumber = _dtRemainingRuns.AsEnumerable().Where(a => (a.Field<string>("COMPETITIONCODE") == _FixturesToTable.Rows[_i]["COMPETITIONCODE"].ToString()) && (a.Field<string>("TEAMACODE") == dr["TEAMACODE"].ToString()) && (a.Field<string>("TEAMBCODE") == dr["TEAMBCODE"].ToString())).Count();

                                if (TeamNumber > 0)
                                {
                                    // When several score rows match, only the first is used below.
                                    System.Data.DataTable _dtScoreCard = _dtRemainingRuns.AsEnumerable().Where(a => (a.Field<string>("COMPETITIONCODE") == _FixturesToTable.Rows[_i]["COMPETITIONCODE"].ToString()) && (a.Field<string>("TEAMACODE") == dr["TEAMACODE"].ToString()) && (a.Field<string>("TEAMBCODE") == dr["TEAMBCODE"].ToString())).CopyToDataTable();

                                    string FirstInningsScore = string.Empty;
                                    string SecondInningsScore = string.Empty;
                                    string ThirdInningsScore = string.Empty;
                                    string FourthInningsScore = string.Empty;
                                    string MatchResult = string.Empty;

                                    // Each innings is formatted as runs, wickets and overs with
                                    // blanks filled in: runs "120", wickets "" and overs "" give
                                    // "120 /0 (0.0 Ov)". Runs may already carry the " Dec" marker
                                    // added above.
                                    FirstInningsScore = EmptyRuns(_dtScoreCard.Rows[0]["INNINGSONERUNS"].ToString()) + " /" + EmptyRuns(_dtScoreCard.Rows[0]["INNINGSONEWICKETS"].ToString()) + " (" + EmptyOver(_dtScoreCard.Rows[0]["INNINGSONEOVERS"].ToString()) + ")";
                                    SecondInningsScore = EmptyRuns(_dtScoreCard.Rows[0]["INNINGSTWORUNS"].ToString()) + " /" + EmptyRuns(_dtScoreCard.Rows[0]["INNINGSTWOWICKETS"].ToString()) + " (" + EmptyOver(_dtScoreCard.Rows[0]["INNINGSTWOOVERS"].ToString()) + ")";
                                    ThirdInningsScore = EmptyRuns(_dtScoreCard.Rows[0]["INNINGSTHREERUNS"].ToString()) + " /" + EmptyRuns(_dtScoreCard.Rows[0]["INNINGSTHREEWICKETS"].ToString()) + " (" + EmptyOver(_dtScoreCard.Rows[0]["INNINGSTHREEOVERS"].ToString()) + ")";
                                    FourthInningsScore = EmptyRuns(_dtScoreCard.Rows[0]["INNINGSFOURRUNS"].ToString()) + " /" + EmptyRuns(_dtScoreCard.Rows[0]["INNINGSFOURWICKETS"].ToString()) + " (" + EmptyOver(_dtScoreCard.Rows[0]["INNINGSFOUROVERS"].ToString()) + ")";

                                    // The computed progress or result text is used first; when it
                                    // is empty, the row's TEAMSTATUS is shown instead.
                                    if (!string.IsNullOrEmpty(_dtScoreCard.Rows[0]["MATCHRESULTORRUNSREQURED"].ToString()))
                                        MatchResult = _dtScoreCard.Rows[0]["MATCHRESULTORRUNSREQURED"].ToString();
                                    else
                                        MatchResult = _dtScoreCard.Rows[0]["TEAMSTATUS"].ToString();

                                    objFixturesValue.FIRSTINNINGSSCORE = FirstInningsScore;
                                    objFixturesValue.SECONDINNINGSSCORE = SecondInningsScore;
                                    objFixturesValue.THIRDINNINGSSCORE = ThirdInningsScore;
                                    objFixturesValue.FOURTHINNINGSSCORE = FourthInningsScore;
                                    objFixturesValue.MATCHRESULTORRUNSREQURED = MatchResult;
                                }
                                else
                                {
                                    // Without a matching score row the fixture is still listed,
                                    // with an empty result text.
                                    objFixturesValue.FIRSTINNINGSOVERS = string.Empty;
                                    objFixturesValue.SECONDINNINGSOVERS = string.Empty;
                                    objFixturesValue.THIRDINNINGSOVERS = string.Empty;
                                    objFixturesValue.FOURTHINNINGSOVERS = string.Empty;
                                    objFixturesValue.MATCHRESULTORRUNSREQURED = string.Empty;

                                }

                                list.Add(objFixturesValue);
                            }
                        }
                    }

                    // The response is assembled only after all competitions are processed, and any
                    // exception is rethrown, so a partial result is never returned.
                    objFixtures.lstFixturesGridValues = list;
                    objFixtures.lstFixturesTeam = lst;

                    objFixtures.lstFixturesOppoTeam = _lstFixtures;

                    objFixtures.lstCompetitionVal = _lstCompetitionVal;
                    objFixtures.lstGROUND = _lstResultSummary;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return CommonUtils.WriteJson(objFixtures);
        }

        /// <summary>
        /// Appends " Ov" to an overs value, using "0.0 Ov" when it is null or empty. A
        /// whitespace-only value is not treated as empty.
        /// </summary>
        private string EmptyOver(string Over)
        {
            if (string.IsNullOrEmpty(Over))
                return "0.0 Ov";

            return Over+" Ov";
        }
        /// <summary>
        /// Returns "0" for a null or empty runs or wickets value and the input unchanged otherwise.
        /// </summary>
        private string EmptyRuns(string Runs)
        {
            if (string.IsNullOrEmpty(Runs))
                return "0";

            return Runs;
        }

        /// <summary>
        /// Fetches score rows for one competition code as the first table of SP_APT_RESULTSCORES.
        /// Any exception, including a result with no tables, is caught, and the method then returns
        /// the empty, column-less DataTable created at the start.
        /// </summary>
        public DataTable LoadRemainingRunsDAC(string Comp)
        {
            DataTable _dt = new DataTable();
            
            try
            {
                using (var con = new SqlConnection(ConMatchCenter))
                {
                    var cmd = new SqlCommand("SP_APT_RESULTSCORES", con);
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Comp;
                    cmd.CommandType = CommandType.StoredProcedure;
                    var _sda = new SqlDataAdapter(cmd);
                    // The connection is opened here, so Fill leaves it open and the using block
                    // closes it.
                    con.Open();
                    var _ds = new DataSet();
                    _sda.Fill(_ds);
                    if (_ds != null)
                    {
                        // The returned table is the one inside _ds, and FETCHRESULT modifies its
                        // rows in place.
                        _dt = _ds.Tables[0];                       
                    }
                }
            }
            catch (Exception)
            {
              
            }
            return _dt;
        }

        /// <summary>
        /// Follows the same pattern as LoadRemainingRunsDAC but also sends the Teamcode app
        /// setting. A missing setting throws at ToString, is caught, and yields the empty table.
        /// </summary>
        public DataTable LoadScorecardDetails(string Comp)
        {
            DataTable _dt = new DataTable();

            try
            {
                using (var con = new SqlConnection(ConMatchCenter))
                {
                    var cmd = new SqlCommand("SP_APT_RESULTSCORES_SC", con);
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Comp;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    cmd.CommandType = CommandType.StoredProcedure;
                    var _sda = new SqlDataAdapter(cmd);
                    con.Open();
                    var _ds = new DataSet();
                    _sda.Fill(_ds);
                    if (_ds != null)
                    {
                        _dt = _ds.Tables[0];
                    }
                }
            }
            catch (Exception)
            {
                
            }
            return _dt;
        }


       
    }
}
