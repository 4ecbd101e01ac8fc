/*
 * Serves mobile and auction clients by running SQL Server stored procedures, copying their result
 * sets into data-contract objects and returning them as a JSON stream through
 * CommonUtils.WriteJson. The document and video gallery methods follow the same path: they build a
 * command from the request's client code, user code and count, fill a DataSet, then map four
 * result sets by position into client items, user items, categories and shared users. The player
 * profile method reads one player's first row from two result sets. The auction stats method runs
 * a parameterless procedure on a separate connection string and maps five result sets. Each method
 * opens its own connection in a using block and keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ALRILIX.DataContract;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;


namespace ALRILIX
	{
    public partial class AlriLix : IAlriLix
        {
        /// <summary>
        /// Returns the document gallery as one JSON object with four arrays. The stored procedure
        /// must return at least four result sets in a fixed order: client documents, user
        /// documents, categories and shared users. Each set is mapped into its own list.
        /// </summary>
        public Stream MOBILE_DOCUMENTFILEGALLERY(DocumentFileGallary Pram)
            {
                // The lists start empty and are always serialized, so a result set with no rows
                // gives an empty array in the JSON, not a missing member.
                List<DocumentFileGallary> documentGalleryList = new List<DocumentFileGallary>();
                List<DocumentFileGallary> documentGalleryListUser = new List<DocumentFileGallary>();
                List<DocumentFileGallary> listCategory = new List<DocumentFileGallary>();
                List<DocumentSharedDetails> ls_SharedUserList = new List<DocumentSharedDetails>();
                // Declared once and given a new instance for each shared-user row, so every list
                // entry is a separate object.
                DocumentSharedDetails dsList;

                try
                    {

                        // Connectionstring comes from another part of this partial class; the
                        // using block disposes the connection even when mapping throws.
                        using (SqlConnection cn = new SqlConnection(Connectionstring))
                            {

                                SqlCommand cmd = new SqlCommand("MOBILE_SELNORIX_DOCUMENTFILE_FETCH", cn);
                                // An empty client or user code is turned into null, so the
                                // procedure sees an empty code the same way as a missing one.
                                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(Pram.clientCode) ? null : Pram.clientCode);
                                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(Pram.Usercode) ? null : Pram.Usercode);
                                // The count is converted to a 16-bit integer before it is stored
                                // in an Int parameter, so a value that doesn't fit in Int16 throws
                                // OverflowException before any query runs.
                                cmd.Parameters.Add("@COUNT", SqlDbType.Int).Value = Convert.ToInt16(Pram.Count);



                                // The adapter keeps a reference to this same command object, so
                                // the timeout and command type set on the next lines still apply
                                // when Fill runs.
                                SqlDataAdapter da = new SqlDataAdapter(cmd);
                                // A timeout of zero means the command waits with no limit, however
                                // long the procedure runs.
                                cmd.CommandTimeout = 0;
                                // The command must be marked as a stored procedure before Fill; as
                                // plain text, the parameters would not be bound to the procedure's
                                // arguments.
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                DataSet ds = new DataSet();
                                // The connection is not opened by hand; Fill opens it and closes
                                // it again because it was closed when Fill started.
                                da.Fill(ds);

                                #region Client Document File Gallary
                                // Result sets are read by position, not by name. If the procedure
                                // returns fewer than four sets, the indexer throws, and a
                                // reordered procedure would silently fill the wrong lists.
                                if (ds.Tables[0].Rows.Count > 0)
                                    {


                                        foreach (DataRow row in ds.Tables[0].Rows)
                                            {
                                                DocumentFileGallary objDoc = new DocumentFileGallary();

                                                objDoc.documentFileCode = row["DOCUMENTFILECODE"].ToString();
                                                // The display name joins first name, category
                                                // description and the first ten characters of the
                                                // date text, with single spaces between them. For
                                                // example, FIRSTNAME "Club" and description "Report"
                                                // give "Club Report " followed by ten date
                                                // characters. A date whose text is shorter than ten
                                                // characters, such as a null column that becomes an
                                                // empty string, throws ArgumentOutOfRangeException.
                                                objDoc.documentFileName = row["FIRSTNAME"].ToString() + ' ' + row["METASUBCODEDESCRIPTION"].ToString() + ' ' + row["DOCUMENTFILEDATE"].ToString().Substring(0, 10);
                                                objDoc.documentFile = row["DOCUMENTFILEPATH"].ToString();
                                                objDoc.documentFile = row["DOCUMENTFILEPATH"].ToString();
                                                objDoc.keyWords = row["KEYWORDS"].ToString();
                                                objDoc.comments = row["COMMENTS"].ToString();
                                                // The camel-case and Pascal-case members get the
                                                // same column value, so consumers that read either
                                                // spelling see the same code. The same pattern
                                                // repeats for team and player.
                                                objDoc.gameCode = row["GAMETYPE"].ToString();
                                                objDoc.GameCode = row["GAMETYPE"].ToString();
                                                objDoc.teamCode = row["TEAMCODE"].ToString();
                                                objDoc.TeamCode = row["TEAMCODE"].ToString();
                                                objDoc.playerCode = row["PLAYERCODE"].ToString();
                                                objDoc.PlayerCode = row["PLAYERCODE"].ToString();
                                                objDoc.moduleCode = row["MODULECODE"].ToString();
                                                objDoc.categoryCode = row["CATEGORY"].ToString();
                                                // The full date text is kept here, while the display
                                                // name above holds only its first ten characters.
                                                objDoc.DocumentFileDate = row["DOCUMENTFILEDATE"].ToString();
                                                objDoc.TeamName = row["TEAMNAME"].ToString();
                                                objDoc.CategoryName = row["METASUBCODEDESCRIPTION"].ToString();
                                                objDoc.PlayerName = row["PLAYERNAME"].ToString();

                                                documentGalleryList.Add(objDoc);
                                            }

                                    }
                                #endregion
                                #region User Document File Gallary
                                // The second result set has the same columns and mapping as the
                                // first; only the target list differs.
                                if (ds.Tables[1].Rows.Count > 0)
                                    {


                                        foreach (DataRow row in ds.Tables[1].Rows)
                                            {
                                                DocumentFileGallary objDoc = new DocumentFileGallary();

                                                objDoc.documentFileCode = row["DOCUMENTFILECODE"].ToString();
                                                objDoc.documentFileName = row["FIRSTNAME"].ToString() + ' ' + row["METASUBCODEDESCRIPTION"].ToString() + ' ' + row["DOCUMENTFILEDATE"].ToString().Substring(0, 10);
                                                objDoc.documentFile = row["DOCUMENTFILEPATH"].ToString();
                                                objDoc.keyWords = row["KEYWORDS"].ToString();
                                                objDoc.comments = row["COMMENTS"].ToString();
                                                objDoc.gameCode = row["GAMETYPE"].ToString();
                                                objDoc.GameCode = row["GAMETYPE"].ToString();
                                                objDoc.teamCode = row["TEAMCODE"].ToString();
                                                objDoc.TeamCode = row["TEAMCODE"].ToString();
                                                objDoc.playerCode = row["PLAYERCODE"].ToString();
                                                objDoc.PlayerCode = row["PLAYERCODE"].ToString();
                                                objDoc.moduleCode = row["MODULECODE"].ToString();
                                                objDoc.categoryCode = row["CATEGORY"].ToString();
                                                objDoc.DocumentFileDate = row["DOCUMENTFILEDATE"].ToString();
                                                objDoc.TeamName = row["TEAMNAME"].ToString();
                                                objDoc.CategoryName = row["METASUBCODEDESCRIPTION"].ToString();
                                                objDoc.PlayerName = row["PLAYERNAME"].ToString();

                                                documentGalleryListUser.Add(objDoc);
                                            }

                                    }
                                #endregion
                                #region Document Category
                                // Categories reuse the gallery type but set only the code and
                                // name. Every other member keeps its default in the JSON.
                                if (ds.Tables[2].Rows.Count > 0)
                                    {
                                        foreach (DataRow row in ds.Tables[2].Rows)
                                            {
                                                // The CATEGORYCODE and CATEGORYNAME columns used
                                                // here differ from the CATEGORY column that the
                                                // gallery rows read.
                                                DocumentFileGallary objRecentGES = new DocumentFileGallary();
                                                objRecentGES.categoryCode = row["CATEGORYCODE"].ToString();
                                                objRecentGES.CategoryName = row["CATEGORYNAME"].ToString();
                                                listCategory.Add(objRecentGES);
                                            }
                                    }
                                #endregion
                                #region SharedUserDetails

                                // The fourth result set lists shared users as name and user-id
                                // pairs, kept as text.
                                if (ds.Tables[3].Rows.Count > 0)
                                    {
                                        foreach (DataRow row in ds.Tables[3].Rows)
                                            {
                                                dsList = new DocumentSharedDetails();
                                                dsList.SharedUserName = row["SHAREDUSERNAME"].ToString();
                                                dsList.SharedUserId = row["USERID"].ToString();
                                                ls_SharedUserList.Add(dsList);
                                            }
                                    }
                                #endregion
                            }

                    }
                catch (Exception ex)
                    {
                        // Any failure from the connection, the query or a row mapping leaves the
                        // method here, so a caller never gets a partly built JSON stream.
                        throw ex;
                    }


                // The anonymous object takes its member names from the local variables. Renaming
                // any of the four lists changes the names that WriteJson receives.
                return CommonUtils.WriteJson(new { documentGalleryList, documentGalleryListUser, listCategory, ls_SharedUserList });
            }

        /// <summary>
        /// Returns the video gallery with the same four-result-set layout and parameter handling as
        /// the document gallery. The difference is that video file paths get the configured
        /// VideoPath prefix.
        /// </summary>
        public Stream MOBILE_APT_VIDEOGALLERY(VideoGallary Pram)
            {
                List<VideoGallary> videoGalleryList = new List<VideoGallary>();
                List<VideoGallary> videoGalleryListUser = new List<VideoGallary>();
                List<VideoGallary> listCategory = new List<VideoGallary>();
                List<VideoSharedDetails> ls_SharedUserList = new List<VideoSharedDetails>();
                VideoSharedDetails dsList;

                try
                    {

                        using (SqlConnection cn = new SqlConnection(Connectionstring))
                            {

                                SqlCommand cmd = new SqlCommand("MOBILE_SELNORIX_VIDEOS_FETCH", cn);
                                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(Pram.clientCode) ? null : Pram.clientCode);
                                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(Pram.Usercode) ? null : Pram.Usercode);
                                // The same Int16 conversion applies: a count beyond the 16-bit
                                // range throws before the command executes.
                                cmd.Parameters.Add("@COUNT", SqlDbType.Int).Value = Convert.ToInt16(Pram.Count);

                                SqlDataAdapter da = new SqlDataAdapter(cmd);
                                cmd.CommandTimeout = 0;
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                DataSet ds = new DataSet();
                                // Fill opens and closes the connection itself, and the timeout of
                                // zero lets the procedure run without a limit.
                                da.Fill(ds);
                                #region Client Video Gallary

                                // The first result set holds client videos. All four sets are read
                                // by index, so the procedure must keep returning them in this
                                // order.
                                if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        foreach (DataRow row in ds.Tables[0].Rows)
                                            {
                                                VideoGallary objVid = new VideoGallary();
                                                objVid.videoCode = row["VIDEOCODE"].ToString();
                                                // The name is built the same way as for documents:
                                                // first name, category description and the first ten
                                                // characters of VIDEODATE text, joined by spaces. A
                                                // shorter date text throws.
                                                objVid.videoName = row["FIRSTNAME"].ToString() + ' ' + row["METASUBCODEDESCRIPTION"].ToString() + ' ' + row["VIDEODATE"].ToString().Substring(0, 10);
                                                // The VideoPath app setting is placed directly in
                                                // front of the stored path with no separator added,
                                                // so the setting and the stored path together must
                                                // form the full location. If the key is missing,
                                                // AppSettings returns null and the ToString call
                                                // throws NullReferenceException.
                                                objVid.videoFile = System.Configuration.ConfigurationManager.AppSettings["VideoPath"].ToString() + row["VIDEOFILEPATH"].ToString();
                                                objVid.keyWords = row["KEYWORDS"].ToString();
                                                objVid.comments = row["COMMENTS"].ToString();
                                                objVid.gameCode = row["GAMETYPE"].ToString();
                                                objVid.GameCode = row["GAMETYPE"].ToString();
                                                objVid.teamCode = row["TEAMCODE"].ToString();
                                                objVid.TeamCode = row["TEAMCODE"].ToString();
                                                objVid.playerCode = row["PLAYERCODE"].ToString();
                                                objVid.PlayerCode = row["PLAYERCODE"].ToString();
                                                objVid.moduleCode = row["MODULECODE"].ToString();
                                                objVid.categoryCode = row["CATEGORY"].ToString();
                                                // videoDate keeps the complete date text, unlike the
                                                // ten-character slice in the name.
                                                objVid.videoDate = row["VIDEODATE"].ToString();
                                                objVid.TeamName = row["TEAMNAME"].ToString();
                                                objVid.CategoryName = row["METASUBCODEDESCRIPTION"].ToString();
                                                objVid.PlayerName = row["PLAYERNAME"].ToString();

                                                videoGalleryList.Add(objVid);
                                            }
                                    }
                                #endregion
                                #region User Video Gallary

                                // User videos use the same column mapping and VideoPath prefix as
                                // client videos.
                                if (ds.Tables[1].Rows.Count > 0)
                                    {

                                        foreach (DataRow row in ds.Tables[1].Rows)
                                            {
                                                VideoGallary objVidUser = new VideoGallary();
                                                objVidUser.videoCode = row["VIDEOCODE"].ToString();
                                                objVidUser.videoName = row["FIRSTNAME"].ToString() + ' ' + row["METASUBCODEDESCRIPTION"].ToString() + ' ' + row["VIDEODATE"].ToString().Substring(0, 10);
                                                // This line reads the setting again for each row, so
                                                // a missing key fails here as well as in the client
                                                // loop.
                                                objVidUser.videoFile = System.Configuration.ConfigurationManager.AppSettings["VideoPath"].ToString() + row["VIDEOFILEPATH"].ToString();
                                                objVidUser.keyWords = row["KEYWORDS"].ToString();
                                                objVidUser.comments = row["COMMENTS"].ToString();
                                                objVidUser.gameCode = row["GAMETYPE"].ToString();
                                                objVidUser.GameCode = row["GAMETYPE"].ToString();
                                                objVidUser.teamCode = row["TEAMCODE"].ToString();
                                                objVidUser.TeamCode = row["TEAMCODE"].ToString();
                                                objVidUser.playerCode = row["PLAYERCODE"].ToString();
                                                objVidUser.PlayerCode = row["PLAYERCODE"].ToString();
                                                objVidUser.moduleCode = row["MODULECODE"].ToString();
                                                objVidUser.categoryCode = row["CATEGORY"].ToString();
                                                objVidUser.videoDate = row["VIDEODATE"].ToString();
                                                objVidUser.TeamName = row["TEAMNAME"].ToString();
                                                objVidUser.CategoryName = row["METASUBCODEDESCRIPTION"].ToString();
                                                objVidUser.PlayerName = row["PLAYERNAME"].ToString();

                                                videoGalleryListUser.Add(objVidUser);
                                            }

                                    }
                                #endregion
                                #region Video Category
                                // Video categories set only the code and name on an otherwise
                                // empty gallery object.
                                if (ds.Tables[2].Rows.Count > 0)
                                    {
                                        foreach (DataRow row in ds.Tables[2].Rows)
                                            {
                                                VideoGallary objRecentGES = new VideoGallary();
                                                objRecentGES.categoryCode = row["CATEGORYCODE"].ToString();
                                                objRecentGES.CategoryName = row["CATEGORYNAME"].ToString();
                                                listCategory.Add(objRecentGES);
                                            }
                                    }
                                #endregion
                                #region SharedUserDetails

                                // Shared users for videos use VideoSharedDetails but read the same
                                // two columns as the document version.
                                if (ds.Tables[3].Rows.Count > 0)
                                    {
                                        foreach (DataRow row in ds.Tables[3].Rows)
                                            {
                                                dsList = new VideoSharedDetails();
                                                dsList.SharedUserName = row["SHAREDUSERNAME"].ToString();
                                                dsList.SharedUserId = row["USERID"].ToString();
                                                ls_SharedUserList.Add(dsList);
                                            }
                                    }
                                #endregion
                            }

                    }
                catch (Exception ex)
                    {
                        throw ex;
                    }


                // The JSON member names come from the local list names, in the same shape as the
                // document response.
                return CommonUtils.WriteJson(new { videoGalleryList, videoGalleryListUser, listCategory, ls_SharedUserList });
            }
        /// <summary>
        /// Fetches one player's profile through a single procedure call. Name and date of birth
        /// come from the first row of the first result set; role, styles and photo link come from
        /// the first row of the second.
        /// </summary>
        public Stream GETPLAYERPROFILE(TeamPlayerParm Pram)
            {

                TeamPlayerParm teamplayerParamList = new TeamPlayerParm();
                List<TeamPlayerParm> Bowlingstyle = new List<TeamPlayerParm> { };



                try
                    {
                        using (SqlConnection con = new SqlConnection(Connectionstring))
                            {
                                // The command type is set before the adapter is created, and the
                                // player code parameter is added afterward. All three refer to the
                                // same command object, so all apply at Fill.
                                SqlCommand cmd = new SqlCommand("SELNORIX_FETCHPLAYERDETAILS", con);
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                                // The player code is passed as given. Unlike the gallery methods,
                                // an empty string is not turned into null here.
                                cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.Playercode;
                                // The connection is opened here, so Fill leaves it open. The
                                // explicit Close afterward releases it before mapping, and the
                                // using block still disposes it if something throws.
                                con.Open();
                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                con.Close();
                                if (ds != null)
                                    {
                                        // Only row zero is read. If the procedure returns no row
                                        // for the player, Rows[0] throws and the exception goes to
                                        // the caller.
                                        teamplayerParamList.PlayerName = ds.Tables[0].Rows[0]["PLAYERNAME"].ToString();
                                        // Age receives the raw DOB column text; no age is computed
                                        // here.
                                        teamplayerParamList.Age = ds.Tables[0].Rows[0]["DOB"].ToString();
                                        // The second result set must also have at least one row,
                                        // or this line throws.
                                        teamplayerParamList.PlayerRole = ds.Tables[1].Rows[0]["ROLE"].ToString();
                                        teamplayerParamList.BattingStyle = ds.Tables[1].Rows[0]["BATSTYLE"].ToString();
                                        teamplayerParamList.BowlingStyle = ds.Tables[1].Rows[0]["BOWLSTYLE"].ToString();
                                        teamplayerParamList.AthletePhoto = ds.Tables[1].Rows[0]["PLAYERPHOTOLINK"].ToString();
                                    }
                               
                            }




                    }
                catch (Exception)
                    {

                        // A bare throw passes the exception up with its original stack trace.
                        throw;
                    }
                // Returns a single profile object, not a list, as JSON.
                return CommonUtils.WriteJson(teamplayerParamList);
            }

        /// <summary>
        /// Builds the full auction stats payload from five result sets: player types, batting
        /// styles, bowling styles, one row per player with batting and bowling figures, and
        /// competitions.
        /// </summary>
        public Stream FETCHAUCTIONOVERALLPLAYERSTATS(PlayerStatsAuction PlayerStatsAuctions)
            {
              try
                    {
                      // This method uses the ConMatchCenterAll connection string, not
                      // Connectionstring.
                      using(SqlConnection cn =new SqlConnection(ConMatchCenterAll)) 
                          {
                              PlayerStatsAuction PlayerStatsAuctionAll = new PlayerStatsAuction();
                              List<statsPlayerDetails> PlayerTypeList = new List<statsPlayerDetails>();
                              List<statsPlayerDetails> PlayerTypeList1 = new List<statsPlayerDetails>();
                              List<statsPlayerDetails> BattingStyleList = new List<statsPlayerDetails>();
                              List<statsPlayerDetails> BowlingStyleList = new List<statsPlayerDetails>();
                              List<statsPlayerDetails> Competition = new List<statsPlayerDetails>();
                              List<statsPlayerDetailsList> PlayerDetailsList = new List<statsPlayerDetailsList>();
                              // The command takes no parameters, so every call returns the
                              // procedure's whole data set.
                              SqlCommand cmd = new SqlCommand("SP_APT_FETCHAUCTIONOVERALLPLAYERSDETAILS", cn);
                              SqlDataAdapter da = new SqlDataAdapter(cmd);
                              DataSet ds = new DataSet();
                              // SelectCommand is the same cmd object passed to the adapter, so
                              // this sets a timeout of 5000 seconds on it.
                              da.SelectCommand.CommandTimeout = 5000;
                              cmd.CommandType = System.Data.CommandType.StoredProcedure;
                              // As in the gallery methods, Fill opens and closes the connection on
                              // its own.
                              da.Fill(ds);
                              if (ds.Tables[0] != null)
                              {
                                  // Each player type row becomes a code and description pair in
                                  // the shared statsPlayerDetails type. The batting and bowling
                                  // style lists below reuse that type and its two fields.
                                  foreach (DataRow row in ds.Tables[0].Rows)
                                      {
                                          statsPlayerDetails TypeList = new statsPlayerDetails();
                                          TypeList.playerTypeCode = row["TYPECODE"].ToString();
                                          TypeList.playerTypeDesc = row["TYPEDESC"].ToString();
                                          PlayerTypeList1.Add(TypeList);
                                      }
                              }
                              if (ds.Tables[1] != null)
                              {
                                  foreach (DataRow row in ds.Tables[1].Rows)
                                      {
                                          statsPlayerDetails TypeList = new statsPlayerDetails();
                                          TypeList.playerTypeCode = row["BATCODE"].ToString();
                                          TypeList.playerTypeDesc = row["BATDESC"].ToString();
                                          BattingStyleList.Add(TypeList);
                                      }
                              }
                              if (ds.Tables[2] != null)
                              {
                                  foreach (DataRow row in ds.Tables[2].Rows)
                                      {
                                          statsPlayerDetails TypeList = new statsPlayerDetails();
                                          TypeList.playerTypeCode = row["BOWLCODE"].ToString();
                                          TypeList.playerTypeDesc = row["BOWLDESC"].ToString();
                                          BowlingStyleList.Add(TypeList);
                                      }
                              }
                              // Competitions are in the fifth result set and are mapped before the
                              // player rows in the fourth. The lists are independent, so this
                              // order does not affect the output. Only the competition code is
                              // filled.
                              if (ds.Tables[4] != null)
                              {
                                  foreach (DataRow row in ds.Tables[4].Rows)
                                      {
                                          statsPlayerDetails TypeList = new statsPlayerDetails();
                                          TypeList.competitionCode = row["COMPETITIONCODE"].ToString();
                                          Competition.Add(TypeList);
                                      }
                              }
                              if (ds.Tables[3] != null)
                              {
                                  // j counts rows from one and drives the alternating CSS-style
                                  // class names below.
                                  int j = 1;
                                  foreach (DataRow row in ds.Tables[3].Rows)
                                      {

                                          statsPlayerDetailsList BestIPL = new statsPlayerDetailsList();
                                              BestIPL.PlayerCode = row["PLAYERCODE"].ToString();
                                              BestIPL.PlayerName = row["PLAYERNAME"].ToString();
                                              BestIPL.Origin = row["PLAYERORIGIN"].ToString();
                                              // The caps value is upper-cased, so the same letters
                                              // in different case give one spelling in the JSON.
                                              BestIPL.CappedOrNot = row["CAPS"].ToString().ToUpper();
                                              BestIPL.BatStyle = row["BATSTYLE"].ToString();
                                              BestIPL.BatOrder = row["BATORDER"].ToString();
                                              BestIPL.Matches = row["MATCHES"].ToString();
                                              BestIPL.Inns = row["BATINNS"].ToString();
                                              BestIPL.NOs = row["NOS"].ToString();
                                              BestIPL.Runs = row["BATRUNS"].ToString();
                                              BestIPL.Balls = row["BATBALLS"].ToString();
                                              BestIPL.HS = row["HS"].ToString();
                                              BestIPL.dots = row["BATDOTS"].ToString();
                                              // All statistics are copied as text, exactly as the
                                              // procedure formats them. No averages or rates are
                                              // computed here.
                                              BestIPL.BatAve = row["BATAVE"].ToString();
                                              BestIPL.BatSR = row["BATSR"].ToString();
                                              BestIPL.dotspercent = row["DBPER"].ToString();
                                              BestIPL.boundaries = row["BOUNDPER"].ToString();
                                              BestIPL.BowlAve = row["BOWLAVE"].ToString();
                                              BestIPL.BowlSR = row["BOWLSR"].ToString();
                                              BestIPL.Econ = row["ECON"].ToString();
                                              BestIPL.BowlInns = row["BOWLINNS"].ToString();
                                              BestIPL.BowlDB = row["BOWLDB"].ToString();
                                              BestIPL.BowlDBPercent = row["BOWLDBPER"].ToString();
                                              BestIPL.Bowlboundariespercent = row["BOWLBOUNDPER"].ToString();
                                              BestIPL.thirties = row["THIRTIES"].ToString();
                                              BestIPL.fifties = row["FIFTIES"].ToString();
                                              BestIPL.hunderds = row["HUNDREDS"].ToString();
                                              BestIPL.Fours = row["BATFOURS"].ToString();
                                              BestIPL.Sixs = row["BATSIXES"].ToString();
                                              BestIPL.BowlBalls = row["BOWLBALLS"].ToString();
                                              BestIPL.BowlRuns = row["BOWLRUNS"].ToString();
                                              BestIPL.wickets = row["WICKETS"].ToString();
                                              BestIPL.threes = row["THREES"].ToString();
                                              BestIPL.catches = row["CATCHES"].ToString();
                                              BestIPL.stumpings = row["STUMPINGS"].ToString();
                                              // These three members take the PLAYERROLE,
                                              // BATTINGSTYLE and BOWLINGSTYLE columns. They are
                                              // separate from BatStyle above, which reads
                                              // BATSTYLE.
                                              BestIPL.playerTypecode = row["PLAYERROLE"].ToString();
                                              BestIPL.batstylecode = row["BATTINGSTYLE"].ToString();
                                              BestIPL.bowlstylecode = row["BOWLINGSTYLE"].ToString();
                                              // Row classes alternate starting from j = 1. The
                                              // first player gets "row02", the second "row01", the
                                              // third "row02", and so on. Reordering rows in the
                                              // procedure shifts which class each player gets.
                                              if (j % 2 == 0)
                                                  BestIPL.className = "row01";
                                              else
                                                  BestIPL.className = "row02";

                                              // Players are added in the order the result set
                                              // returns them; no sorting happens here.
                                              PlayerDetailsList.Add(BestIPL);
                                              j++;
                                      }
                              }
                              
                              // Only the lists filled above are attached to the result object.
                              PlayerStatsAuctionAll.PlayerType = PlayerTypeList1;
                              PlayerStatsAuctionAll.BattingStyle = BattingStyleList;
                              PlayerStatsAuctionAll.BowlingStyle = BowlingStyleList;
                              PlayerStatsAuctionAll.PlayerDetailsList = PlayerDetailsList;
                              PlayerStatsAuctionAll.Competition = Competition;
                              
                              // The JSON stream is built before the using block disposes the
                              // connection, and every result set has already been copied into
                              // plain objects by then.
                              return CommonUtils.WriteJson(PlayerStatsAuctionAll);
                          }
                    }
                catch (Exception)
                    {

                        // A bare throw passes any database or mapping error up unchanged, with its
                        // stack trace intact.
                        throw;
                    }
            }
        }
    }
