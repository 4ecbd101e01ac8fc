/*
 * Serves cricket statistics by running one stored procedure per method, copying its result sets
 * into data-contract lists and passing the filled object to CommonUtils.WriteJson, whose Stream is
 * returned. Every method opens its own connection inside a using block and fills a DataSet with
 * all the result sets the procedure yields. It then closes the connection and maps rows by fixed
 * table index and column name, turning each value into a string. The methods share no state beyond
 * the connection-string members: FETCH_LOGIN_TEAMS reads through Connectionstring, while the
 * others use ConMatchCenter. Any database or mapping exception is rethrown, so no partial response
 * is ever serialized.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Script.Serialization;
using ALRILIX.DataContract;
using System.Data.SqlClient;
using System.Web;
using System.Runtime.Serialization.Json;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds three over blocks of bowling figures for one team in one competition from
        /// SP_APT_BOWLINGOVERBLOCK. The procedure must return at least six result sets in pairs.
        /// Even indexes 0, 2 and 4 hold block aggregates mapped to BattingOverBlockResults. Odd
        /// indexes 1, 3 and 5 hold per-bowler rows mapped to Teamplayerbatting. A missing table
        /// index throws, and the exception reaches the caller.
        /// </summary>
        public Stream APT_BOWLINGOVERBLOCK(string COMPETITIONCODE, string TEAMCODE)
        {
            // One aggregate list and one per-bowler list per block. Each is assigned to the
            // response even when its table has no rows, so a successful call returns empty lists
            // rather than nulls.
            List<BattingOverBlockResults> OBOneresult = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> OBOneBblockresult = new List<Teamplayerbatting>();
            List<BattingOverBlockResults> OBTworesult = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> OBTwoBblockresult = new List<Teamplayerbatting>();
            List<BattingOverBlockResults> OBThreeresult = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> OBThreeBblockresult = new List<Teamplayerbatting>();

            // All six PP fields start as null, and a successful fill replaces every one of them
            // with a list.
            TeamMaster_DC response = new TeamMaster_DC();
            response.PPOneResult = null;
            response.PPOneBlockResult = null;
            response.PPTwoResult = null;
            response.PPTwoBlockResult = null;
            response.PPThreeResult = null;
            response.PPThreeBlockResult = null;

            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_BOWLINGOVERBLOCK", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // set up the parameters
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    // Zero removes the ADO.NET command timeout, so a slow procedure holds this
                    // request until it finishes instead of failing after the default 30 seconds.
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    // The connection is opened explicitly, so Fill leaves it open and the Close
                    // below releases it; the using block still disposes it if Fill throws.
                    con.Open();
                    DataSet ds = new DataSet();
                    // Fill loads every result set into ds.Tables in the order the procedure
                    // returns them, which is why the loops below address tables by position and
                    // not by name.
                    aptDataAdapter.Fill(ds);
                    con.Close();
                    // Rows are copied in the order the procedure returns them; nothing is sorted
                    // or filtered here.
                    foreach (DataRow drow in ds.Tables[0].Rows)
                    {
                        BattingOverBlockResults bresult = new BattingOverBlockResults();
                        // Reading a column by name throws if the procedure omits it. A database
                        // NULL becomes an empty string through DBNull.ToString, so none of these
                        // string fields ends up null.
                        bresult.Matches = drow["MATCHES"].ToString();
                        bresult.Runs = drow["RUNS"].ToString();
                        // SR, AVER and the percentage columns arrive already computed. If they are
                        // numeric, ToString formats them with the server's current culture, so 7.5
                        // may appear as 7,5 where the decimal separator is a comma.
                        bresult.StrikRate = drow["SR"].ToString();
                        bresult.RPO = drow["RPO"].ToString();
                        bresult.AVG = drow["AVER"].ToString();
                        bresult.DotBallPercent = drow["DOTSPER"].ToString();
                        bresult.BoundaryPercent = drow["BDRYPER"].ToString();
                        bresult.Wickets = drow["WICKETS"].ToString();
                        OBOneresult.Add(bresult);
                    }
                    response.PPOneResult = OBOneresult;
                    foreach (DataRow drow in ds.Tables[1].Rows)
                    {
                        Teamplayerbatting presult = new Teamplayerbatting();
                        // The bowler code goes into StrikerCode, so clients reading the block
                        // lists find the bowler identity there alongside BowlingStyle, PlayerName
                        // and PlayerPhotoLink.
                        presult.StrikerCode = drow["BOWLERCODE"].ToString();
                        presult.BowlingStyle = drow["BOWLSTYLE"].ToString();
                        presult.PlayerName = drow["PLAYERNAME"].ToString();
                        presult.PlayerPhotoLink = drow["PLAYERPHOTOLINK"].ToString();
                        presult.TotalMatches = drow["MATCHES"].ToString();
                        presult.Runs = drow["RUNS"].ToString();
                        presult.Overs = drow["OVERS"].ToString();
                        presult.Econ = drow["ECON"].ToString();
                        presult.Average = drow["AVER"].ToString();
                        presult.StrikRate = drow["SR"].ToString();
                        presult.DotBallPercent = drow["DOTSPER"].ToString();
                        presult.BoundaryPercent = drow["BDRYPER"].ToString();
                        presult.Wickets = drow["WICKETS"].ToString();
                        OBOneBblockresult.Add(presult);
                    }
                    response.PPOneBlockResult = OBOneBblockresult;
                    // Tables 2 and 3 repeat the pair layout of tables 0 and 1 for the second
                    // block, filling PPTwoResult and PPTwoBlockResult.
                    foreach (DataRow drow in ds.Tables[2].Rows)
                    {
                        BattingOverBlockResults bresult = new BattingOverBlockResults();
                        bresult.Matches = drow["MATCHES"].ToString();
                        bresult.Runs = drow["RUNS"].ToString();
                        bresult.StrikRate = drow["SR"].ToString();
                        bresult.RPO = drow["RPO"].ToString();
                        bresult.AVG = drow["AVER"].ToString();
                        bresult.DotBallPercent = drow["DOTSPER"].ToString();
                        bresult.BoundaryPercent = drow["BDRYPER"].ToString();
                        bresult.Wickets = drow["WICKETS"].ToString();
                        OBTworesult.Add(bresult);
                    }
                    response.PPTwoResult = OBTworesult;
                    foreach (DataRow drow in ds.Tables[3].Rows)
                    {
                        Teamplayerbatting presult = new Teamplayerbatting();
                        presult.StrikerCode = drow["BOWLERCODE"].ToString();
                        presult.BowlingStyle = drow["BOWLSTYLE"].ToString();
                        presult.PlayerName = drow["PLAYERNAME"].ToString();
                        presult.PlayerPhotoLink = drow["PLAYERPHOTOLINK"].ToString();
                        presult.TotalMatches = drow["MATCHES"].ToString();
                        presult.Runs = drow["RUNS"].ToString();
                        presult.Overs = drow["OVERS"].ToString();
                        presult.Econ = drow["ECON"].ToString();
                        presult.Average = drow["AVER"].ToString();
                        presult.StrikRate = drow["SR"].ToString();
                        presult.DotBallPercent = drow["DOTSPER"].ToString();
                        presult.BoundaryPercent = drow["BDRYPER"].ToString();
                        presult.Wickets = drow["WICKETS"].ToString();
                        OBTwoBblockresult.Add(presult);
                    }
                    response.PPTwoBlockResult = OBTwoBblockresult;
                    // Tables 4 and 5 complete the third block; any further result sets the
                    // procedure returns are ignored.
                    foreach (DataRow drow in ds.Tables[4].Rows)
                    {
                        BattingOverBlockResults bresult = new BattingOverBlockResults();
                        bresult.Matches = drow["MATCHES"].ToString();
                        bresult.Runs = drow["RUNS"].ToString();
                        bresult.StrikRate = drow["SR"].ToString();
                        bresult.RPO = drow["RPO"].ToString();
                        bresult.AVG = drow["AVER"].ToString();
                        bresult.DotBallPercent = drow["DOTSPER"].ToString();
                        bresult.BoundaryPercent = drow["BDRYPER"].ToString();
                        bresult.Wickets = drow["WICKETS"].ToString();
                        OBThreeresult.Add(bresult);
                    }
                    response.PPThreeResult = OBThreeresult;
                    foreach (DataRow drow in ds.Tables[5].Rows)
                    {
                        Teamplayerbatting presult = new Teamplayerbatting();
                        presult.StrikerCode = drow["BOWLERCODE"].ToString();
                        presult.BowlingStyle = drow["BOWLSTYLE"].ToString();
                        presult.PlayerName = drow["PLAYERNAME"].ToString();
                        presult.PlayerPhotoLink = drow["PLAYERPHOTOLINK"].ToString();
                        presult.TotalMatches = drow["MATCHES"].ToString();
                        presult.Runs = drow["RUNS"].ToString();
                        presult.Overs = drow["OVERS"].ToString();
                        presult.Econ = drow["ECON"].ToString();
                        presult.Average = drow["AVER"].ToString();
                        presult.StrikRate = drow["SR"].ToString();
                        presult.DotBallPercent = drow["DOTSPER"].ToString();
                        presult.BoundaryPercent = drow["BDRYPER"].ToString();
                        presult.Wickets = drow["WICKETS"].ToString();
                        OBThreeBblockresult.Add(presult);
                    }
                    response.PPThreeBlockResult = OBThreeBblockresult;
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so the response is not serialized when any step fails.
                throw ex;
            }
            // Serialization runs after the using block has disposed the connection and works only
            // on the in-memory lists.
            return CommonUtils.WriteJson(response);
        }
        /// <summary>
        /// Returns ground-level statistics for a competition and ground, optionally narrowed by
        /// team, from SP_APT_GROUND. It reads five result sets: recent matches, two toss tallies,
        /// batting scores and ground dimensions.
        /// </summary>
        public Stream APT_GROUND(string COMPETITIONCODE, string GROUNDCODE, string TEAMCODE)
        {
            List<OVBatRecentMatches> MATCHtstatstresults = new List<OVBatRecentMatches>();
            List<TossWon> Batfirsttstwon = new List<TossWon>();
            List<TossWon> Batsecondtstwon = new List<TossWon>();
            List<BattingScore> Battingscoresresults = new List<BattingScore>();
            List<GroundDimensions> Grounddimresults = new List<GroundDimensions>();
            TeamMaster_DC response = new TeamMaster_DC();
            response.OvBatRecentmatch = null;
            response.BatFirstTosswonReslts = null;
            response.BatSecondTosswonReslts = null;
            response.BattingScoreResults = null;
            response.GroundDimensionResults = null;

            // These six fields are set to null and are not filled anywhere in this method, so they
            // are always null in the ground response.
            response.BattingInnFirstResults = null;
            response.PPOneBlockResult = null;
            response.BattingInnFirstChartResults = null;
            response.BattingInnSecondResults = null;
            response.PPTwoBlockResult = null;
            response.BattingInnSecondChartResults = null;

            // A TEAMCODE made of two apostrophe characters is replaced with the literal none
            // before it reaches the procedure; every other value is passed through unchanged.
            if (TEAMCODE == "''")
            {
                TEAMCODE = "none";
            }
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_GROUND", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // set up the parameters
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@GROUNDCODE", SqlDbType.NVarChar).Value = GROUNDCODE;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    // Like APT_BOWLINGOVERBLOCK, this query has no timeout limit.
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {

                        // Table 0 gates all of the mapping. With zero recent-match rows, tables 1
                        // to 4 are never read, so a ground whose procedure output has dimensions
                        // but no matches still yields a null GroundDimensionResults.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drow in ds.Tables[0].Rows)
                            {
                                OVBatRecentMatches mresult = new OVBatRecentMatches();

                                // Each row carries both sides of one match. Unprefixed and TEAMA
                                // columns fill the AT fields, and B-prefixed and TEAMB columns
                                // fill the BT fields.
                                mresult.ATMatchCode = drow["MATCHCODE"].ToString();
                                mresult.ATMatchDate = drow["MATCHDATE"].ToString();
                                mresult.ATMatchName = drow["MATCHNAME"].ToString();
                                mresult.ATBattingTeamCode = drow["BATTINGTEAMCODE"].ToString();
                                mresult.ATInnNum = drow["INNINGSNO"].ToString();
                                mresult.ATMaxInnsTotal = drow["MAXINNSTTL"].ToString();
                                mresult.ATMaxInnsWckts = drow["MAXINNSWCKTS"].ToString();
                                // Venue comes from CITY and is shared by both sides; the row has
                                // no B counterpart for it.
                                mresult.Venue = drow["CITY"].ToString();
                                mresult.ATName = drow["TEAMANAME"].ToString();
                                mresult.ATPhoto = drow["TEAMAPHOTO"].ToString();
                                mresult.ATOvers = drow["ATOVERS"].ToString();
                                mresult.ATRR = drow["ATRR"].ToString();

                                mresult.BTMatchCode = drow["BMATCHCODE"].ToString();
                                mresult.BTMatchDate = drow["BMATCHDATE"].ToString();
                                mresult.BTMatchName = drow["BMATCHNAME"].ToString();
                                mresult.BTBattingTeamCode = drow["BBATTINGTEAMCODE"].ToString();
                                mresult.BTInnNum = drow["BINNINGSNO"].ToString();
                                mresult.BTMaxInnsTotal = drow["BMAXINNSTTL"].ToString();
                                mresult.BTMaxInnsWckts = drow["BMAXINNSWCKTS"].ToString();
                                mresult.BTName = drow["TEAMBNAME"].ToString();
                                mresult.BTPhoto = drow["TEAMBPHOTO"].ToString();
                                mresult.BTOvers = drow["BTOVERS"].ToString();
                                mresult.BTRR = drow["BTRR"].ToString();

                                MATCHtstatstresults.Add(mresult);
                            }
                            response.OvBatRecentmatch = MATCHtstatstresults;
                            // Tables 1 and 2 share the TOTAL, WON and LOSS layout and are told
                            // apart only by index. Index 1 fills BatFirstTosswonReslts and index 2
                            // fills BatSecondTosswonReslts, so a change in the procedure's output
                            // order would swap them silently.
                            foreach (DataRow drow in ds.Tables[1].Rows)
                            {
                                TossWon mresult = new TossWon();
                                mresult.Total = drow["TOTAL"].ToString();
                                mresult.Won = drow["WON"].ToString();
                                mresult.Loss = drow["LOSS"].ToString();

                                Batfirsttstwon.Add(mresult);
                            }
                            response.BatFirstTosswonReslts = Batfirsttstwon;
                            foreach (DataRow drow in ds.Tables[2].Rows)
                            {
                                TossWon mresult = new TossWon();
                                mresult.Total = drow["TOTAL"].ToString();
                                mresult.Won = drow["WON"].ToString();
                                mresult.Loss = drow["LOSS"].ToString();
                                Batsecondtstwon.Add(mresult);
                            }
                            response.BatSecondTosswonReslts = Batsecondtstwon;
                            foreach (DataRow drow in ds.Tables[3].Rows)
                            {
                                // One row holds both innings: BF-prefixed columns fill the BF
                                // fields and BS-prefixed columns fill the BS fields of the same
                                // BattingScore. The column names here are BFSCORES and BSSCORES,
                                // while SP_APT_GROUNDOVERRESULTS supplies BFASCORE and BSASCORE
                                // for the same properties.
                                BattingScore mresult = new BattingScore();

                                mresult.BFScore = drow["BFSCORES"].ToString();

                                mresult.BFAvgWonScore = drow["BFAWSCORE"].ToString();

                                mresult.BFHighScore = drow["BFHS"].ToString();

                                mresult.BFLowScore = drow["BFLS"].ToString();

                                mresult.BSScore = drow["BSSCORES"].ToString();

                                mresult.BSAvgWonScore = drow["BSAWSCORE"].ToString();

                                mresult.BSHighScore = drow["BSHS"].ToString();

                                mresult.BSLowScore = drow["BSLS"].ToString();


                                Battingscoresresults.Add(mresult);
                            }
                            response.BattingScoreResults = Battingscoresresults;


                            // The six boundary values are copied as strings with no conversion or
                            // validation.
                            foreach (DataRow drow in ds.Tables[4].Rows)
                            {
                                GroundDimensions mresult = new GroundDimensions();
                                mresult.GTopLeft = drow["GSTOPLEFT"].ToString();
                                mresult.GTopRight = drow["GSTOPRIGHT"].ToString();
                                mresult.GBottomLeft = drow["GSBOTTOMLEFT"].ToString();
                                mresult.GBottomRight = drow["GSBOTTOMRIGHT"].ToString();
                                mresult.GSTop = drow["GSTOP"].ToString();
                                mresult.GSBottom = drow["GSBOTTOM"].ToString();
                                Grounddimresults.Add(mresult);
                            }
                            response.GroundDimensionResults = Grounddimresults;
                        }
                    }




                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Lists the grounds used in a competition from SP_APT_GROUNDLIST. Unlike in APT_GROUND,
        /// GroundResults is assigned outside the row-count check, so a competition with no grounds
        /// yields an empty list rather than null.
        /// </summary>
        public Stream APT_GROUNDLIST(string COMPETITIONCODE)
        {
            List<AllGrounds> MATCHtstatstresults = new List<AllGrounds>();

            TeamMaster_DC response = new TeamMaster_DC();
            response.GroundResults = null;
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_GROUNDLIST", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // set up the parameters
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;



                    // No CommandTimeout is set here, so the ADO.NET default of 30 seconds applies.
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drow in ds.Tables[0].Rows)
                            {
                                AllGrounds mresult = new AllGrounds();
                                mresult.GroundCode = drow["GROUNDCODE"].ToString();
                                mresult.GroundName = drow["GROUNDNAME"].ToString();
                                mresult.Venue = drow["CITY"].ToString();
                                MATCHtstatstresults.Add(mresult);
                            }

                        }
                        response.GroundResults = MATCHtstatstresults;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Returns innings statistics at one ground for an over range from
        /// SP_APT_GROUNDOVERRESULTS. FROMOVER and TOOVER are forwarded as NVarChar strings without
        /// parsing or range checks, so a range such as 7 to 1 is sent exactly as given. The six
        /// result sets form two triples, one per innings: summary scores, bowling-style figures and
        /// per-over chart points.
        /// </summary>
        public Stream APT_GROUNDOVERRESULTS(string COMPETITIONCODE, string GROUNDCODE, string FROMOVER, string TOOVER)
        {
            List<BattingScore> Battingscoresinn1results = new List<BattingScore>();
            List<Teamplayerbatting> Teamplayerbattingresults = new List<Teamplayerbatting>();
            List<BattingScore> Battingscoresinn1overchartresults = new List<BattingScore>();
            List<BattingScore> Battingscoresinn2results = new List<BattingScore>();
            List<Teamplayerbatting> Teamplayerbattingtworesults = new List<Teamplayerbatting>();
            List<BattingScore> Battingscoresinn2overchartresults = new List<BattingScore>();
            TeamMaster_DC response = new TeamMaster_DC();
            response.BattingInnFirstResults = null;
            response.PPOneBlockResult = null;
            response.BattingInnFirstChartResults = null;
            response.BattingInnSecondResults = null;
            response.PPTwoBlockResult = null;
            response.BattingInnSecondChartResults = null;

            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_GROUNDOVERRESULTS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // set up the parameters
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@GROUNDCODE", SqlDbType.NVarChar).Value = GROUNDCODE;
                    cmd.Parameters.Add("@FROMOVER", SqlDbType.NVarChar).Value = FROMOVER;
                    cmd.Parameters.Add("@TOOVER", SqlDbType.NVarChar).Value = TOOVER;

                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    // CommandTimeout is set after the adapter is built. The adapter holds this
                    // same SqlCommand, so the zero timeout still applies when Fill runs.
                    cmd.CommandTimeout = 0;
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {

                        // Table 0 fills only the BF fields of each BattingScore. Table 3 later
                        // fills only the BS fields, in separate objects placed in a separate list.
                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            BattingScore bresult = new BattingScore();
                            bresult.BFScore = drow["BFASCORE"].ToString();
                            bresult.BFAvgWonScore = drow["BFAWSCORE"].ToString();
                            bresult.BFHighScore = drow["BFHS"].ToString();
                            bresult.BFLowScore = drow["BFLS"].ToString();

                            Battingscoresinn1results.Add(bresult);
                        }
                        response.BattingInnFirstResults = Battingscoresinn1results;
                        foreach (DataRow drow in ds.Tables[1].Rows)
                        {
                            // These rows carry no bowler code, name or photo, so those
                            // Teamplayerbatting fields stay unset, unlike in APT_BOWLINGOVERBLOCK.
                            Teamplayerbatting presult = new Teamplayerbatting();
                            presult.BowlingStyle = drow["BOWLSTYLE"].ToString();
                            presult.TotalMatches = drow["MATCHES"].ToString();
                            presult.Runs = drow["RUNS"].ToString();
                            presult.Overs = drow["OVERS"].ToString();
                            presult.Econ = drow["ECON"].ToString();
                            presult.Average = drow["AVER"].ToString();
                            presult.StrikRate = drow["SR"].ToString();
                            presult.DotBallPercent = drow["DOTSPER"].ToString();
                            presult.BoundaryPercent = drow["BDRYPER"].ToString();
                            presult.Wickets = drow["WICKETS"].ToString();

                            Teamplayerbattingresults.Add(presult);
                        }
                        response.PPOneBlockResult = Teamplayerbattingresults;
                        foreach (DataRow drow in ds.Tables[2].Rows)
                        {
                            // Chart rows reuse BattingScore: OVERNO goes to BFOvers, RUNS to
                            // BFScore and WRUNS to BSRuns. For example, OVERNO 6, RUNS 48 and
                            // WRUNS 52 become BFOvers "6", BFScore "48" and BSRuns "52".
                            BattingScore bresult = new BattingScore();
                            bresult.BFOvers = drow["OVERNO"].ToString();
                            bresult.BFScore = drow["RUNS"].ToString();
                            bresult.BSRuns = drow["WRUNS"].ToString();
                            Battingscoresinn1overchartresults.Add(bresult);
                        }

                        response.BattingInnFirstChartResults = Battingscoresinn1overchartresults;
                        // Table 3 mirrors table 0 for the second innings, reading the BS-prefixed
                        // columns.
                        foreach (DataRow drow in ds.Tables[3].Rows)
                        {
                            BattingScore bresult = new BattingScore();
                            bresult.BSScore = drow["BSASCORE"].ToString();
                            bresult.BSAvgWonScore = drow["BSAWSCORE"].ToString();
                            bresult.BSHighScore = drow["BSHS"].ToString();
                            bresult.BSLowScore = drow["BSLS"].ToString();
                            Battingscoresinn2results.Add(bresult);
                        }

                        response.BattingInnSecondResults = Battingscoresinn2results;
                        // Table 4 uses the same bowling-style columns as table 1 and fills
                        // PPTwoBlockResult.
                        foreach (DataRow drow in ds.Tables[4].Rows)
                        {
                            Teamplayerbatting presult = new Teamplayerbatting();
                            presult.BowlingStyle = drow["BOWLSTYLE"].ToString();
                            presult.TotalMatches = drow["MATCHES"].ToString();
                            presult.Runs = drow["RUNS"].ToString();
                            presult.Overs = drow["OVERS"].ToString();
                            presult.Econ = drow["ECON"].ToString();
                            presult.Average = drow["AVER"].ToString();
                            presult.StrikRate = drow["SR"].ToString();
                            presult.DotBallPercent = drow["DOTSPER"].ToString();
                            presult.BoundaryPercent = drow["BDRYPER"].ToString();
                            presult.Wickets = drow["WICKETS"].ToString();

                            Teamplayerbattingtworesults.Add(presult);
                        }
                        response.PPTwoBlockResult = Teamplayerbattingtworesults;
                        // Table 5 uses the same chart mapping as table 2, so second-innings over
                        // points also land in BFOvers, BFScore and BSRuns.
                        foreach (DataRow drow in ds.Tables[5].Rows)
                        {
                            BattingScore bresult = new BattingScore();
                            bresult.BFOvers = drow["OVERNO"].ToString();
                            bresult.BFScore = drow["RUNS"].ToString();
                            bresult.BSRuns = drow["WRUNS"].ToString();
                            Battingscoresinn2overchartresults.Add(bresult);
                        }

                        response.BattingInnSecondChartResults = Battingscoresinn2overchartresults;

                    }


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(response);
        }
        /// <summary>
        /// Returns team codes and names from SELNORIX_LOGIN_FETCHTEAM. It is the only method here
        /// that connects through Connectionstring; like the other FETCH methods, it takes no
        /// parameters and serializes a bare list instead of a TeamMaster_DC.
        /// </summary>
        public Stream FETCH_LOGIN_TEAMS()
        {

            List<TeamMasterParm> response = new List<TeamMasterParm>();

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_LOGIN_FETCHTEAM", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No CommandTimeout is set, so the ADO.NET default of 30 seconds applies to
                    // every FETCH query.
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {

                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            TeamMasterParm mresult = new TeamMasterParm();

                            mresult.Teamcode = drow["TEAMCODE"].ToString();
                            mresult.Teamname = drow["TEAMNAME"].ToString();
                            response.Add(mresult);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw passes the caught exception on to the caller as it is.
                throw;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Returns competition code and name pairs from SP_APT_FETCHIPLCOMPETITIONS in the order
        /// the procedure yields them; nothing is sorted or de-duplicated here.
        /// </summary>
        public Stream FETCH_IPLCOMPETITIONS()
        {
            List<Competition> response = new List<Competition>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHIPLCOMPETITIONS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            Competition mresult = new Competition();
                            mresult.CompetitionCode = drow["COMPETITIONCODE"].ToString();
                            mresult.CompetitionName = drow["COMPETITIONNAME"].ToString();
                            response.Add(mresult);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Returns one FetchTeams per row of SP_APT_FETCHIPLTEAMS, combining competition, team A,
        /// team B, ground, city and match type. Rows are not merged, so a team that appears in
        /// several rows appears several times in the list.
        /// </summary>
        public Stream FETCH_IPLTEAMS()
        {
            List<FetchTeams> response = new List<FetchTeams>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHIPLTEAMS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            FetchTeams mresult = new FetchTeams();
                            mresult.CompetitionName = drow["COMPETITIONNAME"].ToString();
                            mresult.CompetitionCode = drow["COMPETITIONCODE"].ToString();
                            // TeamCode is read from TEAMACODE, while TeamBCode and TeamBName are
                            // read from TEAMBCODE and TEAMBNAME.
                            mresult.TeamCode = drow["TEAMACODE"].ToString();
                            mresult.TeamName = drow["TEAMNAME"].ToString();
                            mresult.GroundCode = drow["GROUNDCODE"].ToString();
                            // Only GroundName, City and MatchType are trimmed. A padded ground
                            // name loses its surrounding spaces, while codes and team names keep
                            // any padding the database returns.
                            mresult.GroundName = drow["GROUNDNAME"].ToString().Trim();
                            mresult.TeamBCode = drow["TEAMBCODE"].ToString();
                            mresult.TeamBName = drow["TEAMBNAME"].ToString();
                            mresult.City = drow["CITY"].ToString().Trim();
                            mresult.MatchType = drow["MATCHTYPE"].ToString().Trim();

                            response.Add(mresult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Reads SP_APT_FETCHIPLTEAMSTEMP and keeps only the team code, taken from TEAMACODE, and
        /// the team name; any other columns the procedure returns are ignored.
        /// </summary>
        public Stream FETCH_IPLTEAMSTEMP()
        {
            List<FetchTeamsTemp> response = new List<FetchTeamsTemp>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHIPLTEAMSTEMP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter aptDataAdapter = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    aptDataAdapter.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            FetchTeamsTemp mresult = new FetchTeamsTemp();
                            mresult.TeamCode = drow["TEAMACODE"].ToString();
                            mresult.TeamName = drow["TEAMNAME"].ToString();

                            response.Add(mresult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(response);
        }
    }
}
