/*
 * Reads and writes per-player cricket statistics for a competition and match format through SQL
 * Server stored procedures, and saves a document uploaded as multipart form data. Each method
 * opens its own connections from the shared Connectionstring. Each maps between DataRow columns
 * and string-typed contract properties, then serializes its result with CommonUtils.WriteJson into
 * the returned Stream. The grid read branches first on Category and then on MatchFormat to decide
 * which columns it reads. The two update methods make one procedure call per list entry, numbered
 * by its index, and the upload writes the file, inserts the document row, then inserts one share
 * row per user id.
 */
namespace ALRILIX
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text.RegularExpressions;

    using ALRILIX.DataContract;

    using HttpMultipartParser;

    #endregion

    /// <summary>
    /// The a GAPT service.
    /// </summary>
    public partial class AlriLix : IAlriLix
    {
        #region Match Statistics

        /// <summary>
        /// Gets the grid information.
        /// get grid competitions based on the Match format and competition Code
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        public Stream GETSTATSGRIDDETAILS(BattingMatchStats Parm)
        {
            // The response object is built with both lists already set, so the JSON carries empty
            // lists rather than missing ones when Category matches neither branch or the procedure
            // returns no rows.
            LoadCompetition WRParameters = new LoadCompetition();
            WRParameters.BattingMatchlistdetails = new List<BattingStatsList>();
            WRParameters.BowlingMatchlistdetails = new List<BowlingStatsList>();

            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // The procedure gets the three filters from Parm. Only its first result table
                    // is read, and the guarded reads below expect its column set to vary with
                    // category and format.
                    SqlCommand cmd = new SqlCommand("SP_GETGRID_MATCHSTATS", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchFormat;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                    cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = Parm.Category;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // Fill leaves an already open connection open, so the explicit Close after it
                    // is what releases the connection before mapping starts; the using block still
                    // disposes it if Fill throws.
                    conn.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        // String == is ordinal and case-sensitive, so "batting" or any other value
                        // falls through both branches and the method returns the two empty lists.
                        if (Parm.Category == "BATTING")
                        {
                            // Tables[0] throws if the procedure returned no result set. Each row
                            // becomes one BattingStatsList with every value kept as its ToString
                            // text, and a DBNull column becomes an empty string.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                var res = new BattingStatsList();
                                res.PlayerCode = dr["PLAYERCODE"].ToString();
                                res.PlayerName = dr["PLAYERNAME"].ToString();
                                res.PlayerTeamCode = dr["PLAYERTEAMCODE"].ToString();
                                res.TeamCode = dr["TEAMCODE"].ToString();
                                res.TeamName = dr["TEAMSHORTNAME"].ToString();
                                res.Matches = dr["MATCHES"].ToString();
                                res.Innings = dr["INNINGS"].ToString();
                                res.NotOuts = dr["NOTOUTS"].ToString();
                                res.Balls = dr["BALLS"].ToString();
                                res.Runs = dr["RUNS"].ToString();
                                res.HighScore = dr["HIGHSCORE"].ToString();
                                res.Average = dr["AVERAGE"].ToString();
                                res.StrikeRate = dr["STRIKERATE"].ToString();

                                // The DataRow indexer throws when a column is absent, so DOTBALLS
                                // is read only for these five formats; for any other format, e.g.
                                // TEST, DotBalls is left unset.
                                if (Parm.MatchFormat == "T20I" || Parm.MatchFormat == "T20D" ||
                                    Parm.MatchFormat == "LIMITEDOVERS" || Parm.MatchFormat == "ODI" ||
                                    Parm.MatchFormat == "LISTA")
                                {
                                    res.DotBalls = dr["DOTBALLS"].ToString();
                                }

                                res.Ones = dr["ONES"].ToString();
                                res.Twos = dr["TWOS"].ToString();
                                res.Threes = dr["THREES"].ToString();
                                res.Fours = dr["FOURS"].ToString();
                                res.Sixes = dr["SIXES"].ToString();
                                res.Hundred = dr["HUNDRED"].ToString();
                                res.Fifty = dr["FIFTY"].ToString();
                                // THIRTY is read only for T20I and T20D, so an ODI row gets
                                // Hundred and Fifty but leaves Thirty unset.
                                if (Parm.MatchFormat == "T20I" || Parm.MatchFormat == "T20D")
                                {
                                    res.Thirty = dr["THIRTY"].ToString();
                                }

                                res.Catches = dr["CATCHES"].ToString();
                                res.Stumpings = dr["STUMPINGS"].ToString();
                                WRParameters.BattingMatchlistdetails.Add(res);
                            }
                        }
                        else if (Parm.Category == "BOWLING")
                        {
                            // Bowling rows map the shared identity and count columns the same way
                            // as batting rows, then add the format-specific columns below.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                var res = new BowlingStatsList();
                                res.PlayerCode = dr["PLAYERCODE"].ToString();
                                res.PlayerName = dr["PLAYERNAME"].ToString();
                                res.PlayerTeamCode = dr["PLAYERTEAMCODE"].ToString();
                                res.TeamCode = dr["TEAMCODE"].ToString();
                                res.TeamName = dr["TEAMSHORTNAME"].ToString();
                                res.Matches = dr["MATCHES"].ToString();
                                res.Innings = dr["INNINGS"].ToString();
                                res.Overs = dr["OVERS"].ToString();
                                res.Runs = dr["RUNS"].ToString();
                                res.Balls = dr["BALLS"].ToString();
                                res.Wickets = dr["WICKETS"].ToString();
                                res.Economy = dr["ECONOMY"].ToString();

                                // Only T20I reads DOTBALL (singular, unlike the batting DOTBALLS
                                // column), so a T20D bowling row leaves DotBall unset.
                                if (Parm.MatchFormat == "T20I")
                                {
                                    res.DotBall = dr["DOTBALL"].ToString();
                                }
                                // Maiden is read for the limited-overs and multi-day formats
                                // listed here but not for T20I or T20D.
                                if (Parm.MatchFormat == "LIMITEDOVERS" || Parm.MatchFormat == "ODI" ||
                                    Parm.MatchFormat == "LISTA" || Parm.MatchFormat == "MULTIDAY" ||
                                    Parm.MatchFormat == "TEST" || Parm.MatchFormat == "FIRSTCLASS")
                                {
                                    res.Maiden = dr["MAIDEN"].ToString();
                                }
                                res.BBI = dr["BBI"].ToString();
                                res.Average = dr["AVERAGE"].ToString();
                                res.StrikeRate = dr["STRIKERATE"].ToString();
                                // The four- and five-wicket counts are read only for LIMITEDOVERS
                                // and T20I, so an ODI row, for example, gets Maiden but not
                                // FourWickets or FiveWickets.
                                if (Parm.MatchFormat == "LIMITEDOVERS" || Parm.MatchFormat == "T20I")
                                {
                                    res.FourWickets = dr["FOURWICKETS"].ToString();
                                    res.FiveWickets = dr["FIVEWICKETS"].ToString();
                                }
                                // The multi-day set adds best-in-match and the five-wicket and
                                // ten-wicket columns, so a TEST row gets Maiden, BBM, FiveWI and
                                // TenWM but no DotBall, FourWickets or FiveWickets.
                                if (Parm.MatchFormat == "MULTIDAY" || Parm.MatchFormat == "TEST" || Parm.MatchFormat == "FIRSTCLASS")
                                {
                                    res.BBM = dr["BBM"].ToString();
                                    res.FiveWI = dr["FIVEWI"].ToString();
                                    res.TenWM = dr["TENWM"].ToString();
                                }
                                WRParameters.BowlingMatchlistdetails.Add(res);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above, including a column read for the wrong format, reaches
                // the caller, and no response stream is produced.
                throw ex;
            }
            // WriteJson turns the object into the returned Stream. At most one of the two lists
            // can hold rows, chosen by Category.
            return CommonUtils.WriteJson(WRParameters);
        }

        /// <summary>
        /// Updates the batting stats.
        /// Update the Batting for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        public Stream UPDATEBATTINGSTATS(BattingMatchStats Parm)
        {
            // The response carries these lists as they are created here, and the loop adds nothing
            // to them, so callers get the same empty-list JSON on success and an exception on
            // failure.
            LoadCompetition WRParameters = new LoadCompetition();
            WRParameters.BattingMatchlistdetails = new List<BattingStatsList>();
            WRParameters.BatsCountList = new List<StatsResultsDetails>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();

                    // Each batting entry gets its own command and procedure call, and an empty
                    // BattingList makes no database call. No transaction wraps the calls, so an
                    // error on entry i stops the loop after entries before i have already been
                    // sent.
                    for (int i = 0; i < Parm.BattingList.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand("SP_UPDATE_BATTINGSTATS", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchFormat;
                        cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                        // Format, competition and team come from Parm for every entry, while the
                        // player fields and statistics come from the entry itself.
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Parm.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerCode;
                        cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerName;
                        cmd.Parameters.Add("@PLAYERTEAMCODE", SqlDbType.NVarChar).Value = Parm.BattingList[i].PlayerTeamCode;
                        // Convert.ToDecimal parses with the current culture. A null string gives
                        // 0, but an empty or non-numeric string throws FormatException before any
                        // call, e.g. Matches "" fails while null becomes 0.
                        cmd.Parameters.Add("@MATCHES", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Matches);
                        cmd.Parameters.Add("@INNINGS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Innings);
                        // An empty or null value gives a null Value, which ADO.NET treats as a
                        // parameter not supplied, so the procedure's default applies. A non-empty
                        // string is passed as text and converted to decimal only when the command
                        // runs, e.g. "12.5" works but "n/a" throws at Fill.
                        cmd.Parameters.Add("@NOTOUTS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].NotOuts) ? null: Parm.BattingList[i].NotOuts;
                        cmd.Parameters.Add("@RUNS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Runs);
                        cmd.Parameters.Add("@BALLS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BattingList[i].Balls);
                        cmd.Parameters.Add("@HIGHSCORE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].HighScore) ? null : Parm.BattingList[i].HighScore;
                        cmd.Parameters.Add("@AVERAGE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Average) ? null : Parm.BattingList[i].Average;
                        cmd.Parameters.Add("@STRIKERATE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].StrikeRate) ? null : Parm.BattingList[i].StrikeRate;
                        cmd.Parameters.Add("@DOTBALLS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].DotBalls) ? null : Parm.BattingList[i].DotBalls;
                        cmd.Parameters.Add("@ONES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Ones) ? null : Parm.BattingList[i].Ones;
                        cmd.Parameters.Add("@TWOS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Twos) ? null : Parm.BattingList[i].Twos;
                        cmd.Parameters.Add("@THREES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Threes) ? null : Parm.BattingList[i].Threes;
                        cmd.Parameters.Add("@FOURS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Fours) ? null : Parm.BattingList[i].Fours;
                        cmd.Parameters.Add("@SIXES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Sixes) ? null : Parm.BattingList[i].Sixes;
                        cmd.Parameters.Add("@HUNDRED", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Hundred) ? null : Parm.BattingList[i].Hundred;
                        cmd.Parameters.Add("@FIFTY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Fifty) ? null : Parm.BattingList[i].Fifty;
                        cmd.Parameters.Add("@THIRTY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Thirty) ? null : Parm.BattingList[i].Thirty;
                        cmd.Parameters.Add("@CATCHES", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Catches) ? null : Parm.BattingList[i].Catches;
                        cmd.Parameters.Add("@STUMPINGS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BattingList[i].Stumpings) ? null : Parm.BattingList[i].Stumpings;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Parm.CreatedBy;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Parm.ModifiedBy;
                        // The zero-based loop index is sent as text through an NVarChar parameter,
                        // e.g. "0" for the first entry and "2" for the third.
                        cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = i;
                        
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                        // Opening and closing around each call lets the one using-scoped
                        // connection serve every iteration. Fill runs the procedure and appends
                        // whatever it returns to ds.
                        conn.Open();
                        adp.Fill(ds);
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(WRParameters);
        }

        /// <summary>
        /// Updates the bowling stats.
        /// Update the Bowling for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        public Stream UPDATEBOWLINGSTATS(BowlingMatchStats Parm)
        {
            // Same response shape as the batting update: the lists stay as created here, and the
            // JSON is the same on every successful call.
            LoadCompetition WRParameters = new LoadCompetition();
            WRParameters.BowlingMatchStatsdetails = new List<BowlingMatchStats>();
            WRParameters.BowlingMatchlistdetails = new List<BowlingStatsList>();
            WRParameters.BatsCountList = new List<StatsResultsDetails>();

            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    // Each bowling entry gets one procedure call with its own command, under the
                    // same rules as the batting loop: nothing runs for an empty list, and an error
                    // stops the loop after earlier entries were sent.
                    for (int i = 0; i < Parm.BowlingList.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand("SP_UPDATE_BOWLINGSTATS", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = Parm.MatchFormat;
                        cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = Parm.CompetitionCode;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Parm.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerCode;
                        cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerName;
                        cmd.Parameters.Add("@PLAYERTEAMCODE", SqlDbType.NVarChar).Value = Parm.BowlingList[i].PlayerTeamCode;
                        // Matches, Innings, Runs and Balls go through Convert.ToDecimal and must
                        // be numeric or null. Overs and each later statistic accept an empty
                        // string to omit the parameter, e.g. Overs "3.4" is sent as text and "" is
                        // left out.
                        cmd.Parameters.Add("@MATCHES", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Matches);
                        cmd.Parameters.Add("@INNINGS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Innings);
                        cmd.Parameters.Add("@OVERS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Overs) ? null :Parm.BowlingList[i].Overs;
                        cmd.Parameters.Add("@RUNS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Runs);
                        cmd.Parameters.Add("@BALLS", SqlDbType.Decimal).Value = Convert.ToDecimal(Parm.BowlingList[i].Balls);
                        cmd.Parameters.Add("@WICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Wickets) ? null : Parm.BowlingList[i].Wickets;
                        cmd.Parameters.Add("@ECONOMY", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Economy) ? null : Parm.BowlingList[i].Economy;
                        cmd.Parameters.Add("@MAIDEN", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Maiden) ? null : Parm.BowlingList[i].Maiden;
                        cmd.Parameters.Add("@DOTBALL", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].DotBall) ? null : Parm.BowlingList[i].DotBall;
                        cmd.Parameters.Add("@BBI", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].BBI) ? null : Parm.BowlingList[i].BBI;
                        cmd.Parameters.Add("@BBM", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].BBM) ? null : Parm.BowlingList[i].BBM;
                        cmd.Parameters.Add("@AVERAGE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].Average) ? null : Parm.BowlingList[i].Average;
                        cmd.Parameters.Add("@STRIKERATE", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].StrikeRate) ? null : Parm.BowlingList[i].StrikeRate;
                        cmd.Parameters.Add("@FOURWICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FourWickets) ? null : Parm.BowlingList[i].FourWickets;
                        cmd.Parameters.Add("@FIVEWICKETS", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FiveWickets) ? null : Parm.BowlingList[i].FiveWickets;
                        cmd.Parameters.Add("@FIVEWI", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].FiveWI) ? null : Parm.BowlingList[i].FiveWI;
                        cmd.Parameters.Add("@TENWM", SqlDbType.Decimal).Value = string.IsNullOrEmpty(Parm.BowlingList[i].TenWM) ? null : Parm.BowlingList[i].TenWM; 
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Parm.CreatedBy;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Parm.ModifiedBy;
                        // As in the batting loop, the index goes out as text, "0" for the first
                        // bowler.
                        cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = i;
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                        // The connection is reopened for each entry and closed right after its
                        // Fill, so only one call is open at a time.
                        conn.Open();
                        adp.Fill(ds);
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(WRParameters);
        }
        #endregion

        
         /// <summary>
        /// Gets the MOBIL E documentfileuploadsave.
        /// </summary>
        /// <param name="documentFileUploadSave">The document file upload save.</param>
        /// <returns>Stream.</returns>
        public Stream MOBILE_DOCUMENTFILEUPLOADSAVE(Stream documentFileUploadSave)
        {
            // DocumentUpload serves both as the response and as the element type of its grid list.
            DocumentUpload WRParameters = new DocumentUpload();
            WRParameters.lstDocumentGridDetails = new List<DocumentUpload>();
            try
            {
                // The parser reads the whole multipart body from the request stream when it is
                // constructed, so every field and the file value below come from that one parse.
                MultipartFormDataParser parser = new MultipartFormDataParser(documentFileUploadSave);
                // shareduserid is a comma-separated list with a trailing comma trimmed, so
                // "u1,u2," yields two ids. An empty value still yields one empty id and therefore
                // one share call.
                string[] lstshareduser = Regex.Split(parser.GetParameterValue("shareduserid").TrimEnd(','), ",");
                // The file content from newmessagephoto is stored under the client-supplied
                // filename before any database work, so a later failure leaves the file in place.
                CommonUtils.storeFile(parser.GetParameterValue("newmessagephoto"), parser.GetParameterValue("filename"), @"\documentfileupload\");
                // The same folder and filename become the document's stored path, so the inserted
                // row points at the file written just above.
                string media_src = @"\documentfileupload\" + parser.GetParameterValue("filename");
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    con.Open();
                    SqlCommand adpCmd = new SqlCommand("SP_DOCUMENTFILEUPLOAD_INSERT", con);
                    adpCmd.CommandType = CommandType.StoredProcedure;
                    adpCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("clientCode");
                    adpCmd.Parameters.Add("@DOCUMENTFILENAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("DocumentFilename");
                    adpCmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("TeamCode");
                    adpCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("playerCode");
                    // Uploaddate is passed as a string to a DateTime parameter and is converted
                    // only when the command runs, so an unparseable value fails at Fill.
                    adpCmd.Parameters.Add("@DOCUMENTFILEDATE", SqlDbType.DateTime).Value = parser.GetParameterValue("Uploaddate");
                    adpCmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = parser.GetParameterValue("categoryCode");
                    adpCmd.Parameters.Add("@KEYWORDS", SqlDbType.NVarChar).Value = parser.GetParameterValue("KeyWords");
                    adpCmd.Parameters.Add("@DOCUMENTFILEPATH", SqlDbType.NVarChar).Value = media_src.ToString();
                    adpCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    // Created and modified dates both take the server's local time, and the
                    // Createdby field also fills the modifier and user name.
                    adpCmd.Parameters.Add("@CREATEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    adpCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    adpCmd.Parameters.Add("@MODIFIEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    adpCmd.Parameters.Add("@DOCUMENTFILESTATUS", SqlDbType.NVarChar).Value = "";
                    adpCmd.Parameters.Add("@USERNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    adpCmd.Parameters.Add("@USERMAILID", SqlDbType.NVarChar).Value = "";

                    SqlDataAdapter da = new SqlDataAdapter(adpCmd);
                    DataSet ds = new DataSet();
                    // con was opened explicitly, so Fill leaves it open and the Close after it
                    // releases it.
                    da.Fill(ds);
                    con.Close();
                    // The first result table of the insert is mapped into the grid list. The
                    // second table supplies the new document's id for the share inserts that
                    // follow.
                    if (ds != null)
                    {
                        // Each returned row becomes a DocumentUpload holding the code, player,
                        // category and date text.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var res = new DocumentUpload();
                            res.Documnetcode = dr["DOCUMENTFILECODE"].ToString();
                            res.PlayerName = dr["PLAYERNAME"].ToString();
                            res.CategoryName = dr["CATEGORY"].ToString();
                            res.DocumentFileCode = dr["DOCUMENTFILEDATE"].ToString();
                            WRParameters.lstDocumentGridDetails.Add(res);
                        }
                    }
                    // Each shared id gets its own connection and SP_DOCUMENTFILESHARE_INSERT call,
                    // with the same document id, client, module and creator.
                    foreach (string shared in lstshareduser)
                    {
                        using (SqlConnection con1 = new SqlConnection(Connectionstring))
                        {
                            con1.Open();

                            string shareduserid = shared;
                            string docsid = "";
                            // If Tables[1] has several rows, the last DOCUMENTFILEID wins; with no
                            // rows docsid stays empty, and with no second table the indexer
                            // throws. The value is the same on every pass of the outer loop.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                docsid = dr["DOCUMENTFILEID"].ToString();
                            }
                            SqlCommand adpCmd1 = new SqlCommand("SP_DOCUMENTFILESHARE_INSERT", con1);
                            adpCmd1.CommandType = CommandType.StoredProcedure;
                            adpCmd1.Parameters.Add("@SHAREDUSER", SqlDbType.NVarChar).Value = shareduserid;
                            adpCmd1.Parameters.Add("@DOCUMENTFILEID", SqlDbType.NVarChar).Value = docsid;
                            adpCmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("clientCode");
                            adpCmd1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("Modulecode");
                            adpCmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                            SqlDataAdapter da1 = new SqlDataAdapter(adpCmd1);
                            DataSet ds1 = new DataSet();
                            da1.Fill(ds1);
                            con1.Close();
                            // Status is set to true only here. Because the split yields at least
                            // one element, every run that completes the share loop reaches this
                            // line.
                            WRParameters.Status = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Status is set to false before the rethrow, but the exception skips WriteJson, so
                // the caller gets the exception rather than this object.
                WRParameters.Status = false;
                throw ex;
            }
            // On success the JSON holds the rows returned by the insert, with Status true.
            return CommonUtils.WriteJson(WRParameters);
        }
    }
}
