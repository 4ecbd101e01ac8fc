/*
 * Serves four read-only endpoints that each run one stored procedure over ConMatchCenterAll, load
 * its result sets into a DataSet through a SqlDataAdapter, copy columns into data-contract objects
 * as strings, and return the object serialized by CommonUtils.WriteJson as a Stream. The bowling
 * KPI method maps many filter fields onto procedure parameters and reads three result tables into
 * pitch maps split by batting style, wagon-wheel lines mirrored for left-handers, and run counts.
 * The watch list and overall player detail methods send no parameters and flatten the first table
 * into a list. The session report passes match, innings, day and session filters and builds one
 * Session per row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using ALRILIX.DataContract;
using System.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds the bowling KPI payload from three result sets, read by position: pitch-map rows
        /// (table 0), wagon-wheel lines (table 1) and run-count rows (table 2), so the procedure
        /// must return them in that order.
        /// </summary>
        public Stream GETBOWLINGKPIFORPLAYER(statsPlayerDetailsInput statsComp)
        {
            try
            {
                // The using block disposes the connection on every exit, including the return
                // inside it and any exception thrown by Fill.
                using (SqlConnection sqlConObj = new SqlConnection(ConMatchCenterAll))
                {
                    KPIDetails kpiDetails = new KPIDetails();
                    List<PitchMapValues> lstPitchMapRightBatsmen = new List<PitchMapValues>();
                    List<PitchMapValues> lstPitchMapLeftBatsmen = new List<PitchMapValues>();
                    List<SpiderWagonWheelValues> lstSpiderWagonWheelValues = new List<SpiderWagonWheelValues>();
                    List<PitchMapValues> lstScrCardRunsCounts = new List<PitchMapValues>();
                    SqlCommand sqlcmd = new SqlCommand("PP_FETCHBOWLINGKPI", sqlConObj);
                    // String filters go through unchanged as NVarChar values, so how empty or
                    // multi-valued filters are read is left to the procedure.
                    sqlcmd.Parameters.Add("@COMPETITIONCODES", SqlDbType.NVarChar).Value = statsComp.competitionCode;
                    sqlcmd.Parameters.Add("@MATCHCODES", SqlDbType.NVarChar).Value = statsComp.matchCode;
                    sqlcmd.Parameters.Add("@TYPES", SqlDbType.NVarChar).Value = statsComp.playerRole;
                    sqlcmd.Parameters.Add("@PLAYERCODEs", SqlDbType.NVarChar).Value = statsComp.playerCode;
                    sqlcmd.Parameters.Add("@GROUNDCODES", SqlDbType.NVarChar).Value = statsComp.groundCode;
                    sqlcmd.Parameters.Add("@INNINGSS", SqlDbType.NVarChar).Value = statsComp.innings;
                    sqlcmd.Parameters.Add("@BATSTYLES", SqlDbType.NVarChar).Value = statsComp.batStyle;
                    sqlcmd.Parameters.Add("@AGAINSTBATSTYLES", SqlDbType.NVarChar).Value = statsComp.againstBatStyle;
                    sqlcmd.Parameters.Add("@BOWLTYPES", SqlDbType.NVarChar).Value = statsComp.bowlType;
                    sqlcmd.Parameters.Add("@BOWLSTYLES", SqlDbType.NVarChar).Value = statsComp.bowlStyle;
                    sqlcmd.Parameters.Add("@BOWLSPECS", SqlDbType.NVarChar).Value = statsComp.bowlSpec;
                    sqlcmd.Parameters.Add("@AGAINSTBOWLTYPES", SqlDbType.NVarChar).Value = statsComp.againstBowlType;
                    sqlcmd.Parameters.Add("@AGAINSTBOWLSTYLES", SqlDbType.NVarChar).Value = statsComp.againstBowlStyle;
                    sqlcmd.Parameters.Add("@AGAINSTBOWLSPECS", SqlDbType.NVarChar).Value = statsComp.againstBowlSpec;
                    sqlcmd.Parameters.Add("@BATTINGORDERS", SqlDbType.NVarChar).Value = statsComp.battingOrder;
                    // Each over bound becomes 0 when null or empty, otherwise it is parsed as an
                    // integer; for example "6" gives 6 and "" gives 0, while text such as "6a"
                    // makes Convert.ToInt32 throw a FormatException before the query runs.
                    sqlcmd.Parameters.Add("@FIRSTFROMOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.firstFromOver) ? 0 : Convert.ToInt32(statsComp.firstFromOver);
                    sqlcmd.Parameters.Add("@FIRSTTOOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.firstToOver) ? 0 : Convert.ToInt32(statsComp.firstToOver);
                    sqlcmd.Parameters.Add("@SECONDFROMOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.secondFromOver) ? 0 : Convert.ToInt32(statsComp.secondFromOver);
                    sqlcmd.Parameters.Add("@SECONDTOOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.secondToOver) ? 0 : Convert.ToInt32(statsComp.secondToOver);
                    sqlcmd.Parameters.Add("@THIRDFROMOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.thirdFromOver) ? 0 : Convert.ToInt32(statsComp.thirdFromOver);
                    sqlcmd.Parameters.Add("@THIRDTOOVERS", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.thirdToOver) ? 0 : Convert.ToInt32(statsComp.thirdToOver);
                    sqlcmd.Parameters.Add("@FOURTHFROMOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.fourthFromOver) ? 0 : Convert.ToInt32(statsComp.fourthFromOver);
                    sqlcmd.Parameters.Add("@FOURTHTOOVER", SqlDbType.Int).Value = string.IsNullOrEmpty(statsComp.fourthToOver) ? 0 : Convert.ToInt32(statsComp.fourthToOver);
                    sqlcmd.Parameters.Add("@FILTERTYPES", SqlDbType.NVarChar).Value = statsComp.filterType;
                    sqlcmd.Parameters.Add("@BATTINGPOSITIONS", SqlDbType.NVarChar).Value = statsComp.battingPosition;
                    // The date values are assigned as they arrive on the input object and are
                    // converted by the provider when the command runs.
                    sqlcmd.Parameters.Add("@FROMDATES", SqlDbType.Date).Value = statsComp.fromDate;
                    sqlcmd.Parameters.Add("@TODATES", SqlDbType.Date).Value = statsComp.toDate;
                    sqlcmd.Parameters.Add("@MATCHTYPES", SqlDbType.NVarChar).Value = statsComp.matchType;
                    SqlDataAdapter adp = new SqlDataAdapter(sqlcmd);
                    // CommandTimeout counts seconds, so this query may run for up to 5000 seconds
                    // before the provider gives up.
                    adp.SelectCommand.CommandTimeout = 5000;
                    // Setting CommandType after building the adapter still applies, because the
                    // adapter's SelectCommand is this same command object; it only has to be set
                    // before Fill.
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsKPIDetails = new DataSet();
                    // Fill opens the closed connection, reads every result set into Tables in
                    // order, and closes it again.
                    adp.Fill(dsKPIDetails);
                    sqlConObj.Close();

                    // Each pitch-map row goes into the right or left list by its BATTINGSTYLE; the
                    // comparison is exact and case-sensitive, so rows with any other value, or
                    // with a null that turns into an empty string, land in neither list.
                    if (dsKPIDetails.Tables[0] != null)
                    {
                        foreach (DataRow drPitchMaps in dsKPIDetails.Tables[0].Rows)
                        {
                            if (drPitchMaps["BATTINGSTYLE"].ToString() == "RIGHT")
                            {
                                PitchMapValues pitchMap = new PitchMapValues();
                                pitchMap.PMX1 = drPitchMaps["PMX1"].ToString();
                                pitchMap.PMX2 = drPitchMaps["PMX2"].ToString();
                                pitchMap.PMY1 = drPitchMaps["PMY1"].ToString();
                                pitchMap.PMY2 = drPitchMaps["PMY2"].ToString();
                                pitchMap.Colour = drPitchMaps["COLOUR"].ToString();
                                pitchMap.Runs = drPitchMaps["RUNS"].ToString();
                                lstPitchMapRightBatsmen.Add(pitchMap);
                            }
                            if (drPitchMaps["BATTINGSTYLE"].ToString() == "LEFT")
                            {
                                PitchMapValues pitchMap = new PitchMapValues();
                                pitchMap.PMX1 = drPitchMaps["PMX1"].ToString();
                                pitchMap.PMX2 = drPitchMaps["PMX2"].ToString();
                                pitchMap.PMY1 = drPitchMaps["PMY1"].ToString();
                                pitchMap.PMY2 = drPitchMaps["PMY2"].ToString();
                                pitchMap.Colour = drPitchMaps["COLOUR"].ToString();
                                pitchMap.Runs = drPitchMaps["RUNS"].ToString();
                                lstPitchMapLeftBatsmen.Add(pitchMap);
                            }
                        }
                    }
                    // Wagon-wheel lines keep their start point (WWX1, WWY1) unchanged; only the
                    // end X value may be altered below.
                    if (dsKPIDetails.Tables[1] != null)
                    {
                        foreach (DataRow drSprideWagonWheel in dsKPIDetails.Tables[1].Rows)
                        {
                            // WWX2 must parse as a decimal; a database null becomes an empty
                            // string here and makes Convert.ToDecimal throw.
                            decimal WWX2Value= Convert.ToDecimal(drSprideWagonWheel["WWX2"].ToString());
                            // For left-handed batsmen the end X is reflected about 161 so their
                            // shots are drawn on the opposite side; for example 200 becomes 122,
                            // 100 becomes 222, and 161 falls to the else branch and stays 161.
                            // This check reads BATTINGSTYLE1, not the BATTINGSTYLE column used for
                            // the pitch maps.
                            if (drSprideWagonWheel["BATTINGSTYLE1"].ToString() == "LEFT")
                            {
                                if(WWX2Value > 161)
                                    WWX2Value = 161 - (WWX2Value - 161);
                                else
                                    WWX2Value = 161 + (161 - WWX2Value);
                            }
                            SpiderWagonWheelValues spiderWagonWheelValues = new SpiderWagonWheelValues();
                            spiderWagonWheelValues.WWX1 = drSprideWagonWheel["WWX1"].ToString();
                            spiderWagonWheelValues.WWX2 = WWX2Value.ToString();
                            spiderWagonWheelValues.WWY1 = drSprideWagonWheel["WWY1"].ToString();
                            spiderWagonWheelValues.WWY2 = drSprideWagonWheel["WWY2"].ToString();
                            spiderWagonWheelValues.Colour = drSprideWagonWheel["COLOUR"].ToString();
                            spiderWagonWheelValues.Runs = drSprideWagonWheel["RUNS"].ToString();
                            spiderWagonWheelValues.SectorregionCode = drSprideWagonWheel["SECTORREGIONCODE"].ToString();
                            lstSpiderWagonWheelValues.Add(spiderWagonWheelValues);
                        }
                    }
                    // Run-count rows reuse the PitchMapValues type, filling only its count fields
                    // (dots through sixes and wickets) and leaving the coordinate fields unset.
                    if (dsKPIDetails.Tables[2] != null)
                    {
                        foreach (DataRow drtrdBowlRunCount in dsKPIDetails.Tables[2].Rows)
                        {
                            PitchMapValues pitchMap = new PitchMapValues();
                            pitchMap.DOTS = drtrdBowlRunCount["DOTS"].ToString();
                            pitchMap.ONES = drtrdBowlRunCount["ONES"].ToString();
                            pitchMap.TWOS = drtrdBowlRunCount["TWOS"].ToString();
                            pitchMap.THREE = drtrdBowlRunCount["THREE"].ToString();
                            pitchMap.FOUR = drtrdBowlRunCount["FOUR"].ToString();
                            pitchMap.SIX = drtrdBowlRunCount["SIX"].ToString();
                            pitchMap.WICKETS = drtrdBowlRunCount["WICKETS"].ToString();
                            lstScrCardRunsCounts.Add(pitchMap);
                        }
                    }
                    // Lists are always assigned, so a result table with no rows yields an empty
                    // list in the JSON rather than a missing member.
                    kpiDetails.BowlingSpiderWagonWheelValues = lstSpiderWagonWheelValues;
                    kpiDetails.lstPitchMapLeftBatsmen = lstPitchMapLeftBatsmen;
                    kpiDetails.lstPitchMapRightBatsmen = lstPitchMapRightBatsmen;
                    kpiDetails.lstScoreCardRunsCountsBowling = lstScrCardRunsCounts;

                    // WriteJson runs before the using block disposes the connection, but the data
                    // has already been copied out of the DataSet by then.
                    return CommonUtils.WriteJson(kpiDetails);
                }
            }
            catch (Exception)
            {
                // A bare throw passes the original exception and stack trace up to the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns the watch list as a wrapper object whose list holds one entry per row, carrying
        /// only the player code.
        /// </summary>
        public Stream GETWATCHLIST()
        {
            PlayersWatchList obj = new PlayersWatchList();
            List<PlayersWatchList> playerDetails = new List<PlayersWatchList>();
            try
            {
                using (SqlConnection sqlConObj = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand sqlcmd = new SqlCommand("PP_GETWATCHLIST", sqlConObj);
                    SqlDataAdapter adp = new SqlDataAdapter(sqlcmd);
                    // Same 5000-second timeout as the KPI query; the procedure receives no
                    // parameters.
                    adp.SelectCommand.CommandTimeout = 5000;
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsWatchList = new DataSet();
                    adp.Fill(dsWatchList);
                    sqlConObj.Close();
                    PlayersWatchList PlObj;
                    // A null PLAYERCODE becomes an empty string, and duplicate codes are kept as
                    // separate entries.
                    foreach (DataRow dr in dsWatchList.Tables[0].Rows)
                    {
                        PlObj = new PlayersWatchList();
                        PlObj.playerCode = dr["PLAYERCODE"].ToString();                        
                        playerDetails.Add(PlObj);                        
                    }
                    obj.watchList = playerDetails;
                }
            }
            catch (Exception)
            {
                throw;
            }
            // The serialized wrapper always carries a list, empty when the procedure returns no
            // rows; this line is reached only if no exception was thrown.
            return CommonUtils.WriteJson(obj);
        }

        /// <summary>
        /// The playreDetails argument is never read; the procedure runs with no parameters and no
        /// timeout override, so the default SqlCommand timeout of 30 seconds applies.
        /// </summary>
        public Stream GETOVERALLPLAYERDETAILS(statsPlayerDetailsInput playreDetails)
        {
            // The input contract type is reused as the response wrapper, with only its
            // playerDetails list filled in.
            statsPlayerDetailsInput obj = new statsPlayerDetailsInput();
            List<statsPlayerDetailsInput> playerDetails = new List<statsPlayerDetailsInput>();            
            try
            {
                using (SqlConnection sqlConObj = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand sqlcmd = new SqlCommand("DORVARIA_GETOVERALLPLAYERDETAILS", sqlConObj);
                    SqlDataAdapter adp = new SqlDataAdapter(sqlcmd);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsPlayerDetails = new DataSet();
                    adp.Fill(dsPlayerDetails);
                    sqlConObj.Close();
                    statsPlayerDetailsInput pdObj;
                    foreach (DataRow dr in dsPlayerDetails.Tables[0].Rows)
                    {
                        pdObj = new statsPlayerDetailsInput();

                        // Each player gets both the stored code and its description for role,
                        // batting style and bowling style, copied as text from paired columns.
                        pdObj.playerCode = dr["PLAYERCODE"].ToString();
                        pdObj.playerName = dr["PLAYERNAME"].ToString();
                        pdObj.playerRoleDes = dr["PLAYERROLEDES"].ToString();
                        pdObj.playerRole = dr["PLAYERROLE"].ToString();                        
                        pdObj.batStyleDes = dr["BATTINGSTYLEDES"].ToString();
                        pdObj.batStyle = dr["BATTINGSTYLE"].ToString();
                        pdObj.bowlStyleDes = dr["BOWLINGSTYLEDES"].ToString();
                        pdObj.bowlStyle = dr["BOWLINGSTYLE"].ToString();
                      
                        playerDetails.Add(pdObj);
                        
                    }
                    obj.playerDetails = playerDetails;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return CommonUtils.WriteJson(obj);
        }
         
        #region SessionWise Performance
        /// <summary>
        /// Builds a session-by-session scoring report, one Session object per row of the first
        /// result table, filtered by the competition, match, team, innings, day and session values
        /// on the input.
        /// </summary>
        public Stream FetchSessionWiseReport(SessionWiseReports InputValues)
        {
            SessionWiseReports objSessionWise = new SessionWiseReports();
            // The list is created before the query so the response still contains an empty list
            // when no table comes back.
            objSessionWise.lstSessionDetails = new List<Session>();
            try
            {
                using (SqlConnection conn = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_SESSIONWISEPERFOMANCE", conn);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);

                    // The connection is opened here, so Fill leaves it open and the explicit Close
                    // after Fill is what shuts it; the using block would close it as well on any
                    // exception.
                    conn.Open();
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = InputValues.CompetitionCode;
                    cmd.Parameters.Add("@MATCHTYPE", SqlDbType.NVarChar).Value = InputValues.MatchType;
                    cmd.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = InputValues.MatchCode;
                    cmd.Parameters.Add("@BATTINGTEAMCODE", SqlDbType.NVarChar).Value = InputValues.TeamCode;
                    // Innings, day and session numbers are sent as NVarChar text, not integers, so
                    // no parsing happens in this method.
                    cmd.Parameters.Add("@INNINGSNO", SqlDbType.NVarChar).Value = InputValues.InningsNo;
                    cmd.Parameters.Add("@DAYNO", SqlDbType.NVarChar).Value = InputValues.Day;
                    cmd.Parameters.Add("@SESSIONNO", SqlDbType.NVarChar).Value = InputValues.Session;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet dsSessionWise = new DataSet();
                    adp.Fill(dsSessionWise);
                    conn.Close();
                    // Requiring at least one table keeps the Tables[0] access from throwing when
                    // the procedure returns no result set.
                    if (dsSessionWise != null && dsSessionWise.Tables.Count > 0)
                    {
                        foreach (DataRow dr in dsSessionWise.Tables[0].Rows)
                        {
                            Session session = new Session();
                            // Every column is copied with ToString, so a database null becomes an
                            // empty string and numeric values keep the formatting SQL Server
                            // returns.
                            session.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            session.MatchCode = dr["MATCHCODE"].ToString();
                            session.Inningsno = dr["INNINGSNO"].ToString();
                            session.MatchDay = dr["MATCHDAY"].ToString();
                            session.MatchSession = dr["MATCHSESSION"].ToString();
                            session.DayNo = dr["DAYNO"].ToString();
                            session.SessionNo = dr["SESSIONNO"].ToString();
                            session.TeamCode = dr["TEAMCODE"].ToString();
                            session.TeamName = dr["TEAMNAME"].ToString();
                            session.Runs = dr["RUNS"].ToString();
                            session.Overs = dr["OVERS"].ToString();
                            session.Wickets = dr["WICKETS"].ToString();
                            session.Fours = dr["FOURS"].ToString();
                            session.Sixes = dr["SIXES"].ToString();
                            session.DotBalls = dr["DOTBALLS"].ToString();
                            // The ZEROS column fills the Zero member, kept separate from the
                            // DOTBALLS count above.
                            session.Zero = dr["ZEROS"].ToString();
                            session.Ones = dr["ONES"].ToString();
                            session.Twos = dr["TWOS"].ToString();
                            session.Threes = dr["THREES"].ToString();
                            // Run rate and the dot-ball and boundary percentages are taken as the
                            // procedure computed them; nothing is recalculated here.
                            session.RR = dr["RUNRATE"].ToString();
                            session.DotBPer = dr["DOTBALLSPERCENTAGE"].ToString();
                            session.BouPer = dr["BOUNDARIESPERCENTAGE"].ToString();
                            objSessionWise.lstSessionDetails.Add(session);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Serialization happens after the using block ends, when the connection is already
            // disposed and all data has been copied into objects.
            return CommonUtils.WriteJson(objSessionWise);
        }

        #endregion
    }
}
