/*
 * Serves the mobile endpoints of the partial AlriLix service that read player statistics, recent
 * assessments and fitness results, and that save uploaded videos with their sharing list. The
 * statistics methods first resolve the caller's player code. They run
 * SELNORIX_MOBILE_FETCHPLAYERMAPSTATUS against Connectionstring with the client and user reference
 * codes, then query the ConMatchCenter database with that code and copy each result row into
 * data-contract objects as strings. The recent-details methods read from the two connection
 * strings directly, without the mapping step. Every method ends by passing its filled contract to
 * CommonUtils.WriteJson and returning that stream, and any exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using ALRILIX;
using ALRILIX.DataContract;
using System.Data.SqlTypes;
using System.Data.Common;
using System.ServiceModel.Activation;


using System.ServiceModel.Web;


using System.Web;
using System.ServiceModel;
using System.Runtime.Serialization.Json;



using static ALRILIX.MobileDataContract.PlayerHome;
using HttpMultipartParser;
using System.Text.RegularExpressions;
using System.Web.UI;
namespace ALRILIX
{
	public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds a player's overall bowling figures and per-match bowling history.
        /// SP_APT_MOBILE_FETCHPLAYERMYSTATS_BOWLING is called only when the mapping lookup returns
        /// at least one row; otherwise both lists stay empty but are still attached to the returned
        /// object. The procedure's first result table feeds PlayerDetailsList and its second feeds
        /// PlayerRecentDetailsList, so it must return both tables in that order.
        /// </summary>
        public Stream MOBILE_GETMYSTATSBOWLING(MobileDataContract.PlayerHome.PlayerHomeLists Pram)
        {
            try
            {
                CricketPlayers _CricketPlayers = new CricketPlayers();
                List<PlayerDetailsListstats> _PlayerDetailsList = new List<PlayerDetailsListstats>();
                List<PlayerRecentDetailsListstats> _PlayerRecentDetailsList = new List<PlayerRecentDetailsListstats>();
                // The mapping lookup runs on Connectionstring. The connection is never opened
                // explicitly, so the adapter opens and closes it itself during Fill.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("SELNORIX_MOBILE_FETCHPLAYERMAPSTATUS", con);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    command.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    // CommandType is set after the adapter is built but before Fill, which is what
                    // matters: the command must be a stored-procedure call when it executes.
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    // Zero rows skips the statistics query entirely. When several rows come back,
                    // only the first row's PLAYERCODE is used.
                    if(ds.Tables[0].Rows.Count>0)
                    {
                        using (SqlConnection Mconnection = new SqlConnection(ConMatchCenter))
                        {
                            SqlCommand command1 = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERMYSTATS_BOWLING", Mconnection);
                            // The player code for the statistics query comes from the mapping
                            // result, not from the request object.
                            command1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                            SqlDataAdapter dataAdapter1 = new SqlDataAdapter(command1);
                            command1.CommandType = System.Data.CommandType.StoredProcedure;
                            DataSet Dset = new DataSet();
                            dataAdapter1.Fill(Dset);
                           
                            // Each row of table 0 becomes one PlayerDetailsListstats entry with
                            // the aggregate bowling fields.
                            foreach (DataRow Drow in Dset.Tables[0].Rows)
                            {
                                PlayerDetailsListstats _PlayerDetailsListstats = new PlayerDetailsListstats();

                                _PlayerDetailsListstats.Matches = Drow["MATCHES"].ToString();
                                _PlayerDetailsListstats.Inns = Drow["INNS"].ToString();
                                // Balls bowled are shown in over notation: whole overs, a dot,
                                // then leftover balls. For BALLS = 27, 27 / 6 = 4 and 27 % 6 = 3,
                                // giving "4.3"; 12 gives "2.0". An empty or DBNull value, which
                                // ToString turns into an empty string, yields "0". A non-numeric
                                // value makes Convert.ToInt32 throw.
                                _PlayerDetailsListstats.Overs = Drow["BALLS"].ToString() == "" ? "0" : (Convert.ToInt32(Drow["BALLS"].ToString()) / 6).ToString() + "." + (Convert.ToInt32(Drow["BALLS"].ToString()) % 6).ToString();
                                _PlayerDetailsListstats.Runs = Drow["RUNS"].ToString();
                                _PlayerDetailsListstats.dots = Drow["DOTBALLS"].ToString();
                                _PlayerDetailsListstats.wickets = Drow["WICKETS"].ToString();
                                _PlayerDetailsListstats.Wides = Drow["WIDES"].ToString();
                                _PlayerDetailsListstats.Noballs = Drow["NOBALLS"].ToString();

                                _PlayerDetailsListstats.Fours = Drow["FOURS"].ToString();
                                _PlayerDetailsListstats.Sixs = Drow["SIXES"].ToString();
                                _PlayerDetailsListstats.Threes = Drow["THREES"].ToString();
                                // SR, AVRG and ECON are copied exactly as the procedure formatted
                                // them; no rounding or conversion is applied here.
                                _PlayerDetailsListstats.BowlSR = Drow["SR"].ToString();
                                _PlayerDetailsListstats.BowlAve = Drow["AVRG"].ToString();
                                _PlayerDetailsListstats.Econ = Drow["ECON"].ToString();
                                _PlayerDetailsListstats.dotspercent = Drow["DOTSPER"].ToString();
                                _PlayerDetailsListstats.boundariespercent = Drow["BDRYPER"].ToString();
                                _PlayerDetailsListstats.BBI = Drow["BBI"].ToString();
                                _PlayerDetailsList.Add(_PlayerDetailsListstats);
                            }
                            // Each row of table 1 becomes one recent-match entry.
                            foreach (DataRow Drow in Dset.Tables[1].Rows)
                            {
                                PlayerRecentDetailsListstats _PlayerRecentDetailsListstats = new PlayerRecentDetailsListstats();

                                _PlayerRecentDetailsListstats.MatchCode = Drow["MATCHCODE"].ToString();
                                _PlayerRecentDetailsListstats.MatchDate = Drow["MATCHDATE"].ToString();
                                _PlayerRecentDetailsListstats.Overs = Drow["OVERS"].ToString();
                                _PlayerRecentDetailsListstats.Runs = Drow["RUNS"].ToString();
                                // Backslashes in the stored photo path are turned into forward
                                // slashes, e.g. teams\a.png becomes teams/a.png.
                                _PlayerRecentDetailsListstats.TeamPhoto = Drow["TEAMPHOTOLINK"].ToString().Replace(@"\", "/");
                                _PlayerRecentDetailsListstats.OppTeamCode = Drow["TEAMCODE"].ToString();
                                _PlayerRecentDetailsListstats.OppTeamName = Drow["TEAMNAME"].ToString();
                                _PlayerRecentDetailsListstats.GroundName = Drow["GROUNDNAME"].ToString();
                                // Every recent entry carries the mapped player code rather than a
                                // column from its own row.
                                _PlayerRecentDetailsListstats.PlayerCode = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                                _PlayerRecentDetailsListstats.Wickets = Drow["WICKETS"].ToString();
                                _PlayerRecentDetailsListstats.InnsNo = Drow["INNINGSNO"].ToString();
                                _PlayerRecentDetailsListstats.Condition = Drow["CONDITION"].ToString();
                                _PlayerRecentDetailsList.Add(_PlayerRecentDetailsListstats);
                            }
                            
                        }
                    }
                    // These assignments sit outside the if, so the lists are attached even when
                    // the mapping lookup found nothing.
                    _CricketPlayers.PlayerDetailsList = _PlayerDetailsList;
                    _CricketPlayers.PlayerRecentDetailsList = _PlayerRecentDetailsList;
                }
                // Serialization happens after both connections are disposed; all data is already
                // held in the lists.
                return CommonUtils.WriteJson(_CricketPlayers);
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Returns batting measures for one match and innings of the mapped player. It follows the
        /// same two-step pattern as MOBILE_GETMYSTATSBOWLING, but takes the client and user codes
        /// as separate arguments and passes MATCHCODE and INNGS through to
        /// SP_APT_MOBILE_MATCHBATTINGPERFORMANCE. Results go into PlayerMatchDetailsList rather
        /// than PlayerDetailsList.
        /// </summary>
        public Stream GETMATCHBATTINGPERFORMANCE(string CLIENTCODE, string USERREFCODE, string PLAYERCODE, string MATCHCODE, string INNGS)
        {
            try
            {
                CricketPlayers _CricketPlayers = new CricketPlayers();
                List<PlayerDetailsListstats> _PlayerDetailsList = new List<PlayerDetailsListstats>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("SELNORIX_MOBILE_FETCHPLAYERMAPSTATUS", con);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    command.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = USERREFCODE;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    // With no mapped player the match query is skipped and an empty list is
                    // returned.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        using (SqlConnection Mconnection = new SqlConnection(ConMatchCenter))
                        {
                            SqlCommand command1 = new SqlCommand("SP_APT_MOBILE_MATCHBATTINGPERFORMANCE", Mconnection);
                            // As in the season query, the player code is taken from the first
                            // mapping row.
                            command1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                            command1.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                            // INNGS is sent as text in @INNSNO. No conversion or range check
                            // happens here.
                            command1.Parameters.Add("@INNSNO", SqlDbType.NVarChar).Value = INNGS;
                            SqlDataAdapter dataAdapter1 = new SqlDataAdapter(command1);
                            command1.CommandType = System.Data.CommandType.StoredProcedure;
                            DataSet Dset = new DataSet();
                            dataAdapter1.Fill(Dset);
                            // Only batting-related fields are filled; the other
                            // PlayerDetailsListstats properties keep their defaults on each entry.
                            foreach (DataRow Drow in Dset.Tables[0].Rows)
                            {
                                PlayerDetailsListstats _PlayerDetailsListstats = new PlayerDetailsListstats();

                                // The column names differ from the season query: DBP, DBF, BDRY
                                // and BDRYFREQ are read into dotspercent, dotsfreq,
                                // boundariespercent and boundaryfrequency respectively.
                                _PlayerDetailsListstats.BatSR = Drow["SR"].ToString();
                                _PlayerDetailsListstats.dotspercent = Drow["DBP"].ToString();
                                _PlayerDetailsListstats.dotsfreq = Drow["DBF"].ToString();
                                _PlayerDetailsListstats.Fours = Drow["FOURS"].ToString();
                                _PlayerDetailsListstats.Sixs = Drow["SIXES"].ToString();
                                _PlayerDetailsListstats.boundariespercent = Drow["BDRY"].ToString();
                                _PlayerDetailsListstats.boundaryfrequency = Drow["BDRYFREQ"].ToString();
                                _PlayerDetailsList.Add(_PlayerDetailsListstats);
                            }

                        }
                    }
                    // Attached outside the if, so callers always receive the list, possibly empty.
                    _CricketPlayers.PlayerMatchDetailsList = _PlayerDetailsList;
                }
                return CommonUtils.WriteJson(_CricketPlayers);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Bowling counterpart of GETMATCHBATTINGPERFORMANCE. It uses the same mapping step and
        /// arguments, calls SP_APT_MOBILE_MATCHBOWLINGPERFORMANCE, and fills economy, DBP,
        /// boundaries, wides and no-balls into PlayerMatchDetailsList.
        /// </summary>
        public Stream GETMATCHBOWLINGPERFORMANCE(string CLIENTCODE, string USERREFCODE, string PLAYERCODE, string MATCHCODE, string INNGS)
        {
            try
            {
                CricketPlayers _CricketPlayers = new CricketPlayers();
                List<PlayerDetailsListstats> _PlayerDetailsList = new List<PlayerDetailsListstats>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("SELNORIX_MOBILE_FETCHPLAYERMAPSTATUS", con);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    command.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = USERREFCODE;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        using (SqlConnection Mconnection = new SqlConnection(ConMatchCenter))
                        {
                            SqlCommand command1 = new SqlCommand("SP_APT_MOBILE_MATCHBOWLINGPERFORMANCE", Mconnection);
                            command1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                            command1.Parameters.Add("@MATCHCODE", SqlDbType.NVarChar).Value = MATCHCODE;
                            command1.Parameters.Add("@INNSNO", SqlDbType.NVarChar).Value = INNGS;
                            SqlDataAdapter dataAdapter1 = new SqlDataAdapter(command1);
                            command1.CommandType = System.Data.CommandType.StoredProcedure;
                            DataSet Dset = new DataSet();
                            dataAdapter1.Fill(Dset);
                            // Each row yields an entry with only the six bowling fields set.
                            foreach (DataRow Drow in Dset.Tables[0].Rows)
                            {
                                PlayerDetailsListstats _PlayerDetailsListstats = new PlayerDetailsListstats();

                                _PlayerDetailsListstats.Econ = Drow["ECON"].ToString();
                                _PlayerDetailsListstats.dotspercent = Drow["DBP"].ToString();
                                _PlayerDetailsListstats.Fours = Drow["FOURS"].ToString();
                                _PlayerDetailsListstats.Sixs = Drow["SIXES"].ToString();
                                _PlayerDetailsListstats.Wides = Drow["WIDES"].ToString();
                                _PlayerDetailsListstats.Noballs = Drow["NOBALLS"].ToString();
                                _PlayerDetailsList.Add(_PlayerDetailsListstats);
                            }

                        }
                    }
                    _CricketPlayers.PlayerMatchDetailsList = _PlayerDetailsList;
                }
                return CommonUtils.WriteJson(_CricketPlayers);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #region VIDEOUPLOAD
        /// <summary>
        /// Accepts a multipart form, stores the uploaded file, inserts a video record, then records
        /// a share for each listed user. The order matters: the file is stored before the database
        /// insert, and the share inserts need the VIDEOID that the insert procedure returns in its
        /// second result table. Status becomes true only after all shares are written.
        /// </summary>
        public Stream MOBILE_VIDEOUPLOADSAVE(Stream videoUploadSave)
        {
            VideoUpload _VideoUpload = new VideoUpload();
            // The grid list is created before the try, so the serialized object holds a non-null
            // list even when the insert returns no grid rows.
            _VideoUpload.lstVideoGridDetails = new List<VideoUpload>();
            try
            {
                // MultipartFormDataParser reads the request body so that named form fields can be
                // fetched with GetParameterValue.
                MultipartFormDataParser parser = new MultipartFormDataParser(videoUploadSave);
                // A trailing comma is removed before splitting: "u1,u2," gives ["u1","u2"]. An
                // empty field still yields one empty string, so one share insert with an empty
                // user id follows.
                string[] sharedUser = Regex.Split(parser.GetParameterValue("shareduserid").TrimEnd(','), ",");

                // The file content arrives in the newmessagephoto field and is passed to
                // CommonUtils.storeFile with the client-supplied filename and the videoupload
                // folder.
                CommonUtils.storeFile(parser.GetParameterValue("newmessagephoto"), parser.GetParameterValue("filename"), Path.DirectorySeparatorChar + "videoupload" + Path.DirectorySeparatorChar);

                // The same folder and name are rebuilt as the path saved in the database. With a
                // backslash separator and filename clip.mp4 this is \videoupload\clip.mp4.
                string videoPath = Path.DirectorySeparatorChar + "videoupload" + Path.DirectorySeparatorChar + parser.GetParameterValue("filename");

                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The connection is opened explicitly, so the adapter leaves it open during
                    // Fill and the Close below ends it.
                    con.Open();
                    SqlCommand command = new SqlCommand("SP_VIDEOUPLOAD_INSERT", con);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("clientCode");
                    command.Parameters.Add("@VIDEONAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("videoFile");
                    command.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("teamCode");
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("playerCode");
                    // videoDate arrives as text and is converted for the DateTime parameter when
                    // the command runs. Text that cannot be read as a date makes the call fail.
                    command.Parameters.Add("@VIDEODATE", SqlDbType.DateTime).Value = parser.GetParameterValue("videoDate");
                    command.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = parser.GetParameterValue("categoryCode");
                    command.Parameters.Add("@KEYWORDS", SqlDbType.NVarChar).Value = parser.GetParameterValue("keyWords");
                    command.Parameters.Add("@VIDEOFILEPATH", SqlDbType.NVarChar).Value = videoPath.ToString();
                    command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    // Created and modified stamps both use the server's local time at the moment
                    // of the call. The Createdby field is recorded as creator, modifier and user
                    // name.
                    command.Parameters.Add("@CREATEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    command.Parameters.Add("@MODIFIEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    // Status, YouTube id, YouTube path and mail id are inserted as empty strings.
                    command.Parameters.Add("@VIDEOSTATUS", SqlDbType.NVarChar).Value = "";
                    command.Parameters.Add("@YOUTUBEVIDEOID", SqlDbType.NVarChar).Value = "";
                    command.Parameters.Add("@YOUTUBEVIDEOPATH", SqlDbType.NVarChar).Value = "";
                    command.Parameters.Add("@USERNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                    command.Parameters.Add("@USERMAILID", SqlDbType.NVarChar).Value ="";

                    SqlDataAdapter adaptor = new SqlDataAdapter(command);
                    DataSet dset = new DataSet();
                    // The insert procedure must return two tables: table 0 with rows for the video
                    // grid, and table 1 holding VIDEOID, which the share loop reads.
                    adaptor.Fill(dset);
                    con.Close();
                    if (dset != null)
                    {
                        // Each row of table 0 becomes one grid entry in the response.
                        foreach (DataRow Drow in dset.Tables[0].Rows)
                        {
                            VideoUpload objvideoupload = new VideoUpload();
                            objvideoupload.videoCode = Drow["VIDEOCODE"].ToString();
                            objvideoupload.PlayerName = Drow["PLAYERNAME"].ToString();
                            objvideoupload.CategoryName = Drow["CATEGORY"].ToString();
                            objvideoupload.videoDate = Drow["VIDEODATE"].ToString();
                            _VideoUpload.lstVideoGridDetails.Add(objvideoupload);
                        }
                    }

                    // Each share gets its own connection, opened before and closed after its
                    // single insert.
                    foreach (string sharingUser in sharedUser)
                    {
                        using (SqlConnection con1 = new SqlConnection(Connectionstring))
                        {
                            con1.Open();
                            string userid = sharingUser;
                            string videoid ="";
                            // The loop keeps the VIDEOID of the last row of table 1, so every
                            // share in the request uses the same id. If that table is empty, an
                            // empty id is sent to the share procedure.
                            foreach (DataRow Drow in dset.Tables[1].Rows)
                            {
                                videoid = Drow["VIDEOID"].ToString();
                            }
                            SqlCommand command1 = new SqlCommand("SP_VIDEOSHARE_INSERT", con1);
                            command1.CommandType = System.Data.CommandType.StoredProcedure;
                            command1.Parameters.Add("@SHAREDUSER", SqlDbType.NVarChar).Value = userid;
                            command1.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = videoid;
                            command1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("clientCode");
                            // The module code and creator come from the form and are the same for
                            // every shared user.
                            command1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("moduleCode");
                            command1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("Createdby");
                            SqlDataAdapter adaptor1 = new SqlDataAdapter(command1);

                            DataSet dset1 = new DataSet();
                            adaptor1.Fill(dset1);
                            con1.Close();
                        }
                    }
                    // Set only after every share insert has completed.
                    _VideoUpload.Status = true;
                }
            }
            catch (Exception ex)
            {
                _VideoUpload.Status = false;
                throw ex;

            }
            // Reached only when the try completed, because the catch rethrows.
            return CommonUtils.WriteJson(_VideoUpload);
        }


        #endregion
        #region Recent Details
        public Stream MOBILE_RECENTDETAILS(MobileDataContract.PlayerHome.PlayerHomeLists Pram)
        {
            try
            {
                PlayerHomeLists playerHome = new PlayerHomeLists();
                List<homeHistory> homeHistory = new List<homeHistory>();
                List<homeFitness> homeRecentFitness = new List<homeFitness>();
                List<homeRecentForm> clubOppurtunity = new List<homeRecentForm>();
                List<homeFitness> testDates = new List<homeFitness>();
                using (SqlConnection connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERRECENTPERFORMS", connection);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    // The first query must return three tables: 0 for history, 1 for fitness
                    // values and 2 for test dates. Indexing a table that is not present throws.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow Drow in ds.Tables[0].Rows)
                        {
                            homeHistory objHomeHistory = new homeHistory();
                            objHomeHistory.AssessmentDate = Drow["ASSESSMENTENTRYDATE"].ToString();
                            objHomeHistory.AssessmentCode = Drow["ASSESSMENTCODE"].ToString();
                            objHomeHistory.AssessmentName = Drow["ASSESSMENTNAME"].ToString();
                            objHomeHistory.ModuleCode = Drow["MODULECODE"].ToString();
                            objHomeHistory.ModuleName = Drow["METASUBCODEDESCRIPTION"].ToString();
                            homeHistory.Add(objHomeHistory);
                        }
                        // Fitness rows are collected in a local list that then replaces
                        // homeRecentFitness. The result is the same as adding to it directly.
                        List<homeFitness> lstFitness = new List<homeFitness>();
                        foreach (DataRow Drow in ds.Tables[1].Rows)
                        {
                            homeFitness objhomeRecentFitness = new homeFitness();
                            objhomeRecentFitness.testCode = Drow["ASSESSMENTTESTTYPECODE"].ToString();
                            // ASSESSMENTENTRYDATE is rendered as month-day-year with dashes. A
                            // DBNull value makes Convert.ToDateTime throw.
                            objhomeRecentFitness.testDate = Convert.ToDateTime(Drow["ASSESSMENTENTRYDATE"]).ToString("MM-dd-yyyy");
                            // Component and test name are joined with one space, since a char
                            // added to a string concatenates: Strength and Squat give "Strength
                            // Squat".
                            objhomeRecentFitness.testName = Drow["COMPONENT"].ToString() + ' ' + Drow["TESTNAME"].ToString();
                            objhomeRecentFitness.value = Drow["VALUE"].ToString();
                            lstFitness.Add(objhomeRecentFitness);
                        }
                        homeRecentFitness = lstFitness;

                        // Each row of table 2 yields an entry with only testDate set, giving a
                        // plain list of dates.
                        foreach (DataRow Drow in ds.Tables[2].Rows)
                        {
                            homeFitness objtestdate = new homeFitness();
                            objtestdate.testDate = Convert.ToDateTime(Drow["ASSESSMENTENTRYDATE"]).ToString("MM-dd-yyyy");
                            testDates.Add(objtestdate);

                        }
                    }
                }
                // The second query runs on the match-centre connection with the player code from
                // the request, and only its table 0 is read.
                using (SqlConnection Mconnection = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand command = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERRECENTPERFORMS", Mconnection);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow Drow in ds.Tables[0].Rows)
                        {
                            homeRecentForm objAssessmentDetailsRecentForm = new homeRecentForm();
                            objAssessmentDetailsRecentForm.competitionCode = Drow["COMPETITIONCODE"].ToString();
                            objAssessmentDetailsRecentForm.competitionName = Drow["COMPETITIONNAME"].ToString();
                            objAssessmentDetailsRecentForm.format = Drow["MATCHTYPE"].ToString();
                            objAssessmentDetailsRecentForm.matches = Drow["MATCHES"].ToString();
                            objAssessmentDetailsRecentForm.bats = Drow["SCOREDRUNS"].ToString();
                            // Bowling figures are shown as wickets/runs: WICKETS 3 and BOWLRUNS 27
                            // give "3/27".
                            objAssessmentDetailsRecentForm.bowls = Drow["WICKETS"].ToString() + '/' + Drow["BOWLRUNS"].ToString();
                            objAssessmentDetailsRecentForm.catches = Drow["CATCHES"].ToString();
                            objAssessmentDetailsRecentForm.stumpings = Drow["STUMPS"].ToString();
                            clubOppurtunity.Add(objAssessmentDetailsRecentForm);
                        }
                    }
                }
                // clubOppurtunity holds the competition form rows and is exposed as
                // homeRecentForm.
                playerHome.homeHistory = homeHistory;
                playerHome.homeFitness = homeRecentFitness;
                playerHome.homeRecentForm = clubOppurtunity;
                playerHome.testDates = testDates;
                return CommonUtils.WriteJson(playerHome);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns fitness results for one assessment date. Pram.AssessmentEntryDate is parsed with
        /// Convert.ToDateTime using the server's current culture. A null string gives
        /// DateTime.MinValue, which lies outside the SQL datetime range and makes the call fail.
        /// Each row is mapped the same way as table 1 of MOBILE_RECENTDETAILS.
        /// </summary>
        public Stream MOBILE_RECENTDETAILSFITNESS(MobileDataContract.PlayerHome.PlayerHomeLists Pram)
        {
            try
            {
                PlayerHomeLists playerHome = new PlayerHomeLists();
                List<homeFitness> homeRecentFitness = new List<homeFitness>();
                using (SqlConnection connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERRECENTFITNESS", connection);
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    command.Parameters.Add("@DATE", SqlDbType.DateTime).Value = Convert.ToDateTime(Pram.AssessmentEntryDate);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    // Only table 0 is read; each row becomes one fitness entry with a
                    // month-day-year date and a space-joined test name.
                    if (ds.Tables[0] != null)
                    {
                        foreach (DataRow Drow in ds.Tables[0].Rows)
                        {
                            homeFitness objhomeRecentFitness = new homeFitness();
                            objhomeRecentFitness.testCode = Drow["ASSESSMENTTESTTYPECODE"].ToString();
                            objhomeRecentFitness.testDate = Convert.ToDateTime(Drow["ASSESSMENTENTRYDATE"]).ToString("MM-dd-yyyy");
                            objhomeRecentFitness.testName = Drow["COMPONENT"].ToString() + ' ' + Drow["TESTNAME"].ToString();
                            objhomeRecentFitness.value = Drow["VALUE"].ToString();
                            homeRecentFitness.Add(objhomeRecentFitness);
                        }
                    }
                }
                // Only homeFitness is set; the other lists of the returned object are left as the
                // constructor made them.
                playerHome.homeFitness = homeRecentFitness;
                return CommonUtils.WriteJson(playerHome);
            }
            catch (Exception ex)
            {
                // throw; passes the exception on with its original stack trace.
                throw;
            }
        }
        #endregion
    }

}
