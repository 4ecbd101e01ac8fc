/*
 * Serves mobile endpoints that read cricket player, team, fitness-chart and video data from SQL
 * Server stored procedures and return it as JSON streams built by CommonUtils.WriteJson. Each
 * method opens its own SqlConnection on either Connectionstring or ConMatchCenter, fills a
 * DataSet, copies columns row by row into data-contract objects and serializes the aggregate. The
 * methods share no state apart from those two connection-string members, so they can be called in
 * any order. Player listing, mapping and team-player detail combine rows from both databases, in
 * the team-player case by one extra query per player. Caught exceptions are thrown again to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Data.SqlClient;
using System.Data;
using ALRILIX.MobileDataContract;
using ALRILIX.DataContract;
using System.IO;
using System.Configuration;
using System.Security.Cryptography;
using static ALRILIX.MobileDataContract.PlayerHome;
using System.ServiceModel.Syndication;
using System.Data.Sql;
using System.Net.Mail;
using System.Net.Http;
using System.ServiceModel.Description;
using System.Web.Configuration;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Props


        #endregion

        #region

        ///<summary>
        ///<Purpose>To Get Fit Chart</Purpose>
        ///</summary>
        public System.IO.Stream MOBILE_RECENTDETAILSFITNESSCHART(PlayerHomeLists Pram)
        {
            // Builds one player's fitness chart from up to three result sets: the selectable
            // tests, the bar series and the line series, each row becoming a homeFitness entry.
            try
            {
                // The three lists start empty and are always assigned to the result, so a missing
                // or empty result set yields an empty JSON array rather than a null.
                PlayerHomeLists Result_DC = new PlayerHomeLists();
                List<homeFitness> FitnessBarCols = new List<homeFitness>();
                List<homeFitness> FitnessLineCols = new List<homeFitness>();
                List<homeFitness> tests = new List<homeFitness>();

                // The connection is never opened explicitly; SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again, and the using block disposes it
                // afterwards.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERRECENTFITNESSCHART", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.UserrefCode;
                    cmd.Parameters.Add("@BARTESTCODE", SqlDbType.NVarChar).Value = Pram.barTestCode;
                    cmd.Parameters.Add("@LINETESTCODE", SqlDbType.NVarChar).Value = Pram.lineTestCode;
                    // Years is negated before it is sent, so a request for 2 years passes -2 as
                    // @DATE.
                    cmd.Parameters.Add("@DATE", SqlDbType.Decimal).Value = -Convert.ToDecimal(Pram.Years);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // Setting CommandType after the adapter is built still works because the
                    // adapter holds the same command object; it only has to be set before Fill
                    // runs.
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet dsretenrive = new DataSet();
                    sda.Fill(dsretenrive);
                    // The first result set must exist, since Tables[0] is read without checking
                    // Tables.Count; an empty set just leaves the tests list empty.
                    if (dsretenrive.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsretenrive.Tables[0].Rows)
                        {
                            homeFitness fitTest = new homeFitness();
                            fitTest.testCode = dr["TESTCODE"].ToString();
                            // Adding a char to strings concatenates, so COMPONENT "Speed" and
                            // TESTNAME "Sprint" give the label "Speed Sprint".
                            fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                            tests.Add(fitTest);
                        }
                    }
                    // The second and third result sets are optional, so a procedure returning only
                    // the tests list still produces a valid response.
                    if (dsretenrive.Tables.Count > 1)
                    {
                        if (dsretenrive.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsretenrive.Tables[1].Rows)
                            {
                                homeFitness fitTest = new homeFitness();
                                fitTest.testCode = dr["ASSESSMENTTESTTYPECODE"].ToString();
                                // Convert.ToDateTime throws on a DBNull date, so every bar row
                                // needs ASSESSMENTENTRYDATE; the value is written as two-digit
                                // month, two-digit day and four-digit year joined by dashes.
                                fitTest.testDate = Convert.ToDateTime(dr["ASSESSMENTENTRYDATE"]).ToString("MM-dd-yyyy");
                                fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                                fitTest.value = dr["VALUE"].ToString();
                                FitnessBarCols.Add(fitTest);
                            }
                        }
                    }
                    // The line series is read the same way as the bar series but from the third
                    // result set, so the two series can hold different tests chosen by barTestCode
                    // and lineTestCode.
                    if (dsretenrive.Tables.Count > 2)
                    {
                        if (dsretenrive.Tables[2].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsretenrive.Tables[2].Rows)
                            {
                                homeFitness fitTest = new homeFitness();
                                fitTest.testCode = dr["ASSESSMENTTESTTYPECODE"].ToString();
                                fitTest.testDate = Convert.ToDateTime(dr["ASSESSMENTENTRYDATE"]).ToString("MM-dd-yyyy");
                                fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                                fitTest.value = dr["VALUE"].ToString();
                                FitnessLineCols.Add(fitTest);
                            }
                        }
                    }
                }

                Result_DC.homeFitnessBars = FitnessBarCols;
                Result_DC.homeFitnessLines = FitnessLineCols;
                Result_DC.testsList = tests;

                // WriteJson turns the whole PlayerHomeLists object into the returned stream, so
                // the JSON field names are those of homeFitnessBars, homeFitnessLines and
                // testsList.
                return CommonUtils.WriteJson(Result_DC);
            }
            catch (Exception)
            {
                throw;
            }
        }

        ///<summary>
        ///<Purpose>To Get Fit Chart</Purpose>
        ///</summary>
        public System.IO.Stream MOBILE_RECENTDETAILSFITNESSCHART_TEAM(PlayerHomeLists Pram)
        {
            // Same chart shape as the single-player version, but keyed by TeamCode, and each bar
            // or line point carries PLAYERNAME instead of a test code and date, so a series
            // compares players rather than dates.
            try
            {
                PlayerHomeLists Result_DC = new PlayerHomeLists();
                List<homeFitness> FitnessBarCols = new List<homeFitness>();
                List<homeFitness> FitnessLineCols = new List<homeFitness>();
                List<homeFitness> tests = new List<homeFitness>();

                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_MOBILE_FETCHPLAYERRECENTFITNESSCHART_TEAM", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TeamCode;
                    cmd.Parameters.Add("@BARTESTCODE", SqlDbType.NVarChar).Value = Pram.barTestCode;
                    cmd.Parameters.Add("@LINETESTCODE", SqlDbType.NVarChar).Value = Pram.lineTestCode;
                    // As for one player, Years is negated, so 3 years is sent as -3.
                    cmd.Parameters.Add("@DATE", SqlDbType.Decimal).Value = -Convert.ToDecimal(Pram.Years);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet dsretenrive = new DataSet();
                    sda.Fill(dsretenrive);
                    if (dsretenrive.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsretenrive.Tables[0].Rows)
                        {
                            homeFitness fitTest = new homeFitness();
                            fitTest.testCode = dr["TESTCODE"].ToString();
                            fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                            tests.Add(fitTest);
                        }
                    }
                    if (dsretenrive.Tables.Count > 1)
                    {
                        if (dsretenrive.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsretenrive.Tables[1].Rows)
                            {
                                homeFitness fitTest = new homeFitness();
                                // Team rows set playerName and leave testCode and testDate unset,
                                // so the client labels points by player.
                                fitTest.playerName = dr["PLAYERNAME"].ToString();
                                fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                                fitTest.value = dr["VALUE"].ToString();
                                FitnessBarCols.Add(fitTest);
                            }
                        }
                    }
                    if (dsretenrive.Tables.Count > 2)
                    {
                        if (dsretenrive.Tables[2].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsretenrive.Tables[2].Rows)
                            {
                                homeFitness fitTest = new homeFitness();
                                fitTest.playerName = dr["PLAYERNAME"].ToString();
                                fitTest.testName = dr["COMPONENT"].ToString() + ' ' + dr["TESTNAME"].ToString();
                                fitTest.value = dr["VALUE"].ToString();
                                FitnessLineCols.Add(fitTest);
                            }
                        }
                    }
                }

                Result_DC.homeFitnessBars = FitnessBarCols;
                Result_DC.homeFitnessLines = FitnessLineCols;
                Result_DC.testsList = tests;
                // The response shape matches the single-player method, so one client parser can
                // read both.
                return CommonUtils.WriteJson(Result_DC);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region

        /// <summary>
        /// Collects players and teams from the two databases and returns both pairs of lists side
        /// by side, so a client can match players of one source to the other.
        /// </summary>
        public System.IO.Stream MOBILE_FETCHCRICKETPLAYER(CricketPlayers Pram)
        {
            List<AssessmentEntry> Result_DC = new List<AssessmentEntry>();
            List<AssessmentEntry> lstPlayers1 = new List<AssessmentEntry>();
            List<AssessmentEntry> lstPlayers2 = new List<AssessmentEntry>();
            List<AssessmentEntry> lstTeams1 = new List<AssessmentEntry>();
            List<AssessmentEntry> lstTeams2 = new List<AssessmentEntry>();
            try
            {
                // The first source is filtered by client code; its ATHLETECODE column is stored in
                // Player so both sources fill the same AssessmentEntry fields.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("MOBILE_FETCHAPTPLAYERS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;

                    // Opening the connection before Fill makes the adapter leave it open, which is
                    // why Close follows straight after.
                    con.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    con.Close();


                    #region ATHLETEDETAILS

                    // A freshly created DataSet is never null, so this check always passes; the
                    // procedure must return at least two result sets or Tables[1] throws.
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            objDC.Player = dr["ATHLETECODE"].ToString();
                            objDC.PlayerName = dr["PLAYERNAME"].ToString();
                            objDC.Teamcode = dr["TEAMCODE"].ToString();
                            lstPlayers1.Add(objDC);

                        }

                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            objDC.Teamcode = dr["TEAMCODE"].ToString();
                            objDC.Teamname = dr["TEAMNAME"].ToString();
                            lstTeams1.Add(objDC);

                        }

                    }

                    #endregion
                }
                // The second source takes no parameters, so its player and team lists are not
                // narrowed by the client code.
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHCAPPLAYERS_MAP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);

                    con.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    con.Close();


                    #region CAPDETAILS

                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            // PLAYERCODE from this source lands in the same Player field that
                            // holds ATHLETECODE for the first source.
                            objDC.Player = dr["PLAYERCODE"].ToString();
                            objDC.PlayerName = dr["PLAYERNAME"].ToString();
                            objDC.Teamcode = dr["TEAMCODE"].ToString();
                            lstPlayers2.Add(objDC);

                        }

                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            objDC.Teamcode = dr["TEAMCODE"].ToString();
                            objDC.Teamname = dr["TEAMNAME"].ToString();
                            lstTeams2.Add(objDC);

                        }

                    }

                    #endregion
                }
                
                    Result_DC = lstPlayers1.Concat(lstPlayers2).ToList();
            }
            catch (Exception)
            {
                throw;
            }
            // The anonymous object's property names come from the local variable names, so the
            // JSON keys are lstPlayers1, lstTeams1, lstPlayers2 and lstTeams2, and renaming a
            // local changes the response.
            return CommonUtils.WriteJson(new { lstPlayers1, lstTeams1, lstPlayers2, lstTeams2 });
        }

        /// <summary>
        /// Saves one mapping per entry of lstMappingPlayers, pairing a CAP player and team with an
        /// APT athlete and team under the requesting user's code, then returns code and name pairs
        /// read back from the results.
        /// </summary>
        public System.IO.Stream MOBILE_SAVEMAPPINGPLAYERS(CricketPlayers Pram)
        {
            List<AssessmentEntry> Result_DC = new List<AssessmentEntry>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();
                    // Pram.lstMappingPlayers must be non-null; an empty list runs no call, leaving
                    // the DataSet without tables so the Tables[1] read below throws.
                    for (int i = 0; i < Pram.lstMappingPlayers.Count; i++)
                    {
                        // The connection is opened and closed on each pass because opening an
                        // already open connection throws.
                        con.Open();
                        SqlCommand cmd = new SqlCommand("SELNORIX_PLAYERMAPPING_APTCAP", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Pram.Player identifies the user doing the mapping and is sent unchanged
                        // with every entry.
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Player;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].CAPPlayerCode;
                        cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].CAPPlayerName;
                        cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].APTPlayerCode;
                        cmd.Parameters.Add("@ATHLETENAME", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].APTPlayerName;
                        cmd.Parameters.Add("@APTTEAMCODE", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].APTTeamCode;
                        cmd.Parameters.Add("@CAPTEAMCODE", SqlDbType.NVarChar).Value = Pram.lstMappingPlayers[i].CAPTeamCode;
                        SqlDataAdapter sda = new SqlDataAdapter(cmd);
                        // Every call fills the same DataSet; with the default table mapping, each
                        // result set lands in the table for its position, so rows from repeated
                        // calls append to the same tables.
                        sda.Fill(ds);
                        con.Close();
                    }
                    


                    if (ds != null)
                    {
                        // Tables[1] therefore holds the second result set of every mapping call
                        // combined, and each call must return at least two result sets.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            objDC.Player = dr["PLAYERCODE"].ToString();
                            objDC.PlayerName = dr["PLAYERNAME"].ToString();
                            Result_DC.Add(objDC);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(Result_DC);
        }

        /// <summary>
        /// Lists the teams visible for a client and user reference code, with player count and a
        /// photo location for each.
        /// </summary>
        public System.IO.Stream MOBILE_FETCHTEAM(TeamMasterParm Pram)
        {
            List<TeamMasterParm> Result_DC = new List<TeamMasterParm>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("MOBILE_FETCHTEAM", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;

                    con.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            TeamMasterParm objDC = new TeamMasterParm();
                            objDC.Teamcode = dr["TEAMCODE"].ToString();
                            objDC.Teamname = dr["TEAMNAME"].ToString();
                            // TOTALPLAYERS is passed through as text, so the client receives the
                            // count as a string.
                            objDC.teamPlayers = dr["TOTALPLAYERS"].ToString();
                            // The PHOTO_PATH app setting is prefixed directly onto TEAMPHOTOLINK
                            // with no separator, so a setting of "photos/" and link "t1.jpg" give
                            // "photos/t1.jpg"; a missing setting makes ToString throw.
                            objDC.TeamPhotoLink = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + dr["TEAMPHOTOLINK"].ToString();
                            Result_DC.Add(objDC);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(Result_DC);
        }

        /// <summary>
        /// Reads a team's athletes from the first database, then for each athlete queries the
        /// second database by CAPPLAYERCODE for cricket details and the role list.
        /// </summary>
        public System.IO.Stream MOBILE_FETCHTEAMPlayer(TeamPlayerParm Pram)
        {
            // The result wraps two lists: the player details and the role options.
            TeamMaster_DC result = new TeamMaster_DC();
            List<TeamPlayerParm> Result_DC = new List<TeamPlayerParm>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MOBILE_FETCHTEAMPLAYER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Teamcode;



                    con.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            TeamPlayerParm obj = new TeamPlayerParm();

                            obj.Age = dr["AGE"].ToString();
                            // Availability is set to "Available" for every player rather than read
                            // from a column.
                            obj.PlayerAvailability = "Available";
                            obj.AthleteCode = dr["ATHLETECODE"].ToString();
                            obj.AthleteName = dr["ATHLETENAME"].ToString();

                            // Each athlete row costs its own connection and procedure call, so a
                            // team of 15 players makes 16 procedure calls in all.
                            using (SqlConnection conDirect = new SqlConnection(ConMatchCenter))
                            {
                                SqlCommand cmdret = new SqlCommand("SP_MOBILE_FETCHTEAMPLAYER", conDirect);
                                cmdret.CommandType = CommandType.StoredProcedure;
                                SqlDataAdapter sdaret = new SqlDataAdapter(cmdret);

                                cmdret.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = dr["CAPPLAYERCODE"].ToString();

                                conDirect.Open();
                                DataSet dsretenrive = new DataSet();
                                sdaret.Fill(dsretenrive);
                                conDirect.Close();

                                List<TeamPlayerParm> rolesList = new List<TeamPlayerParm>();
                                // Only the first detail row is used; with no row, Playercode,
                                // styles, role and photo stay unset for that athlete while the
                                // athlete fields from the first query remain.
                                if (dsretenrive.Tables[0].Rows.Count > 0)
                                {
                                    obj.Playercode = dsretenrive.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                                    obj.BattingStyle = dsretenrive.Tables[0].Rows[0]["BATTYPE"].ToString();
                                    obj.BowlingStyle = dsretenrive.Tables[0].Rows[0]["BOWLTYPE"].ToString();
                                    obj.PlayerRole = dsretenrive.Tables[0].Rows[0]["PLAYERROLE"].ToString();
                                    obj.AthletePhoto = dsretenrive.Tables[0].Rows[0]["PLAYERPHOTOLINK"].ToString();
                                }
                                // The second result set must exist even when empty, because
                                // Tables[1] is read without checking Tables.Count.
                                if (dsretenrive.Tables[1].Rows.Count > 0)
                                {
                                    foreach (DataRow drret in dsretenrive.Tables[1].Rows)
                                    {
                                        TeamPlayerParm roles = new TeamPlayerParm();

                                        roles.PlayerRole = drret["METASUBCODE"].ToString();
                                        roles.PlayerRoleDesc = drret["METASUBCODEDESCRIPTION"].ToString();
                                        rolesList.Add(roles);
                                    }
                                }
                                // The role list is rebuilt for every athlete and assigned each
                                // time, so the response carries the list from the last athlete
                                // processed, and a team with no athletes leaves it unset.
                                result.lstPlayerRoles = rolesList;
                            }
                            Result_DC.Add(obj);
                        }
                        result.lstPlayerDetails = Result_DC;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(result);
        }

        #region Insert Player

        /// <summary>
        /// Sends a player code and name as parameters and maps the first returned result set back
        /// into Player and PlayerName pairs.
        /// </summary>
        public System.IO.Stream MOBILE_INSERTCRICKETPLAYER(CricketPlayers Pram)
        {
            List<AssessmentEntry> Result_DC = new List<AssessmentEntry>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Opening first means Fill leaves the connection open, so it is closed
                    // explicitly once the rows are loaded.
                    con.Open();
                    SqlCommand cmd = new SqlCommand("", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = Pram.Player;
                    cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = Pram.PlayerName;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    con.Close();
                    // At least one result set is required, since Tables[0] is read directly.
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            AssessmentEntry objDC = new AssessmentEntry();
                            objDC.Player = dr["PLAYER"].ToString();
                            objDC.PlayerName = dr["PLAYERNAME"].ToString();
                            Result_DC.Add(objDC);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(Result_DC);
        }


        #endregion
        #endregion

        #region 360Degree

        #region Info Hub

        #region Video Gallery

        /// <summary>
        /// Searches videos by keywords, team, player and category and returns three lists: matching
        /// videos, saved interests and the category choices.
        /// </summary>
        public System.IO.Stream MOBILE_VIDEOGALLERY(VideoGallary Pram)
        {
            List<VideoGallary> result = new List<VideoGallary>();
            List<VideoGallary> lstsaveInterests = new List<VideoGallary>();
            List<VideoGallary> lstCategories = new List<VideoGallary>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("MOBILE_SELNORIX_VIDEOS_FETCH", con);
                    cmd.Parameters.Add("@KEYWORDS", SqlDbType.NVarChar).Value = Pram.keyWords;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    cmd.Parameters.Add("@CATEGORYCODE", SqlDbType.NVarChar).Value = Pram.CategoryCode;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 makes the command wait without a time limit.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    sda.Fill(ds);

                    // All three result sets must be returned, since Tables[0], Tables[1] and
                    // Tables[2] are read without checking Tables.Count.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            VideoGallary objDetails = new VideoGallary();
                            objDetails.videoCode = dr["VIDEOCODE"].ToString();
                            // The display name joins the first name, the description and the first
                            // ten characters of the date's text form; Substring throws if that
                            // text is shorter than ten characters, as for a DBNull date, which
                            // gives an empty string.
                            objDetails.videoName = dr["FIRSTNAME"].ToString() + ' ' + dr["METASUBCODEDESCRIPTION"].ToString() + ' ' + dr["VIDEODATE"].ToString().Substring(0, 10);
                            objDetails.videoFile = "VIDEOUPLOAD" + dr["VIDEOFILEPATH"].ToString();
                            objDetails.videoFile = dr["VIDEOFILEPATH"].ToString();
                            objDetails.keyWords = dr["KEYWORDS"].ToString();
                            objDetails.comments = dr["COMMENTS"].ToString();
                            objDetails.gameCode = dr["GAMETYPE"].ToString();
                            // Game, team and player codes are written to both the camelCase and
                            // the PascalCase properties, so either name carries the value.
                            objDetails.GameCode = dr["GAMETYPE"].ToString();
                            objDetails.teamCode = dr["TEAMCODE"].ToString();
                            objDetails.TeamCode = dr["TEAMCODE"].ToString();
                            objDetails.playerCode = dr["PLAYERCODE"].ToString();
                            objDetails.PlayerCode = dr["PLAYERCODE"].ToString();
                            objDetails.moduleCode = dr["MODULECODE"].ToString();
                            objDetails.categoryCode = dr["CATEGORY"].ToString();
                            objDetails.videoDate = dr["VIDEODATE"].ToString();
                            result.Add(objDetails);
                        }
                    }

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            VideoGallary objDetails = new VideoGallary();
                            objDetails.videoCode = dr["VIDEOCODE"].ToString();
                            objDetails.videoName = dr["FIRSTNAME"].ToString() + ' ' + dr["METASUBCODEDESCRIPTION"].ToString() + ' ' + dr["VIDEODATE"].ToString().Substring(0, 10);
                            // Saved-interest entries prefix VIDEOUPLOAD directly onto the path, so
                            // "a.mp4" becomes "VIDEOUPLOADa.mp4".
                            objDetails.videoFile = "VIDEOUPLOAD" + dr["VIDEOFILEPATH"].ToString();
                            objDetails.keyWords = dr["KEYWORDS"].ToString();
                            objDetails.comments = dr["COMMENTS"].ToString();
                            objDetails.gameCode = dr["GAMETYPE"].ToString();
                            objDetails.GameCode = dr["GAMETYPE"].ToString();
                            objDetails.teamCode = dr["TEAMCODE"].ToString();
                            objDetails.TeamCode = dr["TEAMCODE"].ToString();
                            objDetails.playerCode = dr["PLAYERCODE"].ToString();
                            objDetails.PlayerCode = dr["PLAYERCODE"].ToString();
                            objDetails.moduleCode = dr["MODULECODE"].ToString();
                            objDetails.categoryCode = dr["CATEGORY"].ToString();
                            objDetails.videoDate = dr["VIDEODATE"].ToString();
                            lstsaveInterests.Add(objDetails);
                        }
                    }
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            VideoGallary objCategory = new VideoGallary();
                            // Category rows fill only the code and name, leaving the other
                            // VideoGallary fields unset.
                            objCategory.categoryCode = dr["CATEGORYCODE"].ToString();
                            objCategory.CategoryName = dr["CATEGORYNAME"].ToString();
                            lstCategories.Add(objCategory);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // As with the player listing, the JSON keys are taken from the local names result,
            // lstsaveInterests and lstCategories.
            return CommonUtils.WriteJson(new { result, lstsaveInterests, lstCategories });
        }

        #endregion

        #endregion

        #endregion
    }
}
