/*
 * Reads per-team match statistics for a competition from SQL Server stored procedures and returns
 * each result as a JSON stream. Each operation opens a connection from ConMatchCenter, fills a
 * DataSet, and copies every row's columns as strings into data-contract objects. Which object a
 * row goes to depends only on its result set's position in the DataSet. The filled container goes
 * to CommonUtils.WriteJson. The two overview operations can run the same procedure twice on one
 * connection: the bar series first, then the line series, with the connection closed between them.
 * Every list and container is created inside the method, so calls share no state.
 */
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Json;
using ALRILIX.DataContract;
using System;
using System.Web;
using System.Security.Cryptography;
using System.Web.Security;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Data.OleDb;
using System.Web.UI.WebControls;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Fills a BattingStats with up to two series from SP_APT_BATTINGOVERBLOCKOVERVIEW, each
        /// split into three blocks. The procedure runs once for each non-empty type. For example,
        /// with BARTYPE set and LINETYPE empty, only the first call runs and the three Line fields
        /// stay null.
        /// </summary>
        public Stream APT_BATTINGOVERBLOCKOVERVIEW(OverblockOverviewInputs Pram)
        {
            // Each list's number matches a result-set position: One is Tables[0], Two is Tables[1]
            // and Three is Tables[2] of the same fill.
            List<BattingOverBlock> loBarOverBlockOne = new List<BattingOverBlock>();
            List<BattingOverBlock> loBarOverBlockTwo = new List<BattingOverBlock>();
            List<BattingOverBlock> loBarOverBlockThree = new List<BattingOverBlock>();

            List<BattingOverBlock> loLineOverBlockOne = new List<BattingOverBlock>();
            List<BattingOverBlock> loLineOverBlockTwo = new List<BattingOverBlock>();
            List<BattingOverBlock> loLineOverBlockThree = new List<BattingOverBlock>();

            BattingStats lsBattingStats = new BattingStats();

            // These nulls mark a series that was not requested. They are replaced only after that
            // type's query and mapping finish.
            lsBattingStats.BarOverBlockOne = null;
            lsBattingStats.BarOverBlockTwo = null;
            lsBattingStats.BarOverBlockThree = null;

            lsBattingStats.LineOverBlockOne = null;
            lsBattingStats.LineOverBlockTwo = null;
            lsBattingStats.LineOverBlockThree = null;

            try
            {
                using (SqlConnection odbMySqlConnection = new SqlConnection(ConMatchCenter))
                {
                    
                    // A null or empty BARTYPE skips the query entirely; an empty @TYPE is never
                    // sent.
                    if (Pram.BARTYPE != null && Pram.BARTYPE != "")
                    {
                        SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_BATTINGOVERBLOCKOVERVIEW", odbMySqlConnection);
                        odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                        // If a Pram property is null, ADO.NET treats the parameter as not
                        // supplied. The procedure then needs a default for it, or execution fails.
                        odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.COMPETITIONCODE;
                        odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TEAMCODE;
                        odbMySqlCommand.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.BARTYPE;


                        SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                        // The connection is opened and then closed straight after Fill. This
                        // leaves it closed for the line query, which opens it again; calling Open
                        // on an already open connection throws.
                        odbMySqlConnection.Open();
                        DataSet dtTeamMasterList = new DataSet();
                        // The procedure must return at least three result sets. With fewer, the
                        // Tables[1] or Tables[2] lookup below throws, and the exception propagates
                        // to the caller.
                        odaMySqlData.Fill(dtTeamMasterList);
                        odbMySqlConnection.Close();

                        // Each row becomes one BattingOverBlock. A DBNull column becomes an empty
                        // string through ToString, so SQL nulls never reach the object as null.
                        foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();

                            lsdtTeamMasterList.MatchCode = dr["MATCHCODE"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();

                            loBarOverBlockOne.Add(lsdtTeamMasterList);
                        }



                        // This is set even when the table has no rows. A requested but empty block
                        // is therefore an empty list, while an unrequested one stays null.
                        lsBattingStats.BarOverBlockOne = loBarOverBlockOne;

                        foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();

                            lsdtTeamMasterList.MatchCode = dr["MATCHCODE"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();


                            loBarOverBlockTwo.Add(lsdtTeamMasterList);
                        }

                        lsBattingStats.BarOverBlockTwo = loBarOverBlockTwo;

                        foreach (DataRow dr in dtTeamMasterList.Tables[2].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();

                            lsdtTeamMasterList.MatchCode = dr["MATCHCODE"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();


                            loBarOverBlockThree.Add(lsdtTeamMasterList);
                        }

                        // Third bar block, from the third result set. The procedure's result-set
                        // order alone decides which block each list holds.
                        lsBattingStats.BarOverBlockThree = loBarOverBlockThree;

    }


                   



                    // Runs independently of the bar query, and both can fill the same
                    // BattingStats. When LINETYPE is null or empty, the three Line fields keep
                    // their nulls.
                    if (Pram.LINETYPE != null && Pram.LINETYPE != "")
                    {
                        // This is the same procedure as the bar query. Only @TYPE differs, so the
                        // two series come back with the same three-block shape.
                        SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_BATTINGOVERBLOCKOVERVIEW", odbMySqlConnection);
                        odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                        odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.COMPETITIONCODE;
                        odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TEAMCODE;
                        odbMySqlCommand.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.LINETYPE;


                        SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                        // Reopening works because the bar query closed the connection. The using
                        // block disposes it once, after both queries.
                        odbMySqlConnection.Open();
                        DataSet dtTeamMasterList = new DataSet();
                        odaMySqlData.Fill(dtTeamMasterList);
                        odbMySqlConnection.Close();

                        foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();

                            // The lowercase "matchcode" still finds a MATCHCODE column. DataRow
                            // name lookup falls back to a case-insensitive match when no exact
                            // match exists.
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();

                            loLineOverBlockOne.Add(lsdtTeamMasterList);
                        }

                        lsBattingStats.LineOverBlockOne = loLineOverBlockOne;

                        foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();

                            loLineOverBlockTwo.Add(lsdtTeamMasterList);
                        }
                        lsBattingStats.LineOverBlockTwo = loLineOverBlockTwo;
                        // Third line block from Tables[2]. A missing MATCHCODE or VALUE column in
                        // any table throws, and nothing is returned.
                        foreach (DataRow dr in dtTeamMasterList.Tables[2].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();
                            loLineOverBlockThree.Add(lsdtTeamMasterList);
                        }
                        lsBattingStats.LineOverBlockThree = loLineOverBlockThree;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in opening, querying or mapping leaves the method here. WriteJson is
                // reached only when every requested query completed.
                throw ex;
            }
            // Serialization runs after the using block has disposed the connection; it needs only
            // the in-memory lists.
            return CommonUtils.WriteJson(lsBattingStats);
        }

        /// <summary>
        /// Reads all three blocks with one call to SP_APT_BATTINGOVERBLOCK. The six result sets
        /// alternate: Tables[0], [2] and [4] hold team summary rows for blocks one to three, and
        /// Tables[1], [3] and [5] hold player rows for the same blocks.
        /// </summary>
        public Stream APT_BATTINGOVERBLOCK(string COMPETITIONCODE, string TEAMCODE)
        {
            // Each summary list pairs with the player list after it. lospp1 and lospp1Block come
            // from Tables[0] and Tables[1], and so on for the other two blocks.
            List<BattingOverBlockResults> lospp1 = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> lospp1Block = new List<Teamplayerbatting>();
            List<BattingOverBlockResults> lospp2 = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> lospp2Block = new List<Teamplayerbatting>();
            List<BattingOverBlockResults> lospp3 = new List<BattingOverBlockResults>();
            List<Teamplayerbatting> lospp3Block = new List<Teamplayerbatting>();

            // All six TeamMaster_DC fields start null. Once every table is mapped, each holds a
            // list, possibly an empty one.
            TeamMaster_DC ls = new TeamMaster_DC();

            ls.PPOneResult = null;
            ls.PPOneBlockResult = null;
            ls.PPTwoResult = null;
            ls.PPTwoBlockResult = null;
            ls.PPThreeResult = null;
            ls.PPThreeBlockResult = null;

            try
            {
                using (SqlConnection odbMySqlConnection = new SqlConnection(ConMatchCenter))
                {
                    // Unlike the overview operations, there is no type filter. Only competition
                    // and team are sent, so each call returns all three blocks.
                    SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_BATTINGOVERBLOCK", odbMySqlConnection);
                    odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                    odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;

                    SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                    odbMySqlConnection.Open();
                    DataSet dtTeamMasterList = new DataSet();
                    // The procedure needs to return six result sets. With fewer, a later Tables
                    // index throws before anything is serialized.
                    odaMySqlData.Fill(dtTeamMasterList);
                    odbMySqlConnection.Close();

                    foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                    {
                        BattingOverBlockResults lsdtTeamMasterList = new BattingOverBlockResults();

                        // Column mapping: SR goes to StrikRate, AVER to AVG, DOTSPER to
                        // DotBallPercent and BDRYPER to BoundaryPercent. All values stay strings,
                        // in whatever form the server value's ToString produces.
                        lsdtTeamMasterList.Matches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.RPO = dr["RPO"].ToString();
                        lsdtTeamMasterList.AVG = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Wickets = dr["WICKETS"].ToString();

                        lospp1.Add(lsdtTeamMasterList);
                    }

                    ls.PPOneResult = lospp1;


                    foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                    {
                        // Player rows have their own set of columns. STRIKERCODE identifies the
                        // batter, MATCHES goes to TotalMatches, HS to Highscore and SIXES to Sixs.
                        Teamplayerbatting lsdtTeamMasterList = new Teamplayerbatting();

                        lsdtTeamMasterList.StrikerCode = dr["STRIKERCODE"].ToString();
                        lsdtTeamMasterList.BattingStyle = dr["BATSTYLE"].ToString();
                        lsdtTeamMasterList.PlayerName = dr["PLAYERNAME"].ToString();
                        lsdtTeamMasterList.PlayerPhotoLink = dr["PLAYERPHOTOLINK"].ToString();
                        lsdtTeamMasterList.TotalMatches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.Average = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Highscore = dr["HS"].ToString();
                        lsdtTeamMasterList.Fours = dr["FOURS"].ToString();
                        lsdtTeamMasterList.Sixs = dr["SIXES"].ToString();


                        lospp1Block.Add(lsdtTeamMasterList);
                    }


                    ls.PPOneBlockResult = lospp1Block;

                    // The second block's summary uses the same columns as Tables[0]. A renamed
                    // column in any one result set fails the whole call.
                    foreach (DataRow dr in dtTeamMasterList.Tables[2].Rows)
                    {
                        BattingOverBlockResults lsdtTeamMasterList = new BattingOverBlockResults();

                        lsdtTeamMasterList.Matches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.RPO = dr["RPO"].ToString();
                        lsdtTeamMasterList.AVG = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Wickets = dr["WICKETS"].ToString();


                        lospp2.Add(lsdtTeamMasterList);
                    }

                    ls.PPTwoResult = lospp2;

                    // Player rows for the second block are mapped the same way as Tables[1].
                    foreach (DataRow dr in dtTeamMasterList.Tables[3].Rows)
                    {
                        Teamplayerbatting lsdtTeamMasterList = new Teamplayerbatting();

                        lsdtTeamMasterList.StrikerCode = dr["STRIKERCODE"].ToString();
                        lsdtTeamMasterList.BattingStyle = dr["BATSTYLE"].ToString();
                        lsdtTeamMasterList.PlayerName = dr["PLAYERNAME"].ToString();
                        lsdtTeamMasterList.PlayerPhotoLink = dr["PLAYERPHOTOLINK"].ToString();
                        lsdtTeamMasterList.TotalMatches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.Average = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Highscore = dr["HS"].ToString();
                        lsdtTeamMasterList.Fours = dr["FOURS"].ToString();
                        lsdtTeamMasterList.Sixs = dr["SIXES"].ToString();

                        lospp2Block.Add(lsdtTeamMasterList);
                    }

                    ls.PPTwoBlockResult = lospp2Block;

                    // The third block's summary, from the fifth result set.
                    foreach (DataRow dr in dtTeamMasterList.Tables[4].Rows)
                    {
                        BattingOverBlockResults lsdtTeamMasterList = new BattingOverBlockResults();

                        lsdtTeamMasterList.Matches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.RPO = dr["RPO"].ToString();
                        lsdtTeamMasterList.AVG = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Wickets = dr["WICKETS"].ToString();


                        lospp3.Add(lsdtTeamMasterList);
                    }

                    ls.PPThreeResult = lospp3;

                    // Player rows for the third block, from the sixth and last result set this
                    // code reads.
                    foreach (DataRow dr in dtTeamMasterList.Tables[5].Rows)
                    {
                        Teamplayerbatting lsdtTeamMasterList = new Teamplayerbatting();

                        lsdtTeamMasterList.StrikerCode = dr["STRIKERCODE"].ToString();
                        lsdtTeamMasterList.BattingStyle = dr["BATSTYLE"].ToString();
                        lsdtTeamMasterList.PlayerName = dr["PLAYERNAME"].ToString();
                        lsdtTeamMasterList.PlayerPhotoLink = dr["PLAYERPHOTOLINK"].ToString();
                        lsdtTeamMasterList.TotalMatches = dr["MATCHES"].ToString();
                        lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                        lsdtTeamMasterList.StrikRate = dr["SR"].ToString();
                        lsdtTeamMasterList.Average = dr["AVER"].ToString();
                        lsdtTeamMasterList.DotBallPercent = dr["DOTSPER"].ToString();
                        lsdtTeamMasterList.BoundaryPercent = dr["BDRYPER"].ToString();
                        lsdtTeamMasterList.Highscore = dr["HS"].ToString();
                        lsdtTeamMasterList.Fours = dr["FOURS"].ToString();
                        lsdtTeamMasterList.Sixs = dr["SIXES"].ToString();

                        lospp3Block.Add(lsdtTeamMasterList);
                    }

                    ls.PPThreeBlockResult = lospp3Block;



                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // All six lists are serialized together in one TeamMaster_DC, the same container type
            // that APT_TEAMBOWLING returns.
            return CommonUtils.WriteJson(ls);
        }

        /// <summary>
        /// Reads a bowler chart series and a bowler stats grid for one team from
        /// SP_APT_TEAMBOWLING. The data is filtered by innings, result and type. The first result
        /// set feeds BowlingChartResult and the second feeds BowlingGridResult.
        /// </summary>
        public Stream APT_TEAMBOWLING(BattingInputs Pram)
        {

            List<Teambattingchart> loBattingChart = new List<Teambattingchart>();
            List<Teamplayerbowling> loBowlingBreak = new List<Teamplayerbowling>();

            TeamMaster_DC ls = new TeamMaster_DC();

            // Both fields stay null if the query or mapping throws, although the exception means
            // the container is never returned in that case.
            ls.BowlingChartResult = null;
            ls.BowlingGridResult = null;

            try
            {
                using (SqlConnection odbMySqlConnection = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_TEAMBOWLING", odbMySqlConnection);
                    odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                    odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.CompetitionCode;
                    odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TeamCode;
                    // InningsNum, Result and Types are all declared NVarChar, so the procedure
                    // receives them as text. A null property counts as not supplied.
                    odbMySqlCommand.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = Pram.InningsNum;
                    odbMySqlCommand.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = Pram.Result;
                    odbMySqlCommand.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.Types;

                    SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                    odbMySqlConnection.Open();
                    DataSet dtTeamMasterList = new DataSet();
                    // The procedure must return at least two result sets for the two loops below.
                    odaMySqlData.Fill(dtTeamMasterList);
                    odbMySqlConnection.Close();

                    if (dtTeamMasterList != null)
                    {

                        foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                        {

                            // Chart rows reuse Teambattingchart. BOWLERCODE is stored in
                            // Playercode, and VALUE is the single figure for that bowler.
                            Teambattingchart lsdtTeamMasterList = new Teambattingchart();

                            lsdtTeamMasterList.Playercode = dr["BOWLERCODE"].ToString();
                            lsdtTeamMasterList.PlayerName = dr["PLAYERNAME"].ToString();
                            lsdtTeamMasterList.Values = dr["VALUE"].ToString();

                            loBattingChart.Add(lsdtTeamMasterList);


                        }

                        ls.BowlingChartResult = loBattingChart;


                        foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                        {

                            // Each grid row maps seventeen columns. This procedure names average
                            // AVERG and style BOWLDESC; a column missing from the result set
                            // throws.
                            Teamplayerbowling lsdtTeamMasterList = new Teamplayerbowling();

                            lsdtTeamMasterList.Playercode = dr["BOWLERCODE"].ToString();
                            lsdtTeamMasterList.PlayerName = dr["PLAYERNAME"].ToString();
                            lsdtTeamMasterList.BowlingStyle = dr["BOWLDESC"].ToString();
                            lsdtTeamMasterList.TotalMatches = dr["MATCHES"].ToString();
                            lsdtTeamMasterList.Innings = dr["INNS"].ToString();
                            lsdtTeamMasterList.Overs = dr["OVERS"].ToString();
                            lsdtTeamMasterList.DotBall = dr["DOTBALLS"].ToString();
                            lsdtTeamMasterList.Runs = dr["RUNS"].ToString();
                            lsdtTeamMasterList.Wickets = dr["WICKETS"].ToString();
                            lsdtTeamMasterList.BBI = dr["BBI"].ToString();
                            lsdtTeamMasterList.Average = dr["AVERG"].ToString();
                            lsdtTeamMasterList.Econ = dr["ECON"].ToString();
                            lsdtTeamMasterList.StrikeRate = dr["SR"].ToString();
                            lsdtTeamMasterList.Threes = dr["THREES"].ToString();
                            lsdtTeamMasterList.Fives = dr["FIVES"].ToString();
                            lsdtTeamMasterList.Catches = dr["CATCHES"].ToString();
                            lsdtTeamMasterList.Stumpings = dr["STUMPINGS"].ToString();


                            loBowlingBreak.Add(lsdtTeamMasterList);


                        }
                        // If Tables[1] has no rows, the grid becomes an empty list. It still ends
                        // up non-null whenever the method returns normally.
                        ls.BowlingGridResult = loBowlingBreak;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(ls);
        }


        /// <summary>
        /// Follows the same flow as APT_BATTINGOVERBLOCKOVERVIEW against
        /// SP_APT_BOWLINGOVERBLOCKOVERVIEW. It reuses BattingOverBlock and BattingStats to carry
        /// the bowling figures.
        /// </summary>
        public Stream APT_BOWLINGOVERBLOCKOVERVIEW(OverblockOverviewInputs Pram)
        {
            List<BattingOverBlock> loBarOverBlockOne = new List<BattingOverBlock>();
            List<BattingOverBlock> loBarOverBlockTwo = new List<BattingOverBlock>();
            List<BattingOverBlock> loBarOverBlockThree = new List<BattingOverBlock>();

            List<BattingOverBlock> loLineOverBlockOne = new List<BattingOverBlock>();
            List<BattingOverBlock> loLineOverBlockTwo = new List<BattingOverBlock>();
            List<BattingOverBlock> loLineOverBlockThree = new List<BattingOverBlock>();

            // The returned type is BattingStats even for bowling data, so callers read the same
            // six Bar and Line fields.
            BattingStats lsBattingStats = new BattingStats();

            lsBattingStats.BarOverBlockOne = null;
            lsBattingStats.BarOverBlockTwo = null;
            lsBattingStats.BarOverBlockThree = null;

            lsBattingStats.LineOverBlockOne = null;
            lsBattingStats.LineOverBlockTwo = null;
            lsBattingStats.LineOverBlockThree = null;

            try
            {
                using (SqlConnection odbMySqlConnection = new SqlConnection(ConMatchCenter))
                {

                    // A null or empty BARTYPE skips the bar query and leaves the three Bar fields
                    // null.
                    if (Pram.BARTYPE != null && Pram.BARTYPE != "")
                    {
                        SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_BOWLINGOVERBLOCKOVERVIEW", odbMySqlConnection);
                        odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                        odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.COMPETITIONCODE;
                        odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TEAMCODE;
                        odbMySqlCommand.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.BARTYPE;


                        SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                        // The connection is closed again straight after Fill, so the line query
                        // can reopen it.
                        odbMySqlConnection.Open();
                        DataSet dtTeamMasterList = new DataSet();
                        odaMySqlData.Fill(dtTeamMasterList);
                        odbMySqlConnection.Close();

                        foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            // The lowercase column name resolves through DataRow's
                            // case-insensitive fallback lookup.
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();
                            loBarOverBlockOne.Add(lsdtTeamMasterList);
                        }

                        lsBattingStats.BarOverBlockOne = loBarOverBlockOne;

                        foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();
                            loBarOverBlockTwo.Add(lsdtTeamMasterList);
                        }
                        lsBattingStats.BarOverBlockTwo = loBarOverBlockTwo;

                        foreach (DataRow dr in dtTeamMasterList.Tables[2].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();
                            loBarOverBlockThree.Add(lsdtTeamMasterList);
                        }
                        // The order is fixed by result-set position: block one from Tables[0], two
                        // from Tables[1], three from Tables[2].
                        lsBattingStats.BarOverBlockThree = loBarOverBlockThree;

                    }






                    // Runs only when LINETYPE is non-empty and does not depend on whether the bar
                    // query ran.
                    if (Pram.LINETYPE != null && Pram.LINETYPE != "")
                    {
                        SqlCommand odbMySqlCommand = new SqlCommand("SP_APT_BOWLINGOVERBLOCKOVERVIEW", odbMySqlConnection);
                        odbMySqlCommand.CommandType = CommandType.StoredProcedure;
                        odbMySqlCommand.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Pram.COMPETITIONCODE;
                        odbMySqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TEAMCODE;
                        odbMySqlCommand.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = Pram.LINETYPE;


                        SqlDataAdapter odaMySqlData = new SqlDataAdapter(odbMySqlCommand);

                        // A second Open on the same connection object works because the bar branch
                        // closed it.
                        odbMySqlConnection.Open();
                        DataSet dtTeamMasterList = new DataSet();
                        odaMySqlData.Fill(dtTeamMasterList);
                        odbMySqlConnection.Close();

                        foreach (DataRow dr in dtTeamMasterList.Tables[0].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();

                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();

                            loLineOverBlockOne.Add(lsdtTeamMasterList);
                        }

                        lsBattingStats.LineOverBlockOne = loLineOverBlockOne;

                        foreach (DataRow dr in dtTeamMasterList.Tables[1].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();

                            loLineOverBlockTwo.Add(lsdtTeamMasterList);
                        }
                        lsBattingStats.LineOverBlockTwo = loLineOverBlockTwo;
                        foreach (DataRow dr in dtTeamMasterList.Tables[2].Rows)
                        {
                            BattingOverBlock lsdtTeamMasterList = new BattingOverBlock();
                            lsdtTeamMasterList.MatchCode = dr["matchcode"].ToString();
                            lsdtTeamMasterList.VALUE = dr["VALUE"].ToString();
                            loLineOverBlockThree.Add(lsdtTeamMasterList);
                        }
                        // The third line block; an empty table gives an empty list rather than
                        // null.
                        lsBattingStats.LineOverBlockThree = loLineOverBlockThree;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Serialized after the connection is disposed; an exception in either query bypasses
            // this line.
            return CommonUtils.WriteJson(lsBattingStats);
        }


    }
}
